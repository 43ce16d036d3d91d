using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ProtoBuf;

namespace com.game.Public.Message
{
    /// <summary>
    /// Frames a message for the game server: a 4-byte big-endian length (of what follows: the id and
    /// the body, so 4 + body length), a 4-byte big-endian message id, then the protobuf-net body.
    /// </summary>
    public class ProtobufSerializer
    {
        public static ProtobufSerializer Instance = new ProtobufSerializer();

        /// <summary>msgID is the message's Protos_* enum value or its int.</summary>
        public byte[] ProtobufSerToBytes<T>(T msg, IConvertible msgID)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ms.SetLength(8);
                ms.Position = 8;
                Serializer.Serialize(ms, msg);
                byte[] frame = ms.ToArray();
                BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(0, 4), frame.Length - 4);
                BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(4, 4), Convert.ToInt32(msgID));
                return frame;
            }
        }

        /// <summary>
        /// Reads a message body. protobuf-net itself does not check required members on read, so a body
        /// lacking one (in the message or a nested message) throws ProtoException here.
        /// </summary>
        public object ProtobufDeserialize(Type type, byte[] body)
        {
            object msg = Serializer.NonGeneric.Deserialize(type, new MemoryStream(body));
            CheckRequired(type, body);
            return msg;
        }

        private static void CheckRequired(Type type, ReadOnlySpan<byte> data)
        {
            HashSet<int> required = new HashSet<int>();
            Dictionary<int, Type> nested = new Dictionary<int, Type>();
            foreach (PropertyInfo p in type.GetProperties())
            {
                ProtoMemberAttribute a = p.GetCustomAttribute<ProtoMemberAttribute>();
                if (a == null)
                {
                    continue;
                }
                if (a.IsRequired)
                {
                    required.Add(a.Tag);
                }
                Type t = p.PropertyType.IsGenericType ? p.PropertyType.GetGenericArguments()[0] : p.PropertyType;
                if (t.IsDefined(typeof(ProtoContractAttribute), false))
                {
                    nested[a.Tag] = t;
                }
            }
            int pos = 0;
            while (pos < data.Length)
            {
                ulong key = ReadVarint(data, ref pos);
                int tag = (int)(key >> 3);
                required.Remove(tag);
                switch ((int)(key & 7))
                {
                    case 0: ReadVarint(data, ref pos); break;
                    case 1: pos += 8; break;
                    case 5: pos += 4; break;
                    case 2:
                        int len = (int)ReadVarint(data, ref pos);
                        if (nested.TryGetValue(tag, out Type n))
                        {
                            CheckRequired(n, data.Slice(pos, len));
                        }
                        pos += len;
                        break;
                    default: throw new ProtoException(type.Name + ": unexpected wire type " + (key & 7));
                }
            }
            foreach (int tag in required)
            {
                throw new ProtoException(type.Name + ": required field " + tag + " missing");
            }
        }

        private static ulong ReadVarint(ReadOnlySpan<byte> data, ref int pos)
        {
            ulong v = 0;
            for (int shift = 0; ; shift += 7)
            {
                byte b = data[pos++];
                v |= (ulong)(b & 0x7F) << shift;
                if (b < 0x80)
                {
                    return v;
                }
            }
        }
    }
}
