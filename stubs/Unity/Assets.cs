// Stand-in of Unity's asset loading (WWW, AssetBundle, TextAsset, Texture), for running the game's
// code without the engine. A bundle is a folder; its assets are the files in it: .xml/.txt load as
// TextAsset, .png as Texture (size from the PNG header), .layout as a prefab GameObject tree.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Reads a file:// URL naming a bundle folder; done as soon as it is made.</summary>
    public class WWW
    {
        /// <summary>
        /// Any URL that does not name an existing folder ends in an error here, http(s) included,
        /// whereas Unity's WWW fetches http(s) URLs and reads built bundle files.
        /// </summary>
        public WWW(string url)
        {
            string path = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? url.Substring(7) : url;
            if (Directory.Exists(path))
                assetBundle = new AssetBundle(path);
            else
                error = "Couldn't open file " + path;
        }

        /// <summary>Null on success.</summary>
        public string error { get; private set; }

        public AssetBundle assetBundle { get; private set; }
    }

    public class AssetBundle : Object
    {
        readonly string folder;
        readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        internal AssetBundle(string folder)
        {
            this.folder = folder;
            name = Path.GetFileName(folder.TrimEnd('/', '\\'));
        }

        /// <summary>The file named `name` (any extension, case ignored), or null.</summary>
        public Object LoadAsset(string name)
        {
            if (destroyed)
                return null;
            if (loaded.TryGetValue(name, out Object asset))
                return asset;
            string file = Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal)
                .FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));
            if (file == null)
                return null;
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".xml":
                case ".txt":
                    asset = new TextAsset(File.ReadAllText(file));
                    break;
                case ".png":
                    // Gives a plain Texture that holds only width and height, whereas Unity loads
                    // a .png as a Texture2D with its pixels.
                    asset = Texture.FromPng(File.ReadAllBytes(file));
                    break;
                case ".layout":
                    asset = Layout.Load(file);
                    break;
                // Other extensions give null in this stub, while in Unity an asset bundle can also
                // hold .json, .bytes or .csv files as TextAsset.
                default:
                    return null;
            }
            asset.name = Path.GetFileNameWithoutExtension(file);
            loaded[name] = asset;
            return asset;
        }

        /// <summary>Drops the bundle; with true the assets loaded from it are destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object asset in loaded.Values)
                    asset.destroyed = true;
            }
            loaded.Clear();
            destroyed = true;
        }
    }

    public class TextAsset : Object
    {
        internal TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    public class Texture : Object
    {
        public int width { get; private set; }
        public int height { get; private set; }

        /// <summary>Width and height are big-endian at bytes 16..23 of a PNG.</summary>
        internal static Texture FromPng(byte[] b)
        {
            var t = new Texture();
            if (b.Length >= 24)
            {
                t.width = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                t.height = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
            }
            return t;
        }
    }

    /// <summary>
    /// Builds a prefab (never live) from a .layout file: one line per object,
    /// `path Component... field=value...`; `.` is the root, named after the file. A field not
    /// found on the line's components is looked up on the object's Transform (e.g.
    /// localPosition=0,-40,0).
    /// </summary>
    internal static class Layout
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        internal static GameObject Load(string file)
        {
            var root = new GameObject(Path.GetFileNameWithoutExtension(file), false);
            string[] lines = File.ReadAllLines(file);
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                try
                {
                    ApplyLine(root, line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
                }
                catch (Exception e)
                {
                    throw new InvalidDataException(file + ":" + (n + 1) + ": " + e.Message, e);
                }
            }
            return root;
        }

        static void ApplyLine(GameObject root, string[] tokens)
        {
            GameObject go = root;
            if (tokens[0] != ".")
            {
                foreach (string part in tokens[0].Split('/'))
                {
                    Transform child = go.transform.FindChild(part);
                    if (child == null)
                    {
                        child = new GameObject(part, false).transform;
                        child.AttachTo(go.transform);
                    }
                    go = child.gameObject;
                }
            }
            var added = new List<Component>();
            foreach (string token in tokens.Skip(1))
            {
                int eq = token.IndexOf('=');
                if (eq < 0)
                {
                    added.Add(go.AddComponent(Resolve(token)));
                    continue;
                }
                string key = token.Substring(0, eq), value = token.Substring(eq + 1);
                if (key == "active")
                {
                    go.activeSelfField = bool.Parse(value);
                    continue;
                }
                if (!added.Concat(new Component[] { go.transform }).Any(c => TrySet(c, key, value)))
                    throw new InvalidDataException("no public field or property '" + key + "' on this line's components");
            }
        }

        /// <summary>A Component class by simple name, global or in UnityEngine, over all loaded assemblies.</summary>
        static Type Resolve(string name)
        {
            if (types.TryGetValue(name, out Type t))
                return t;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] all;
                try { all = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { all = e.Types.Where(x => x != null).ToArray(); }
                t = all.FirstOrDefault(x => x.Name == name && (x.Namespace == null || x.Namespace == "UnityEngine")
                    && typeof(Component).IsAssignableFrom(x) && !x.IsAbstract);
                if (t != null)
                    break;
            }
            if (t == null)
                throw new InvalidDataException("unknown component '" + name + "'");
            types[name] = t;
            return t;
        }

        static bool TrySet(Component c, string key, string value)
        {
            Type type = c.GetType();
            FieldInfo f = type.GetField(key, BindingFlags.Public | BindingFlags.Instance);
            if (f != null)
            {
                f.SetValue(c, Parse(f.FieldType, value));
                return true;
            }
            PropertyInfo p = type.GetProperty(key, BindingFlags.Public | BindingFlags.Instance);
            if (p != null && p.CanWrite && p.GetSetMethod() != null)
            {
                p.SetValue(c, Parse(p.PropertyType, value));
                return true;
            }
            return false;
        }

        static object Parse(Type t, string v)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            if (t == typeof(string)) return v;
            if (t == typeof(int)) return int.Parse(v, inv);
            if (t == typeof(float)) return float.Parse(v, inv);
            if (t == typeof(bool)) return bool.Parse(v);
            if (t.IsEnum) return Enum.Parse(t, v);
            if (t == typeof(Vector3))
            {
                float[] p = v.Split(',').Select(s => float.Parse(s, inv)).ToArray();
                if (p.Length != 3)
                    throw new FormatException("a Vector3 is x,y,z: " + v);
                return new Vector3(p[0], p[1], p[2]);
            }
            throw new InvalidDataException("cannot set a " + t.Name + " from a layout");
        }
    }
}
