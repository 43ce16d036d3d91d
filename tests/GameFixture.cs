using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Assets.Script.AssetManage;
using com.game.proto;
using UnityEngine;
using Xunit;

[CollectionDefinition("game", DisableParallelization = true)]
public class GameCollection : ICollectionFixture<GameFixture>
{
}

/// <summary>
/// Boots the game once as the host would (the GameApp object, one frame) and listens on a free
/// loopback port that the game's network client is pointed at.
/// </summary>
public class GameFixture : IDisposable
{
    private readonly TcpListener listener;
    private NetworkStream stream;

    public GameFixture()
    {
        new GameObject("GameApp").AddComponent<GameApp>();
        Host.Step(0.02f);
        listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        UnitySingleton<NetManager>.Instance.GetGameNet().Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        TcpClient client = listener.AcceptTcpClient();
        stream = client.GetStream();
        stream.ReadTimeout = 3000;
        NewPlayer();
    }

    /// <summary>
    /// A fresh main player, as the login reply would set it.
    /// </summary>
    public Player NewPlayer(int job = 1, int level = 30)
    {
        PlayerBase data = new PlayerBase();
        data.id = 10001;
        data.name = "Tester";
        data.job = job;
        data.level = level;
        data.modelId = 1001;
        Player player = new Player(data);
        UnitySingleton<PlayerManager>.Instance.SetMainPlayer(player);
        return player;
    }

    /// <summary>
    /// Opens a window or row from its layout, the way the game opens a prefab.
    /// </summary>
    public T Open<T>(string layout) where T : Component
    {
        AssetManager assets = UnitySingleton<AssetManager>.Instance;
        assets.StartCoroutine(assets.Down(layout, AssetType.UI));
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(assets.GetResource(layout, AssetType.UI));
        go.name = layout;
        return go.transform.GetComponent<T>();
    }

    public GameObject Popup(string name)
    {
        Transform popup = UnitySingleton<UIManager>.Instance.transform.FindChild(name);
        return popup != null && popup.gameObject.activeSelf ? popup.gameObject : null;
    }

    public void ClosePopups()
    {
        Transform ui = UnitySingleton<UIManager>.Instance.transform;
        for (int i = 0; i < ui.childCount; i++)
        {
            ui.GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Reads the next frame the game sent: its message id and protobuf body, decoded as T.
    /// </summary>
    public T Receive<T>(out int msgID)
    {
        byte[] head = ReadBytes(8);
        int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
        msgID = (head[4] << 24) | (head[5] << 16) | (head[6] << 8) | head[7];
        byte[] body = ReadBytes(length - 4);
        return ProtoBuf.Serializer.Deserialize<T>(new MemoryStream(body));
    }

    /// <summary>
    /// True when nothing was sent within a short wait.
    /// </summary>
    public bool NothingSent()
    {
        stream.ReadTimeout = 300;
        try
        {
            return stream.ReadByte() < 0;
        }
        catch (IOException)
        {
            return true;
        }
        finally
        {
            stream.ReadTimeout = 3000;
        }
    }

    private byte[] ReadBytes(int count)
    {
        byte[] data = new byte[count];
        int read = 0;
        while (read < count)
        {
            int n = stream.Read(data, read, count - read);
            if (n <= 0)
                throw new EndOfStreamException();
            read += n;
        }
        return data;
    }

    public void Dispose()
    {
        listener.Stop();
    }
}
