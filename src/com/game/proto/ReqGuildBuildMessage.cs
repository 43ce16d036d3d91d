/*
 * Defines the protobuf-net request message carrying a msgID, optional sendFrom and sendTo ids, and
 * required type and buildingtype integers at tags 4 and 5. Its response counterpart,
 * ResGuildBuildMessage, shares tags 1 to 4 and returns a TradeBuilding at tag 5.
 */
using System;
using ProtoBuf;

namespace com.game.proto
{
    #region ReqGuildBuild
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqGuildBuildMessage")]
    public partial class ReqGuildBuildMessage : global::ProtoBuf.IExtensible
    {
        public ReqGuildBuildMessage() { }

        /// <summary>
        /// msgID is initialized to Protos_Chat.ReqGuildBuild and its DefaultValue is the same, so
        /// an unchanged msgID is not written; the receiver's own initializer restores the same
        /// value, so both ends still agree on the message kind.
        /// </summary>
        private Protos_Chat _msgID = Protos_Chat.ReqGuildBuild;
        [global::System.ComponentModel.DefaultValue(Protos_Chat.ReqGuildBuild)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"msgID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Protos_Chat msgID
        {
            get { return _msgID; }
            set { _msgID = value; }
        }
        /// <summary>
        /// sendFrom and sendTo default to 0 and are skipped on write while 0.
        /// </summary>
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
        /// type and buildingtype are required, so they are always written, including when 0.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _buildingtype;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"buildingtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildingtype
        {
            get { return _buildingtype; }
            set { _buildingtype = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
#endregion
}
