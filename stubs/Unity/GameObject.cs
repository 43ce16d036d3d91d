// Stand-in of Unity's UnityEngine.GameObject, for running the game's code without the engine.
// `new GameObject(name)` is live (in the scene, at the root); the layout loader and Instantiate
// build trees through the internal constructor first.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true;
        /// <summary>In the scene: gets Awake/Start/Update. Prefab assets are never live.</summary>
        internal bool live;
        readonly Transform tr;

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool live)
        {
            this.name = name;
            tr = new Transform();
            Attach(tr);
            this.live = live;
            if (live)
                Engine.roots.Add(this);
        }

        public Transform transform
        {
            get { return tr; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return activeSelfField; }
        }

        public bool activeInHierarchy
        {
            get { return activeSelfField && (tr.parentT == null || tr.parentT.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeSelfField == value)
                return;
            activeSelfField = value;
            Engine.RefreshTree(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (c is Behaviour b)
                Engine.Refresh(b);
            return c;
        }

        /// <summary>The first component assignable to T, or null.</summary>
        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t)
                    return t;
            }
            return default(T);
        }

        internal void Attach(Component c)
        {
            c.go = this;
            components.Add(c);
        }
    }
}
