/*
 * Defines the protobuf-net response message that shares the msgID, sendFrom, sendTo and type
 * layout of ReqGuildBuildMessage at tags 1 to 4 and adds an optional nested TradeBuilding at tag
 * 5. Unknown tags are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace com.game.proto
{
    #region ResGuildBuild
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResGuildBuildMessage")]
    public partial class ResGuildBuildMessage : global::ProtoBuf.IExtensible
    {
        public ResGuildBuildMessage() { }

        /// <summary>
        /// Defaults to Protos_Chat.ResGuildBuild; because that matches its DefaultValue, the field
        /// is left off the wire unless changed, and a reader of this type fills it back in from its
        /// initializer.
        /// </summary>
        private Protos_Chat _msgID = Protos_Chat.ResGuildBuild;
        [global::System.ComponentModel.DefaultValue(Protos_Chat.ResGuildBuild)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"msgID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Protos_Chat msgID
        {
            get { return _msgID; }
            set { _msgID = value; }
        }
        private long _sendFrom = default(long);
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"sendFrom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long sendFrom
        {
            get { return _sendFrom; }
            set { _sendFrom = value; }
        }
        private long _sendTo = default(long);
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sendTo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long sendTo
        {
            get { return _sendTo; }
            set { _sendTo = value; }
        }
        /// <summary>
        /// type is required at tag 4 and is written even when 0.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Tag 5 here is a nested TradeBuilding, whereas the request uses tag 5 for an int
        /// buildingtype; it starts null and remains null when the reply omits it, so check it
        /// before reading its fields.
        /// </summary>
        private global::com.game.proto.TradeBuilding _Building = null;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Building", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::com.game.proto.TradeBuilding Building
        {
            get { return _Building; }
            set { _Building = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
#endregion
}
