/*
 * Defines a protobuf-net contract with msgID at tag 1 preset to ReqZoneSignup, optional sendFrom
 * and sendTo longs at tags 2 and 3, and a required int zoneModelid at tag 4. The accessors do no
 * validation; a reply of type ResZoneSignupMessage carries zoneModelid too, at tag 5.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="ReqZoneSignupMessage")]
    public class ReqZoneSignupMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private int _zoneModelid;
        private IExtension extensionObject;
        /// <summary>
        /// Paired with the DefaultValue on msgID, so the preset is omitted on write and comes back
        /// from this initializer on read.
        /// </summary>
        private Protos_Zone _msgID = Protos_Zone.ReqZoneSignup;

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

        [DefaultValue(0L), ProtoMember(3, IsRequired=false, Name="sendTo", DataFormat=DataFormat.TwosComplement)]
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

        [DefaultValue(Protos_Zone.ReqZoneSignup), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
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
        /// The only required field, so a default-built message still writes tag 4, with 0 when
        /// zoneModelid is never set.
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
