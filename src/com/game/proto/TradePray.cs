/*
 * Defines the protobuf-net TradePray message, carried at tag 14 of GuildBaseInfoData, and the two
 * element types of its repeated lists. TradePray holds a PrayList of TradePrayItem at tag 1, a
 * PrayRewardList of PrayRewardItem at tag 2, and a required PrayNum. TradePrayItem and
 * PrayRewardItem each start with two required ints, an int flag and PrayType, followed by optional
 * values that are skipped while 0. The two lists are independent; nothing in these types pairs an
 * item with a reward entry by position or PrayType.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.game.proto
{
    #region TradePray
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TradePray")]
    public partial class TradePray : global::ProtoBuf.IExtensible
    {
        public TradePray() { }

        /// <summary>
        /// Both lists are readonly with no setter: protobuf-net appends decoded elements through
        /// the getter, so each list is never null, a missing field leaves it empty, and
        /// deserializing into an instance that already has elements adds to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::com.game.proto.TradePrayItem> _PrayList = new global::System.Collections.Generic.List<global::com.game.proto.TradePrayItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"PrayList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::com.game.proto.TradePrayItem> PrayList
        {
            get { return _PrayList; }
        }

        private readonly global::System.Collections.Generic.List<global::com.game.proto.PrayRewardItem> _PrayRewardList = new global::System.Collections.Generic.List<global::com.game.proto.PrayRewardItem>();
        [global::ProtoBuf.ProtoMember(2, Name = @"PrayRewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::com.game.proto.PrayRewardItem> PrayRewardList
        {
            get { return _PrayRewardList; }
        }

        /// <summary>
        /// Required, so PrayNum is written even when 0; it is a separate count and is not derived
        /// from PrayList.Count.
        /// </summary>
        private int _PrayNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"PrayNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PrayNum
        {
            get { return _PrayNum; }
            set { _PrayNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TradePrayItem")]
    public partial class TradePrayItem : global::ProtoBuf.IExtensible
    {
        public TradePrayItem() { }

        /// <summary>
        /// IsPray is an int carried as-is; with PrayType it is required, so both are written for
        /// every list entry.
        /// </summary>
        private int _IsPray;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"IsPray", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IsPray
        {
            get { return _IsPray; }
            set { _IsPray = value; }
        }
        private int _PrayType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"PrayType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PrayType
        {
            get { return _PrayType; }
            set { _PrayType = value; }
        }
        /// <summary>
        /// Gold, Contribution, Stone and VIP default to 0 and are omitted while 0; for example an
        /// item with Gold 100 and the rest 0 sends tags 1, 2 and 3 only.
        /// </summary>
        private int _Gold = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
            get { return _Gold; }
            set { _Gold = value; }
        }
        private int _Contribution = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Contribution
        {
            get { return _Contribution; }
            set { _Contribution = value; }
        }
        private int _Stone = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Stone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stone
        {
            get { return _Stone; }
            set { _Stone = value; }
        }
        private int _VIP = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"VIP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int VIP
        {
            get { return _VIP; }
            set { _VIP = value; }
        }
        /// <summary>
        /// Each class keeps unknown tags in its own extension object, created only when
        /// createIfMissing is true, so they survive a read and re-send.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PrayRewardItem")]
    public partial class PrayRewardItem : global::ProtoBuf.IExtensible
    {
        public PrayRewardItem() { }

        /// <summary>
        /// IsReward and PrayType are required and always written; PrayIndex is optional, so an
        /// entry with PrayIndex 0 omits tag 3 and the reader restores 0 from the initializer.
        /// </summary>
        private int _IsReward;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"IsReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IsReward
        {
            get { return _IsReward; }
            set { _IsReward = value; }
        }
        private int _PrayType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"PrayType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PrayType
        {
            get { return _PrayType; }
            set { _PrayType = value; }
        }
        private int _PrayIndex = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"PrayIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PrayIndex
        {
            get { return _PrayIndex; }
            set { _PrayIndex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
#endregion
}
