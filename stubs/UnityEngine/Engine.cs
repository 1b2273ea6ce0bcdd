// Stand-in for the Unity engine, not the engine itself: it holds the one open scene and runs its
// frames, which a host drives in Unity's place.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the stand-in: it registers the builder of each scene, keeps prefabs out
    /// of the scene and runs frames.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static Touch[] touches = new Touch[0];
        internal static float clock;

        public static void Register(string sceneName, Action builder)
        {
            builders[sceneName] = builder;
        }

        /// <summary>
        /// Takes an object out of the scene, so it only serves as the original of Instantiate.
        /// </summary>
        public static GameObject Prefab(GameObject original)
        {
            original.inScene = false;
            scene.Remove(original);
            return original;
        }

        /// <summary>
        /// One frame: new behaviours get Awake, then Start; every behaviour gets Update; then due
        /// coroutines and repeated invokes run. The touches last for this frame only.
        /// </summary>
        public static void Frame(float deltaTime, params Touch[] frameTouches)
        {
            Time.deltaTime = deltaTime;
            clock += deltaTime;
            touches = frameTouches;
            List<MonoBehaviour> behaviours = scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            RunEach(behaviours, b => !b.awoken, b => { b.awoken = true; b.Call("Awake"); });
            RunEach(behaviours, b => !b.started, b => { b.started = true; b.Call("Start"); });
            RunEach(behaviours, b => true, b => b.Call("Update"));
            RunEach(behaviours, b => true, b => b.RunTimers());
            touches = new Touch[0];
        }

        static void RunEach(List<MonoBehaviour> behaviours, Func<MonoBehaviour, bool> due, Action<MonoBehaviour> run)
        {
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.gameObject.inScene && behaviour.gameObject.activeSelf && due(behaviour))
                {
                    run(behaviour);
                }
            }
        }
    }
}
