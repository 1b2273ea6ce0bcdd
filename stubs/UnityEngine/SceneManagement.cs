// Stand-in for the Unity engine, not the engine itself: scenes are built by the host's builders.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }

        public GameObject[] GetRootGameObjects() => Engine.scene.ToArray();
    }

    public static class SceneManager
    {
        static Scene activeScene;

        public static Scene GetActiveScene() => activeScene;

        /// <summary>
        /// Destroys every object of the open scene, then builds the named one in its place.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject gameObject in Engine.scene.ToList())
            {
                Object.Destroy(gameObject);
            }
            activeScene = new Scene { name = sceneName };
            Engine.builders[sceneName]();
        }
    }
}
