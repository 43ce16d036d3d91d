/*
 * Wraps one TcpClient and its stream. Connect first closes any earlier connection, then connects
 * synchronously and blocks until it succeeds or fails; on failure it logs and closes, so
 * IsConnected reads false. Send writes and flushes the frame, and a write that throws closes the
 * connection, so later frames are dropped until Connect succeeds again.
 */
using System;
using System.Net.Sockets;

/// <summary>
/// TCP connection to the game server. Send writes whole frames (see ProtobufSerializer); a frame sent
/// while not connected is logged and dropped.
/// </summary>
public class GameNet
{
    private TcpClient client;
    private NetworkStream stream;

    public bool IsConnected
    {
        get { return stream != null && client.Connected; }
    }

    public void Connect(string host, int port)
    {
        Close();
        try
        {
            client = new TcpClient();
            // Turns off Nagle batching so each small frame goes out at once.
            client.NoDelay = true;
            client.Connect(host, port);
            stream = client.GetStream();
        }
        catch (Exception e)
        {
            Helper.LogError("GameNet: cannot connect to " + host + ":" + port + ": " + e.Message);
            Close();
        }
    }

    public void Send(byte[] frame)
    {
        if (!IsConnected)
        {
            Helper.LogError("GameNet: not connected, frame of " + frame.Length + " bytes dropped");
            return;
        }
        try
        {
            stream.Write(frame, 0, frame.Length);
            stream.Flush();
        }
        catch (Exception e)
        {
            Helper.LogError("GameNet: send failed: " + e.Message);
            Close();
        }
    }

    public void Close()
    {
        if (client != null)
        {
            client.Close();
        }
        client = null;
        stream = null;
    }
}
