// Stand-in of Unity's small value types and helpers (Vector2/3, Color, Time, Random, Mathf,
// Keyframe, AnimationCurve, BoxCollider, Coroutine, AddComponentMenu), for running the game's code
// without the engine.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
        public static Color yellow { get { return new Color(1, 0.92156863f, 0.015686275f, 1); } }
    }

    /// <summary>Advanced by Host.Step.</summary>
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();

        /// <summary>min included, max excluded (min if max &lt;= min).</summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : rng.Next(min, max);
        }
    }

    public static class Mathf
    {
        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }

        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }

        public static float Max(float a, float b)
        {
            return a > b ? a : b;
        }
    }

    public struct Keyframe
    {
        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }

        public float time { get; set; }
        public float value { get; set; }
    }

    /// <summary>Linear between keys, held at the first and last key's value outside them.</summary>
    public class AnimationCurve
    {
        Keyframe[] mKeys;

        public AnimationCurve(params Keyframe[] keys)
        {
            mKeys = (Keyframe[])keys.Clone();
            Array.Sort(mKeys, (p, q) => p.time.CompareTo(q.time));
        }

        public Keyframe[] keys
        {
            get { return (Keyframe[])mKeys.Clone(); }
        }

        /// <summary>
        /// Unity evaluates a curve through each key's tangents, so between keys made by this
        /// constructor its values ease rather than follow the straight line computed here. Only the
        /// values at the keys and outside them match the engine.
        /// </summary>
        public float Evaluate(float time)
        {
            if (mKeys.Length == 0)
                return 0;
            if (time <= mKeys[0].time)
                return mKeys[0].value;
            for (int i = 1; i < mKeys.Length; i++)
            {
                Keyframe p = mKeys[i - 1], q = mKeys[i];
                if (time <= q.time)
                    return q.time == p.time ? q.value : p.value + (q.value - p.value) * (time - p.time) / (q.time - p.time);
            }
            return mKeys[mKeys.Length - 1].value;
        }
    }

    public class BoxCollider : Component
    {
        public Vector3 size { get; set; }
    }

    /// <summary>What StartCoroutine returns; the routine has already run.</summary>
    public sealed class Coroutine
    {
        internal Coroutine()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        /// <summary>
        /// The menuName argument is dropped here. In Unity the attribute keeps it as the entry's
        /// path in the editor's Add Component menu.
        /// </summary>
        public AddComponentMenu(string menuName)
        {
        }
    }
}
