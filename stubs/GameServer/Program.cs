// Stand-in of the game server: listens on the address of the server setting
// (StreamingAssets/server.xml; the port may be given as the first argument instead), reads each
// frame (4-byte big-endian length of id + body, 4-byte big-endian message id, protobuf body) and
// prints one line per message: the id's enum name and the decoded fields. It answers nothing.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Xml.Serialization;
using com.game.proto;
using com.game.Public.Message;

static class Program
{
    static readonly Dictionary<int, (Type type, string name)> Messages = new Dictionary<int, (Type, string)>();
    static readonly object Out = new object();

    static int Main(string[] args)
    {
        ServerInfo setting;
        using (var reader = File.OpenRead(Path.Combine(AppContext.BaseDirectory, "StreamingAssets", "server.xml")))
        {
            setting = (ServerInfo)new XmlSerializer(typeof(ServerInfo)).Deserialize(reader);
        }
        int port = args.Length > 0 ? int.Parse(args[0]) : setting.port;
        MapMessages();
        var listener = new TcpListener(IPAddress.Parse(setting.host), port);
        listener.Start();
        Console.Error.WriteLine("game server stand-in listening on " + listener.LocalEndpoint);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    /// <summary>Every com.game.proto class with a msgID property, keyed by its default id.</summary>
    static void MapMessages()
    {
        foreach (Type t in typeof(ServerInfo).Assembly.GetTypes())
        {
            PropertyInfo p = t.GetProperty("msgID");
            if (t.Namespace != "com.game.proto" || p == null || !p.PropertyType.IsEnum || t.GetConstructor(Type.EmptyTypes) == null)
            {
                continue;
            }
            object id = p.GetValue(Activator.CreateInstance(t));
            if (Messages.TryGetValue(Convert.ToInt32(id), out var seen))
            {
                Console.Error.WriteLine("id " + Convert.ToInt32(id) + " repeats: " + seen.type.Name + ", " + t.Name);
                continue;
            }
            Messages[Convert.ToInt32(id)] = (t, id.ToString());
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            byte[] head = new byte[4];
            while (ReadFull(stream, head))
            {
                int length = BinaryPrimitives.ReadInt32BigEndian(head);
                byte[] frame = new byte[length];
                if (length < 4 || !ReadFull(stream, frame))
                {
                    break;
                }
                Print(BinaryPrimitives.ReadInt32BigEndian(frame), frame.AsSpan(4).ToArray());
            }
        }
    }

    static bool ReadFull(Stream stream, byte[] buffer)
    {
        try
        {
            stream.ReadExactly(buffer);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    static void Print(int id, byte[] body)
    {
        string line;
        if (!Messages.TryGetValue(id, out var message))
        {
            line = "unknown id=" + id + " bytes=" + body.Length;
        }
        else
        {
            try
            {
                object msg = ProtobufSerializer.Instance.ProtobufDeserialize(message.type, body);
                line = message.name + Fields(msg, new[] { "msgID", "sendFrom", "sendTo" });
            }
            catch (Exception e)
            {
                line = message.name + " undecodable (" + e.Message + ") bytes=" + body.Length;
            }
        }
        lock (Out)
        {
            Console.WriteLine(line);
            Console.Out.Flush();
        }
    }

    static string Fields(object msg, string[] skip)
    {
        return string.Concat(msg.GetType().GetProperties()
            .Where(p => p.GetIndexParameters().Length == 0 && !skip.Contains(p.Name))
            .Select(p => " " + p.Name + "=" + Value(p.GetValue(msg))));
    }

    static string Value(object v)
    {
        if (v is string || v == null || v.GetType().IsPrimitive || v.GetType().IsEnum)
        {
            return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
        }
        if (v is IEnumerable list)
        {
            return "[" + string.Join(",", list.Cast<object>().Select(Value)) + "]";
        }
        return "{" + Fields(v, new string[0]).Trim() + "}";
    }
}
