/*
 * Keeps string settings in one XML file and nothing in memory: every read parses the whole file
 * through Load, and every write loads all pairs, changes one and rewrites the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

/// <summary>
/// Key/value strings kept on this machine, in LocalSetting.xml next to the app:
/// &lt;settings&gt;&lt;item key="..." value="..." /&gt;...&lt;/settings&gt;.
/// </summary>
public static class LocalSetting
{
    static readonly string FilePath = Path.Combine(AppContext.BaseDirectory, "LocalSetting.xml");

    public static void SetString(string key, string value)
    {
        // Loading first keeps every other key, since the save replaces the whole file.
        Dictionary<string, string> all = Load();
        // A null value is stored as empty, so it later reads back the same as an unset key.
        all[key] = value ?? string.Empty;
        XElement root = new XElement("settings");
        foreach (KeyValuePair<string, string> pair in all)
        {
            root.Add(new XElement("item", new XAttribute("key", pair.Key), new XAttribute("value", pair.Value)));
        }
        root.Save(FilePath);
    }

    /// <summary>The value stored under key; empty when unset.</summary>
    public static string GetString(string key)
    {
        string value;
        return Load().TryGetValue(key, out value) ? value : string.Empty;
    }

    static Dictionary<string, string> Load()
    {
        Dictionary<string, string> all = new Dictionary<string, string>();
        // With no file yet, every key reads as unset; the first SetString creates the file.
        if (File.Exists(FilePath))
        {
            foreach (XElement item in XElement.Load(FilePath).Elements("item"))
            {
                // A key that appears twice keeps the value of its last item.
                all[(string)item.Attribute("key")] = (string)item.Attribute("value");
            }
        }
        return all;
    }
}
