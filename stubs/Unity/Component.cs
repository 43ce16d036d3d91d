// Stand-in of Unity's Component, Transform, Behaviour and MonoBehaviour, for running the game's
// code without the engine. The lifecycle calls (Awake, OnEnable, ...) are made by Engine (Host.cs).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject
        {
            get { return go; }
        }

        public Transform transform
        {
            get { return go.transform; }
        }

        /// <summary>The name of the GameObject.</summary>
        public override string name
        {
            get { return go.name; }
            set { go.name = value; }
        }

        public T GetComponent<T>()
        {
            return go.GetComponent<T>();
        }

        /// <summary>On this object or the nearest parent holding one, or null.</summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parentT)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null)
                    return c;
            }
            return default(T);
        }
    }

    public class Transform : Component
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();

        internal Transform()
        {
        }

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Vector3 localEulerAngles { get; set; }

        /// <summary>Setting it moves the object (local values kept) to the end of the new parent's
        /// children; null makes it a root.</summary>
        public Transform parent
        {
            get { return parentT; }
            set
            {
                if (ReferenceEquals(value, parentT))
                    return;
                for (Transform t = value; t != null; t = t.parentT)
                {
                    if (ReferenceEquals(t, this))
                        throw new System.InvalidOperationException("A transform cannot be its own ancestor.");
                }
                Detach();
                if (value != null)
                {
                    AttachTo(value);
                    if (value.gameObject.live && !gameObject.live)
                        Engine.MakeLive(gameObject);
                }
                else if (gameObject.live)
                {
                    Engine.roots.Add(gameObject);
                }
                Engine.RefreshTree(gameObject);
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>The descendant at a slash-separated path ("a/b"), inactive ones included, or null.</summary>
        public Transform FindChild(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0)
                    continue;
                t = t.children.Find(c => c.gameObject.name == part);
                if (t == null)
                    return null;
            }
            return t;
        }

        /// <summary>Leaves the parent, or the scene's roots.</summary>
        internal void Detach()
        {
            if (parentT != null)
                parentT.children.Remove(this);
            else
                Engine.roots.Remove(gameObject);
            parentT = null;
        }

        internal void AttachTo(Transform p)
        {
            parentT = p;
            p.children.Add(this);
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true;
        internal bool awoken, started;
        /// <summary>OnEnable has run and OnDisable not since: enabled and active in the hierarchy.</summary>
        internal bool running;

        public bool enabled
        {
            get { return enabledField; }
            set
            {
                if (enabledField == value)
                    return;
                enabledField = value;
                Engine.Refresh(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine to its end at once (a yielded IEnumerator is run first).</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Run(routine);
            return new Coroutine();
        }
    }
}
