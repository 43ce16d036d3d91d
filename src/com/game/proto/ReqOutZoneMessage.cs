/*
 * Defines a protobuf-net contract with three optional tagged fields: a Protos_Zone value at tag 1
 * preset to ReqOutZone, then sendFrom and sendTo as longs at tags 2 and 3. A freshly built
 * instance serializes to zero bytes, because each field equals its default and is skipped.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="ReqOutZoneMessage")]
    public class ReqOutZoneMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private IExtension extensionObject;
        /// <summary>
        /// Matches the DefaultValue on msgID, so this value is omitted when writing and restored by
        /// the initializer when reading.
        /// </summary>
        private Protos_Zone _msgID = Protos_Zone.ReqOutZone;

        /// <summary>
        /// Returns the unknown-field store, creating it only when createIfMissing is true.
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

        [DefaultValue(Protos_Zone.ReqOutZone), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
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
