/*
 * Protobuf-net contract for collecting one suit: a Protos_Login msgID at tag 1, optional sender
 * and receiver at tags 2 and 3, and the required suitId at tag 4.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Collects a fashion suit.
    /// </summary>
    [Serializable, ProtoContract(Name="ReqCollectFashionMessage")]
    public class ReqCollectFashionMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private int _suitId;
        private IExtension extensionObject;
        private Protos_Login _msgID = Protos_Login.ReqCollectFashion;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// At its DefaultValue of 0 the field is left out of the bytes, and a reader that finds no
        /// tag 2 keeps the field's own 0, so a sent 0 and an absent value look alike.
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
        [DefaultValue(Protos_Login.ReqCollectFashion), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
        public Protos_Login msgID
        {
            get { return this._msgID; }
            set { this._msgID = value; }
        }

        /// <summary>
        /// TwosComplement is plain varint, so a negative suitId still takes ten bytes, because the
        /// int is widened to 64 bits first.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="suitId", DataFormat=DataFormat.TwosComplement)]
        public int suitId
        {
            get { return this._suitId; }
            set { this._suitId = value; }
        }
    }
}
