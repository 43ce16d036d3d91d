/*
 * Protobuf-net contract for claiming an activity reward: msgID (Protos_Login) at tag 1, optional
 * sender and receiver at 2 and 3, the required actionId at 4 and an optional level at 5.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Claims an activity reward; level only for rewards by level.
    /// </summary>
    [Serializable, ProtoContract(Name="ReqGetAwardMessage")]
    public class ReqGetAwardMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private int _actionId;
        private int _level;
        private IExtension extensionObject;
        private Protos_Login _msgID = Protos_Login.ReqGetAward;

        /// <summary>
        /// Holds tags this contract does not know, so a message that is read and sent on keeps
        /// them.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue(0L), ProtoMember(2, IsRequired=false, Name="sendFrom", DataFormat=DataFormat.TwosComplement)]
        public long sendFrom
        {
            get { return this._sendFrom; }
            set { this._sendFrom = value; }
        }

        [DefaultValue(0L), ProtoMember(3, IsRequired=false, Name="sendTo", DataFormat=DataFormat.TwosComplement)]
        public long sendTo
        {
            get { return this._sendTo; }
            set { this._sendTo = value; }
        }

        /// <summary>Equals its DefaultValue, so it is not written unless changed.</summary>
        [DefaultValue(Protos_Login.ReqGetAward), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
        public Protos_Login msgID
        {
            get { return this._msgID; }
            set { this._msgID = value; }
        }

        /// <summary>
        /// Required, so it is written on every send, 0 included, as key 0x20 followed by its
        /// varint.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="actionId", DataFormat=DataFormat.TwosComplement)]
        public int actionId
        {
            get { return this._actionId; }
            set { this._actionId = value; }
        }

        /// <summary>
        /// Optional with DefaultValue 0: a level of 0 is never written, so a reader cannot tell it
        /// apart from a reward that has no level; a level of 12 adds key 0x28 and byte 0x0C.
        /// </summary>
        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement)]
        public int level
        {
            get { return this._level; }
            set { this._level = value; }
        }
    }
}
