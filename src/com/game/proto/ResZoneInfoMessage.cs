/*
 * Defines a protobuf-net contract that wraps one ZoneInfo as a required nested message at tag 4.
 * Alongside it are msgID preset to ResZoneInfo and the optional sendFrom and sendTo longs. The
 * ZoneInfo object is held by reference and returned as is, so changes through the getter alter
 * this message's payload.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="ResZoneInfoMessage")]
    [Serializable]
    public class ResZoneInfoMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        /// <summary>
        /// Has no initializer, so zoneInfo is null until it is assigned or deserialized.
        /// </summary>
        private ZoneInfo _zoneInfo;
        private IExtension extensionObject;
        private Protos_Zone _msgID = Protos_Zone.ResZoneInfo;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue(0L), ProtoMember(2, IsRequired=false, Name="sendFrom", DataFormat=DataFormat.TwosComplement)]
        public long sendFrom
        {
            get
            {
                return this._sendFrom;
            }
            set
            {
                this._sendFrom = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="sendTo", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public long sendTo
        {
            get
            {
                return this._sendTo;
            }
            set
            {
                this._sendTo = value;
            }
        }

        [DefaultValue(Protos_Zone.ResZoneInfo), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
        public Protos_Zone msgID
        {
            get
            {
                return this._msgID;
            }
            set
            {
                this._msgID = value;
            }
        }

        /// <summary>
        /// DataFormat.Default embeds the ZoneInfo as a length-delimited nested message under tag 4,
        /// with ZoneInfo's own tags inside it.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="zoneInfo", DataFormat=DataFormat.Default)]
        public ZoneInfo zoneInfo
        {
            get
            {
                return this._zoneInfo;
            }
            set
            {
                this._zoneInfo = value;
            }
        }
    }
}
