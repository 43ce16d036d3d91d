// Stand-in of Unity's UnityEngine.Object, for running the game's code without the engine:
// names, Instantiate (a deep copy of a GameObject tree), Destroy, the "still exists" test and
// FindObjectOfType. `==` is not overloaded: a destroyed object only tests false as a bool.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>False for null and for a destroyed object.</summary>
        public static implicit operator bool(Object o)
        {
            return (object)o != null && !o.destroyed;
        }

        /// <summary>
        /// A GameObject is copied with its whole tree; a Component copies its GameObject and returns its
        /// counterpart in the copy. The copy is live, has no parent and is named "&lt;name&gt;(Clone)".
        /// </summary>
        public static Object Instantiate(Object original)
        {
            if (!original)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp == null)
            {
                Object copy = (Object)original.MemberwiseClone();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject source = go ?? comp.gameObject;
            GameObject clone = CopyTree(source, map);
            foreach (KeyValuePair<object, object> pair in map)
            {
                if (pair.Key is Component c && !(c is Transform))
                    CopyFields(c, (Component)pair.Value, map);
            }
            clone.name = source.name + "(Clone)";
            Engine.MakeLive(clone);
            Engine.roots.Add(clone);
            Engine.RefreshTree(clone);
            return go != null ? clone : (Object)map[comp];
        }

        /// <summary>Runs OnDisable where due, detaches the object and marks it destroyed.</summary>
        public static void Destroy(Object obj)
        {
            if (!obj || obj is Transform)
                return;
            if (obj is GameObject go)
            {
                Engine.DisableTree(go);
                go.transform.Detach();
                Engine.MarkDestroyed(go);
            }
            else if (obj is Component c)
            {
                if (c is Behaviour b && b.running)
                {
                    b.running = false;
                    Engine.Send(b, "OnDisable");
                }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else
            {
                obj.destroyed = true;
            }
        }

        /// <summary>The first live component of type T on an object active in the hierarchy, or null.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject root in Engine.roots.ToArray())
            {
                T found = Find<T>(root);
                if (found != null)
                    return found;
            }
            return null;
        }

        static T Find<T>(GameObject go) where T : Object
        {
            if (!go.activeSelf)
                return null;
            foreach (Component c in go.components)
            {
                if (c is T t)
                    return t;
            }
            foreach (Transform child in go.transform.children)
            {
                T found = Find<T>(child.gameObject);
                if (found != null)
                    return found;
            }
            return null;
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
        {
            var dst = new GameObject(src.name, false);
            dst.activeSelfField = src.activeSelfField;
            Transform st = src.transform, dt = dst.transform;
            dt.localPosition = st.localPosition;
            dt.localScale = st.localScale;
            dt.localEulerAngles = st.localEulerAngles;
            map[src] = dst;
            map[st] = dt;
            foreach (Component c in src.components)
            {
                if (c is Transform)
                    continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                dst.Attach(n);
                map[c] = n;
            }
            foreach (Transform child in st.children)
                CopyTree(child.gameObject, map).transform.AttachTo(dt);
            return dst;
        }

        static readonly HashSet<Type> bookkeeping = new HashSet<Type>
        {
            typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour),
        };

        /// <summary>Every instance field of the component's own class chain, stub bases excluded.</summary>
        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            const BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type t = src.GetType(); t != null && !bookkeeping.Contains(t); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(flags))
                    f.SetValue(dst, Remap(f.GetValue(src), map));
            }
            if (src is Behaviour b)
                ((Behaviour)dst).enabledField = b.enabledField;
        }

        /// <summary>
        /// References into the copied tree point at the copies; arrays, lists and dictionaries are
        /// copied (elements remapped) so that clone and original never share one.
        /// </summary>
        static object Remap(object v, Dictionary<object, object> map)
        {
            if (v == null)
                return null;
            if (v is Object)
                return map.TryGetValue(v, out object m) ? m : v;
            Type type = v.GetType();
            if (v is Array a && a.Rank == 1)
            {
                Array c = (Array)a.Clone();
                Type e = type.GetElementType();
                if (!e.IsValueType && e != typeof(string))
                {
                    for (int i = 0; i < c.Length; i++)
                        c.SetValue(Remap(a.GetValue(i), map), i);
                }
                return c;
            }
            if (!type.IsGenericType || type.GetConstructor(Type.EmptyTypes) == null)
                return v;
            if (v is IList list)
            {
                var c = (IList)Activator.CreateInstance(type);
                foreach (object e in list)
                    c.Add(Remap(e, map));
                return c;
            }
            if (v is IDictionary dict)
            {
                var c = (IDictionary)Activator.CreateInstance(type);
                foreach (DictionaryEntry e in dict)
                    c[Remap(e.Key, map)] = Remap(e.Value, map);
                return c;
            }
            return v;
        }
    }
}
