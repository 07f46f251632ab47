// Stand-in for Unity's GameObject, not Unity: a named object in the scene (or a prefab outside it)
// holding its components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        readonly bool inScene;
        public Transform transform { get; private set; }

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            transform = AddComponent<Transform>();
            if (inScene)
                EngineLoop.scene.Add(this);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (inScene)
                EngineLoop.Wake(component);
            return component;
        }

        /// <summary>
        /// The live scene object of that name; prefabs are not seen.
        /// </summary>
        public static GameObject Find(string name)
        {
            return EngineLoop.scene.FirstOrDefault(g => g.name == name);
        }
    }
}
