/*
 * Describes one server for both protobuf-net (id, name, host and port at tags 1 to 4) and
 * XmlSerializer, which maps the same public properties to elements and ignores the explicit
 * IExtensible method.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// A game server: plain data from tag 1. Also the root of the server setting file read with XmlSerializer.
    /// </summary>
    [Serializable, ProtoContract(Name="ServerInfo")]
    public class ServerInfo : IExtensible
    {
        private int _id;
        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""): protobuf-net omits an empty name,
        /// XmlSerializer also honours DefaultValue when writing, and an element missing on read
        /// leaves this empty string in place.
        /// </summary>
        private string _name = string.Empty;
        /// <summary>
        /// Has no initializer, so a file or message without a host leaves it null.
        /// </summary>
        private string _host;
        private int _port;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=true, Name="id", DataFormat=DataFormat.TwosComplement)]
        public int id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [DefaultValue(""), ProtoMember(2, IsRequired=false, Name="name", DataFormat=DataFormat.Default)]
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>Address a client connects to.</summary>
        [ProtoMember(3, IsRequired=true, Name="host", DataFormat=DataFormat.Default)]
        public string host
        {
            get { return this._host; }
            set { this._host = value; }
        }

        [ProtoMember(4, IsRequired=true, Name="port", DataFormat=DataFormat.TwosComplement)]
        public int port
        {
            get { return this._port; }
            set { this._port = value; }
        }
    }
}
