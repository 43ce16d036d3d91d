/*
 * Defines a protobuf-net contract with msgID preset to ResZoneCancelSignup, optional sendFrom and
 * sendTo longs, a required long zoneApplyId at tag 4 and a required int status at tag 5.
 * zoneApplyId shares its tag and type with ReqZoneCancelSignupMessage. In ResZoneSignupMessage,
 * status sits at tag 6 instead.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="ResZoneCancelSignupMessage"), Serializable]
    public class ResZoneCancelSignupMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private long _zoneApplyId;
        private int _status;
        private IExtension extensionObject;
        /// <summary>
        /// Matches the DefaultValue on msgID, so an unchanged value is omitted and restored by this
        /// initializer when read.
        /// </summary>
        private Protos_Zone _msgID = Protos_Zone.ResZoneCancelSignup;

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

        [DefaultValue(Protos_Zone.ResZoneCancelSignup), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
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
        /// Always written, even as 0; a negative value takes ten bytes as a TwosComplement varint.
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
        /// Required int at tag 5. The class gives its values no meaning and only carries what the
        /// sender set, writing 0 as well.
        /// </summary>
        [ProtoMember(5, IsRequired=true, Name="status", DataFormat=DataFormat.TwosComplement)]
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
