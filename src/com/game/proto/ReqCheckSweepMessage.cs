/*
 * Protobuf-net contract for one request: tag 1 names the message with a Protos_Zone value, tags 2
 * and 3 carry sender and receiver, and the required tag 4 carries the zone model id.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Asks to sweep a zone.
    /// </summary>
    [Serializable, ProtoContract(Name="ReqCheckSweepMessage")]
    public class ReqCheckSweepMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private int _zoneModelId;
        private IExtension extensionObject;
        private Protos_Zone _msgID = Protos_Zone.ReqCheckSweep;

        /// <summary>
        /// Unknown tags met while reading are kept in extensionObject, which is made on first need
        /// when createIfMissing is true, so a copy that is read and sent on writes them back.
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
        [DefaultValue(Protos_Zone.ReqCheckSweep), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
        public Protos_Zone msgID
        {
            get { return this._msgID; }
            set { this._msgID = value; }
        }

        /// <summary>
        /// Required, so it is written even at 0; for 300 the bytes are key 0x20 (tag 4 shifted left
        /// 3, wire type 0) and then varint 0xAC 0x02.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="zoneModelId", DataFormat=DataFormat.TwosComplement)]
        public int zoneModelId
        {
            get { return this._zoneModelId; }
            set { this._zoneModelId = value; }
        }
    }
}
