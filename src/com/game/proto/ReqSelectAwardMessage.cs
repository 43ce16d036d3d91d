/*
 * Defines a protobuf-net contract with msgID at tag 1 preset to ReqSelectAward, optional sendFrom
 * and sendTo longs at tags 2 and 3, a required int idx at tag 4 and an optional int type at tag 5.
 * Every accessor is a plain pass-through, so no range check on idx or type happens here.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="ReqSelectAwardMessage"), Serializable]
    public class ReqSelectAwardMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private int _idx;
        private int _type;
        private IExtension extensionObject;
        /// <summary>
        /// Equal to the DefaultValue on msgID, so an unchanged value is not serialized and reads
        /// back through this initializer.
        /// </summary>
        private Protos_Zone _msgID = Protos_Zone.ReqSelectAward;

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

        [DefaultValue(Protos_Zone.ReqSelectAward), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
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
        /// Required, so idx is always written, even as 0, unlike type below, which is dropped when
        /// 0.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="idx", DataFormat=DataFormat.TwosComplement)]
        public int idx
        {
            get
            {
                return this._idx;
            }
            set
            {
                this._idx = value;
            }
        }

        /// <summary>
        /// A 0 here is never sent, and a reader missing tag 5 keeps 0, so 0 and absence read the
        /// same.
        /// </summary>
        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement)]
        public int type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }
    }
}
