/*
 * Defines a protobuf-net contract with msgID at tag 1 preset to ResEnterZone, optional sendFrom
 * and sendTo longs, and a required int zoneModelid at tag 4. It has the same shape as
 * ReqZoneSignupMessage apart from the preset msgID value.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="ResEnterZoneMessage"), Serializable]
    public class ResEnterZoneMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private int _zoneModelid;
        private IExtension extensionObject;
        /// <summary>
        /// Matches the DefaultValue on msgID, so it is skipped when unchanged.
        /// </summary>
        private Protos_Zone _msgID = Protos_Zone.ResEnterZone;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(2, IsRequired=false, Name="sendFrom", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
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

        [ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement), DefaultValue(Protos_Zone.ResEnterZone)]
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
        /// zoneModelid is required here, whereas ReqEnterZoneMessage marks it optional with a
        /// default of 0. This message therefore writes it even when it is 0.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="zoneModelid", DataFormat=DataFormat.TwosComplement)]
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
    }
}
