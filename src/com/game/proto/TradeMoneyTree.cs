/*
 * Defines the protobuf-net TradeMoneyTree message carried at tag 12 of GuildBaseInfoData. Five
 * members are required and always written (WaterVaule, WaterNum, MaxWaterNum, IsGetReward,
 * StoneNum), while CoolingTime, RewardGold and RewardStone are optional and omitted while 0.
 */
using System;
using ProtoBuf;

namespace com.game.proto
{
    #region TradeMoneyTree
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TradeMoneyTree")]
    public partial class TradeMoneyTree : global::ProtoBuf.IExtensible
    {
        public TradeMoneyTree() { }

        private int _WaterVaule;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"WaterVaule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int WaterVaule
        {
            get { return _WaterVaule; }
            set { _WaterVaule = value; }
        }
        /// <summary>
        /// WaterNum and MaxWaterNum are independent fields; nothing here keeps WaterNum within
        /// MaxWaterNum, so the receiver sees whatever pair was set.
        /// </summary>
        private int _WaterNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"WaterNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int WaterNum
        {
            get { return _WaterNum; }
            set { _WaterNum = value; }
        }
        private int _MaxWaterNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"MaxWaterNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxWaterNum
        {
            get { return _MaxWaterNum; }
            set { _MaxWaterNum = value; }
        }
        /// <summary>
        /// CoolingTime is a 64-bit varint; TwosComplement encodes it without zigzag, so 0 costs
        /// nothing (it is omitted) and a negative value would take ten bytes.
        /// </summary>
        private long _CoolingTime = default(long);
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"CoolingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CoolingTime
        {
            get { return _CoolingTime; }
            set { _CoolingTime = value; }
        }
        /// <summary>
        /// RewardGold and RewardStone default to 0, so a message with RewardGold 50 and RewardStone
        /// 0 carries tag 5 only and the reader leaves RewardStone at 0.
        /// </summary>
        private int _RewardGold = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"RewardGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RewardGold
        {
            get { return _RewardGold; }
            set { _RewardGold = value; }
        }
        private int _RewardStone = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"RewardStone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RewardStone
        {
            get { return _RewardStone; }
            set { _RewardStone = value; }
        }
        /// <summary>
        /// IsGetReward is an int rather than a bool, and being required it is sent even when 0; any
        /// integer value passes through unchanged.
        /// </summary>
        private int _IsGetReward;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"IsGetReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IsGetReward
        {
            get { return _IsGetReward; }
            set { _IsGetReward = value; }
        }
        private int _StoneNum;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"StoneNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int StoneNum
        {
            get { return _StoneNum; }
            set { _StoneNum = value; }
        }
        /// <summary>
        /// Unrecognized tags are stored here so they are written back; the store is created only
        /// when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
#endregion
}
