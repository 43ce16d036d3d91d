// Stand-in of the Unity player loop, for running the game's code without the engine.
// Host is the host's part (the game never calls it): a frame step, a click and a drag, as the
// engine and NGUI's camera would deliver them. Engine holds the scene's roots and the lifecycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>One frame: advances Time, then Start (once) and Update on every live, enabled
        /// behaviour active in the hierarchy.</summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds;
            Time.realtimeSinceStartup += seconds;
            var all = new List<Behaviour>();
            foreach (GameObject root in Engine.roots.ToArray())
                Engine.Collect(root, all);
            foreach (Behaviour b in all)
            {
                if (b.running && !b.started)
                {
                    b.started = true;
                    Engine.Send(b, "Start");
                }
            }
            foreach (Behaviour b in all)
            {
                if (b.running && b.started)
                    Engine.Send(b, "Update");
            }
        }

        /// <summary>What NGUI's camera does on a click: OnClick() on every enabled behaviour of go;
        /// nothing when go is hidden (not active in the hierarchy), as the camera never hits it.</summary>
        public static void Click(GameObject go)
        {
            if (!go.activeInHierarchy)
                return;
            foreach (Component c in go.components.ToArray())
            {
                if (c is Behaviour b && b.enabled)
                    Engine.Send(b, "OnClick");
            }
        }

        /// <summary>OnDrag(delta) on every enabled behaviour of go; nothing when go is hidden.</summary>
        public static void Drag(GameObject go, Vector2 delta)
        {
            if (!go.activeInHierarchy)
                return;
            foreach (Component c in go.components.ToArray())
            {
                if (c is Behaviour b && b.enabled)
                    Engine.Send(b, "OnDrag", typeof(Vector2), delta);
            }
        }
    }

    /// <summary>The scene and the lifecycle.</summary>
    internal static class Engine
    {
        /// <summary>Live objects without a parent.</summary>
        internal static readonly List<GameObject> roots = new List<GameObject>();

        static readonly Dictionary<(Type, string, Type), MethodInfo> methods = new Dictionary<(Type, string, Type), MethodInfo>();

        /// <summary>The method of that name and parameter (none if null) on the most-derived class
        /// declaring it, any access level, or null.</summary>
        internal static MethodInfo FindMethod(Type type, string name, Type param)
        {
            var key = (type, name, param);
            if (methods.TryGetValue(key, out MethodInfo found))
                return found;
            Type[] sig = param == null ? Type.EmptyTypes : new[] { param };
            const BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethod(name, flags, null, sig, null);
            methods[key] = found;
            return found;
        }

        /// <summary>Calls the message if the target has it (a returned IEnumerator runs as a
        /// coroutine); false if it has none.</summary>
        internal static bool Send(object target, string name, Type param = null, object arg = null)
        {
            MethodInfo m = FindMethod(target.GetType(), name, param);
            if (m == null)
                return false;
            object r = m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, param == null ? null : new[] { arg }, null);
            if (r is IEnumerator e)
                Run(e);
            return true;
        }

        /// <summary>Runs a coroutine to its end; a yielded IEnumerator is finished first (a yielded
        /// Coroutine or WWW is already finished).</summary>
        internal static void Run(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
                if (routine.Current is IEnumerator inner)
                    Run(inner);
            }
        }

        /// <summary>Awake on first activation in the hierarchy, then OnEnable / OnDisable on changes.</summary>
        internal static void Refresh(Behaviour b)
        {
            GameObject go = b.gameObject;
            if (go == null || !go.live || b.destroyed)
                return;
            if (go.activeInHierarchy && !b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
                if (!go.live || b.destroyed)
                    return;
            }
            bool want = b.enabledField && go.activeInHierarchy;
            if (want && !b.running)
            {
                b.running = true;
                Send(b, "OnEnable");
            }
            else if (!want && b.running)
            {
                b.running = false;
                Send(b, "OnDisable");
            }
        }

        internal static void RefreshTree(GameObject go)
        {
            if (!go.live)
                return;
            foreach (Component c in go.components.ToArray())
            {
                if (c is Behaviour b)
                    Refresh(b);
            }
            foreach (Transform child in go.transform.children.ToArray())
                RefreshTree(child.gameObject);
        }

        internal static void MakeLive(GameObject go)
        {
            go.live = true;
            foreach (Transform child in go.transform.children)
                MakeLive(child.gameObject);
        }

        internal static void DisableTree(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is Behaviour b && b.running)
                {
                    b.running = false;
                    Send(b, "OnDisable");
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
                DisableTree(child.gameObject);
        }

        internal static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            go.live = false;
            foreach (Component c in go.components)
                c.destroyed = true;
            foreach (Transform child in go.transform.children)
                MarkDestroyed(child.gameObject);
        }

        /// <summary>The behaviours of go's tree that are active in the hierarchy.</summary>
        internal static void Collect(GameObject go, List<Behaviour> into)
        {
            if (!go.activeSelf)
                return;
            foreach (Component c in go.components)
            {
                if (c is Behaviour b)
                    into.Add(b);
            }
            foreach (Transform child in go.transform.children)
                Collect(child.gameObject, into);
        }
    }
}
