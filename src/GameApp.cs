using System;
using System.IO;
using System.Xml.Serialization;
using com.game.proto;
using UnityEngine;

/// <summary>
/// The boot object of the first scene: reads the server setting and starts the managers.
/// </summary>
public class GameApp : UnitySingleton<GameApp>
{
    /// <summary>
    /// The server this client plays on, from StreamingAssets/server.xml.
    /// </summary>
    public ServerInfo ChoseServerInfo;

    void Start()
    {
        string path = Path.Combine(AppContext.BaseDirectory, "StreamingAssets", "server.xml");
        using (FileStream file = File.OpenRead(path))
        {
            ChoseServerInfo = (ServerInfo)new XmlSerializer(typeof(ServerInfo)).Deserialize(file);
        }
        ((IManager)UnitySingleton<DataManager>.Instance).Init();
        UnitySingleton<GoodsManager>.Instance.Init();
        UnitySingleton<NetManager>.Instance.Connect();
    }
}
