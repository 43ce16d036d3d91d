/*
 * Protobuf-net contract for buying a tower buff, with msgID here a Protos_Zone value at tag 1;
 * after the optional sender and receiver at 2 and 3 come two required ints, costType at 4 and
 * towerFloor at 5.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Buys a tower buff; costType 1 is gold, 2 gems.
    /// </summary>
    [Serializable, ProtoContract(Name="ReqSweepTowerBuffMessage")]
    public class ReqSweepTowerBuffMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private int _costType;
        private int _towerFloor;
        private IExtension extensionObject;
        /// <summary>
        /// A Protos_Zone id, unlike the Protos_Login ids of the login-side requests such as
        /// ReqGetAwardMessage.
        /// </summary>
        private Protos_Zone _msgID = Protos_Zone.ReqSweepTowerBuff;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue(0L), ProtoMember(2, IsRequired=false, Name="sendFrom", DataFormat=DataFormat.TwosComplement)]
        public long sendFrom
        {
            get { return this._sendFrom; }
            set { this._sendFrom = value; }
        }

        [DefaultValue(0L), ProtoMember(3, IsRequired=false, Name="sendTo", DataFormat=DataFormat.TwosComplement)]
        public long sendTo
        {
            get { return this._sendTo; }
            set { this._sendTo = value; }
        }

        /// <summary>Equals its DefaultValue, so it is not written unless changed.</summary>
        [DefaultValue(Protos_Zone.ReqSweepTowerBuff), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
        public Protos_Zone msgID
        {
            get { return this._msgID; }
            set { this._msgID = value; }
        }

        /// <summary>
        /// Any int goes onto the wire, because nothing here limits it to 1 or 2; a costType of 2
        /// encodes as key 0x20 followed by 0x02.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="costType", DataFormat=DataFormat.TwosComplement)]
        public int costType
        {
            get { return this._costType; }
            set { this._costType = value; }
        }

        /// <summary>
        /// Required, so floor 0 is still sent as key 0x28 followed by 0x00; floor 150 takes varint
        /// 0x96 0x01.
        /// </summary>
        [ProtoMember(5, IsRequired=true, Name="towerFloor", DataFormat=DataFormat.TwosComplement)]
        public int towerFloor
        {
            get { return this._towerFloor; }
            set { this._towerFloor = value; }
        }
    }
}
