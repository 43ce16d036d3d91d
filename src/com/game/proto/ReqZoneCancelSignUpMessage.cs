/*
 * Defines a protobuf-net contract that carries one required long, zoneApplyId at tag 4, beside the
 * optional msgID (preset to ReqZoneCancelSignup) and the sendFrom and sendTo longs. Optional
 * fields equal to their defaults are left out when writing, so a freshly built instance writes
 * only tag 4. The same tag and type for zoneApplyId appear in ResZoneCancelSignupMessage and
 * ResZoneSignupMessage.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="ReqZoneCancelSignupMessage")]
    public class ReqZoneCancelSignupMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private long _zoneApplyId;
        private IExtension extensionObject;
        /// <summary>
        /// Matches the DefaultValue on msgID below, so this preset is skipped on write and restored
        /// on read.
        /// </summary>
        private Protos_Zone _msgID = Protos_Zone.ReqZoneCancelSignup;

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

        [DefaultValue(Protos_Zone.ReqZoneCancelSignup), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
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
        /// Written every time, even when 0; as a TwosComplement long, a negative value costs ten
        /// bytes.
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
    }
}
