/*
 * Defines a protobuf-net contract with msgID preset to ResSweepZone, optional sendFrom and sendTo
 * longs, required ints zoneModelID and zoneSweepNeed, and a repeated RewardGoods list at tag 5.
 * The field here is spelled zoneModelID, while the other zone messages use zoneModelid. The list
 * has only a getter, so contents are added to or cleared from the existing list rather than
 * replaced.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [ProtoContract(Name="ResSweepZoneMessage")]
    [Serializable]
    public class ResSweepZoneMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private int _zoneModelID;
        private int _zoneSweepNeed;
        private IExtension extensionObject;
        /// <summary>
        /// Equal to the DefaultValue on msgID, so the preset is not written.
        /// </summary>
        private Protos_Zone _msgID = Protos_Zone.ResSweepZone;
        /// <summary>
        /// Readonly and created with the object, so goods is never null. The serializer appends
        /// decoded entries to this list instead of assigning a new one.
        /// </summary>
        private readonly List<RewardGoods> _goods = new List<RewardGoods>();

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

        [ProtoMember(4, IsRequired=true, Name="zoneModelID", DataFormat=DataFormat.TwosComplement)]
        public int zoneModelID
        {
            get
            {
                return this._zoneModelID;
            }
            set
            {
                this._zoneModelID = value;
            }
        }

        /// <summary>
        /// Each RewardGoods is written as its own length-delimited entry under tag 5, in list
        /// order. An empty list writes nothing.
        /// </summary>
        [ProtoMember(5, Name="goods", DataFormat=DataFormat.Default)]
        public List<RewardGoods> goods
        {
            get
            {
                return this._goods;
            }
        }

        /// <summary>
        /// Required, so zoneSweepNeed is written even as 0.
        /// </summary>
        [ProtoMember(6, IsRequired=true, Name="zoneSweepNeed", DataFormat=DataFormat.TwosComplement)]
        public int zoneSweepNeed
        {
            get
            {
                return this._zoneSweepNeed;
            }
            set
            {
                this._zoneSweepNeed = value;
            }
        }

        [DefaultValue(Protos_Zone.ResSweepZone), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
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
