/*
 * Defines a protobuf-net contract with msgID preset to ResZoneSignup, optional sendFrom and sendTo
 * longs, and three required fields. These are zoneApplyId as a long at tag 4, zoneModelid as an
 * int at tag 5 and status as an int at tag 6. Required fields are written even when 0, so a
 * default-built instance still carries tags 4, 5 and 6. zoneApplyId matches the type and tag used
 * by both cancel-signup messages.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="ResZoneSignupMessage"), Serializable]
    public class ResZoneSignupMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private long _zoneApplyId;
        private int _zoneModelid;
        private int _status;
        private IExtension extensionObject;
        /// <summary>
        /// Matches the DefaultValue on msgID, so the preset is skipped on write and comes back from
        /// this initializer.
        /// </summary>
        private Protos_Zone _msgID = Protos_Zone.ResZoneSignup;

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

        [DefaultValue(Protos_Zone.ResZoneSignup), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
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
        /// Required long at tag 4, the same tag and type as zoneApplyId in both cancel-signup
        /// messages.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="zoneApplyId", DataFormat=DataFormat.TwosComplement)]
        public long zoneApplyId
        {
            get
            {
                return this._zoneApplyId;
            }
            set
            {
                this._zoneApplyId = value;
            }
        }

        /// <summary>
        /// Required here, as in ReqZoneSignupMessage, though that message places it at tag 4, not
        /// 5.
        /// </summary>
        [ProtoMember(5, IsRequired=true, Name="zoneModelid", DataFormat=DataFormat.TwosComplement)]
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

        /// <summary>
        /// status is at tag 6 here but at tag 5 in ResZoneCancelSignupMessage; always written, even
        /// as 0.
        /// </summary>
        [ProtoMember(6, IsRequired=true, Name="status", DataFormat=DataFormat.TwosComplement)]
        public int status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }
    }
}
