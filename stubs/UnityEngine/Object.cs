// Stand-in for Unity's engine, not Unity: Object, Component, Behaviour and MonoBehaviour, with only
// the members that the game's scripts call.
using System.Collections;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Clones a GameObject with its components and their field values into the scene, at the
        /// given position, named "name(Clone)".
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return EngineLoop.Clone((GameObject)original, position, rotation);
        }

        /// <summary>
        /// Takes the GameObject out of the scene at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            EngineLoop.Destroy((GameObject)obj);
        }

        internal Object Copy()
        {
            return (Object)MemberwiseClone();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            EngineLoop.StartCoroutine(this, routine);
        }
    }
}
