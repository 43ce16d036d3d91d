/*
 * Defines a protobuf-net contract with six tagged fields. Tag 1 is a Protos_Zone value preset to
 * ReqEnterZone, followed by the longs sendFrom, sendTo and zoneId and the ints zoneModelid and
 * enterType. Every field uses TwosComplement, so each is written as a plain varint and a negative
 * value takes ten bytes. The accessors only store and return their backing fields without checks.
 * The serializer reads and writes the fields by tag number, not by declaration order.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="ReqEnterZoneMessage")]
    public class ReqEnterZoneMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private long _zoneId;
        private int _zoneModelid;
        private int _enterType;
        private IExtension extensionObject;
        /// <summary>
        /// The initializer and the matching DefaultValue mean an untouched msgID is left off the
        /// wire. Deserializing into a new instance still yields ReqEnterZone because the
        /// initializer runs first.
        /// </summary>
        private Protos_Zone _msgID = Protos_Zone.ReqEnterZone;

        /// <summary>
        /// Creates storage lazily, only when createIfMissing is true; protobuf-net keeps fields
        /// with unknown tags there so they can be written back out.
        /// </summary>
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

        [ProtoMember(4, IsRequired=false, Name="zoneId", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public long zoneId
        {
            get
            {
                return this._zoneId;
            }
            set
            {
                this._zoneId = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="zoneModelid", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int zoneModelid
        {
            get
            {
                return this._zoneModelid;
            }
            set
            {
                this._zoneModelid = value;
            }
        }

        [DefaultValue(Protos_Zone.ReqEnterZone), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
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
        /// Unlike the other fields here, enterType is required and has no DefaultValue, so it is
        /// written even when it is 0.
        /// </summary>
        [ProtoMember(6, IsRequired=true, Name="enterType", DataFormat=DataFormat.TwosComplement)]
        public int enterType
        {
            get
            {
                return this._enterType;
            }
            set
            {
                this._enterType = value;
            }
        }
    }
}
