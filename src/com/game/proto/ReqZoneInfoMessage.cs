/*
 * Defines a protobuf-net contract whose one required payload is an int zoneid at tag 4. msgID at
 * tag 1 is preset to ReqZoneInfo, and sendFrom and sendTo at tags 2 and 3 are optional longs that
 * default to 0. All accessors pass values through unchanged.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="ReqZoneInfoMessage")]
    [Serializable]
    public class ReqZoneInfoMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private int _zoneid;
        private IExtension extensionObject;
        /// <summary>
        /// Same value as the DefaultValue on msgID, so it is not sent unless changed.
        /// </summary>
        private Protos_Zone _msgID = Protos_Zone.ReqZoneInfo;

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

        /// <summary>
        /// zoneid is an int, matching ZoneInfo.zoneid, while ReqEnterZoneMessage carries a long
        /// zoneId. Being required, it is written even as 0.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="zoneid", DataFormat=DataFormat.TwosComplement)]
        public int zoneid
        {
            get
            {
                return this._zoneid;
            }
            set
            {
                this._zoneid = value;
            }
        }

        [DefaultValue(Protos_Zone.ReqZoneInfo), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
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
    }
}
