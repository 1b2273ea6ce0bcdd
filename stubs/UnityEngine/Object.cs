// Stand-in for the Unity engine, not the engine itself: objects, their components and scripts.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Clones the object and its components into the scene, named "original(Clone)".
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        /// <summary>
        /// Calls OnDestroy on the object's awoken scripts and takes it out of the scene.
        /// </summary>
        public static void Destroy(GameObject gameObject)
        {
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().Where(b => b.awoken))
            {
                behaviour.Call("OnDestroy");
            }
            gameObject.inScene = false;
            Engine.scene.Remove(gameObject);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene = true;

        public bool activeSelf { get; private set; } = true;
        public Transform transform => GetComponent<Transform>();

        /// <summary>
        /// A new object joins the open scene.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        internal GameObject(GameObject original)
        {
            name = original.name + "(Clone)";
            activeSelf = original.activeSelf;
            components.AddRange(original.components.Select(c => c.Clone(this)));
            Engine.scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Engine.scene.FirstOrDefault(g => g.activeSelf && g.name == name);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Clone(GameObject owner)
        {
            Component clone = (Component)MemberwiseClone();
            clone.gameObject = owner;
            return clone;
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// With a parent, the position is kept relative to it, so the object rides along.
        /// </summary>
        public Transform parent;
        public Vector3 localPosition;
        public Quaternion rotation;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        /// <summary>
        /// Rotations are not modelled, so local and world axes are the same.
        /// </summary>
        public void Translate(float x, float y, float z)
        {
            position += new Vector3(x, y, z);
        }
    }

    /// <summary>
    /// A script: Awake, Start, Update and OnDestroy are found by name, as Unity does.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        List<(IEnumerator routine, float due)> routines = new List<(IEnumerator, float)>();
        List<(string method, float due, float rate)> repeats = new List<(string, float, float)>();

        /// <summary>
        /// Runs the routine up to its first yield; a WaitForSeconds holds it back that long.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((routine, Engine.clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
            }
        }

        public void StopCoroutine(IEnumerator routine)
        {
            routines.RemoveAll(r => r.routine == routine);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            repeats.Add((methodName, Engine.clock + time, repeatRate));
        }

        internal void RunTimers()
        {
            foreach ((IEnumerator routine, float due) in routines.Where(r => r.due <= Engine.clock).ToList())
            {
                routines.Remove((routine, due));
                StartCoroutine(routine);
            }
            for (int i = 0; i < repeats.Count; i++)
            {
                while (repeats[i].due <= Engine.clock)
                {
                    repeats[i] = (repeats[i].method, repeats[i].due + repeats[i].rate, repeats[i].rate);
                    Call(repeats[i].method);
                }
            }
        }

        /// <summary>
        /// Calls a message of the script. As Unity logs it, an exception the script throws is
        /// printed and the frame goes on.
        /// </summary>
        internal void Call(string methodName)
        {
            try
            {
                GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }

        internal override Component Clone(GameObject owner)
        {
            MonoBehaviour clone = (MonoBehaviour)base.Clone(owner);
            clone.awoken = clone.started = false;
            clone.routines = new List<(IEnumerator, float)>();
            clone.repeats = new List<(string, float, float)>();
            return clone;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
