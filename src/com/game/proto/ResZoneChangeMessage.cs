/*
 * Defines a protobuf-net contract with msgID preset to ResZoneChange, optional sendFrom and sendTo
 * longs, a required int zoneModelid at tag 4, and optional ints zoneLayer and isPassed at tags 5
 * and 6. The optional ints default to 0, so a message where both are 0 carries only tags 4 and
 * possibly 2 and 3. Accessors store and return values without checks.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="ResZoneChangeMessage")]
    public class ResZoneChangeMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private int _zoneModelid;
        private int _zoneLayer;
        private int _isPassed;
        private IExtension extensionObject;
        /// <summary>
        /// Same value as the DefaultValue on msgID, so it is left out unless changed.
        /// </summary>
        private Protos_Zone _msgID = Protos_Zone.ResZoneChange;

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

        /// <summary>
        /// Required, so zoneModelid is written even when 0.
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

        /// <summary>
        /// Optional with default 0, so a layer of 0 is omitted and reads back as 0.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="zoneLayer", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int zoneLayer
        {
            get
            {
                return this._zoneLayer;
            }
            set
            {
                this._zoneLayer = value;
            }
        }

        [DefaultValue(Protos_Zone.ResZoneChange), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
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
        /// isPassed is an int, not a bool. It is optional with default 0, so 0 is never sent and a
        /// missing tag 6 reads as 0.
        /// </summary>
        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="isPassed", DataFormat=DataFormat.TwosComplement)]
        public int isPassed
        {
            get
            {
                return this._isPassed;
            }
            set
            {
                this._isPassed = value;
            }
        }
    }
}
