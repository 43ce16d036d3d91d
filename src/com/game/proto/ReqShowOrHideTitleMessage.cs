/*
 * Protobuf-net contract for one show-or-hide title request: titleId (required, tag 4) is the only
 * payload, beside msgID as a Protos_Login value at tag 1 and optional sender and receiver at 2 and
 * 3.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Shows or hides a title.
    /// </summary>
    [Serializable, ProtoContract(Name="ReqShowOrHideTitleMessage")]
    public class ReqShowOrHideTitleMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private int _titleId;
        private IExtension extensionObject;
        /// <summary>
        /// The initializer already sets the request id, so only titleId needs filling.
        /// </summary>
        private Protos_Login _msgID = Protos_Login.ReqShowOrHideTitle;

        /// <summary>
        /// Lets protobuf-net store unknown tags in extensionObject, which is created only when
        /// asked for with createIfMissing true.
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
        [DefaultValue(Protos_Login.ReqShowOrHideTitle), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
        public Protos_Login msgID
        {
            get { return this._msgID; }
            set { this._msgID = value; }
        }

        /// <summary>
        /// Written on every send, 0 included; a titleId of 1000 encodes as key 0x20 followed by
        /// varint 0xE8 0x07.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="titleId", DataFormat=DataFormat.TwosComplement)]
        public int titleId
        {
            get { return this._titleId; }
            set { this._titleId = value; }
        }
    }
}
