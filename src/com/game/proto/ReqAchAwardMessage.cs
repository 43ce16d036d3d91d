/*
 * Protobuf-net request built by NetManager.SendReqAchAwardMessage: achType and achId are required
 * fields 4 and 5, sendFrom and sendTo are optional longs at 2 and 3, and msgID is field 1.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Claims an achievement reward.
    /// </summary>
    [Serializable, ProtoContract(Name="ReqAchAwardMessage")]
    public class ReqAchAwardMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private int _achType;
        private int _achId;
        private IExtension extensionObject;
        /// <summary>
        /// Initialized to ReqAchAward so each new message carries its id without the caller setting
        /// it; NetManager passes this value to ProtobufSerToBytes.
        /// </summary>
        private Protos_Task _msgID = Protos_Task.ReqAchAward;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// NetManager never sets sendFrom or sendTo, so they stay 0 and are not written.
        /// </summary>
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
        [DefaultValue(Protos_Task.ReqAchAward), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
        public Protos_Task msgID
        {
            get { return this._msgID; }
            set { this._msgID = value; }
        }

        [ProtoMember(4, IsRequired=true, Name="achType", DataFormat=DataFormat.TwosComplement)]
        public int achType
        {
            get { return this._achType; }
            set { this._achType = value; }
        }

        [ProtoMember(5, IsRequired=true, Name="achId", DataFormat=DataFormat.TwosComplement)]
        public int achId
        {
            get { return this._achId; }
            set { this._achId = value; }
        }
    }
}
