using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Assets.Script.AssetManage
{
    /// <summary>
    /// Kind of asset; its lower-case name is the bundle folder under StreamingAssets.
    /// </summary>
    public enum AssetType
    {
        UI = 0,
        Texture = 1,
        Model = 2,
        Effect = 7,
    }

    /// <summary>
    /// Finds bundles under StreamingAssets and keeps the assets downloaded by Down until Unload.
    /// </summary>
    public class AssetManager : UnitySingleton<AssetManager>
    {
        private Dictionary<(AssetType, string), UnityEngine.Object> cache = new Dictionary<(AssetType, string), UnityEngine.Object>();

        /// <summary>
        /// The file:// URL of a bundle folder, e.g. "xml_other_q_wardrobe".
        /// </summary>
        public string GetUrl(string bundle)
        {
            return "file://" + Path.Combine(AppContext.BaseDirectory, "StreamingAssets", bundle);
        }

        /// <summary>
        /// Loads asset name from the bundle of its type into the cache, then unloads the bundle.
        /// </summary>
        public IEnumerator Down(string name, AssetType type)
        {
            WWW _www = new WWW(GetUrl(type.ToString().ToLower()));
            yield return _www;
            if (_www.error != null)
            {
                Helper.LogError(_www.error);
                yield break;
            }
            UnityEngine.Object asset = _www.assetBundle.LoadAsset(name);
            if (asset != null)
            {
                cache[(type, name)] = asset;
            }
            else
            {
                Helper.LogError("AssetManager: no " + type + " asset " + name);
            }
            _www.assetBundle.Unload(false);
            _www = null;
        }

        /// <summary>
        /// The asset Down loaded, or null.
        /// </summary>
        public UnityEngine.Object GetResource(string name, AssetType type)
        {
            UnityEngine.Object asset;
            return cache.TryGetValue((type, name), out asset) ? asset : null;
        }

        public void Unload(string name, AssetType type)
        {
            cache.Remove((type, name));
        }
    }
}
