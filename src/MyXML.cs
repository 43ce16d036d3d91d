using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Reads a data table: XmlSerializer over the text of the asset.
/// </summary>
public static class MyXML
{
    public static T LoadXml<T>(TextAsset asset)
    {
        if (asset == null)
        {
            Helper.LogError("MyXML: no asset for " + typeof(T).Name);
            return default(T);
        }
        XmlSerializer serializer = new XmlSerializer(typeof(T));
        using (StringReader reader = new StringReader(asset.text))
        {
            return (T)serializer.Deserialize(reader);
        }
    }
}
