/*
 * Defines two protobuf-net messages: TradeBuilding, one building's state with seven required
 * fields and an optional downTime, and BuildingUpItem, a small record of type, number and index.
 * TradeBuilding appears as a list in GuildBaseInfoData and as a single value in
 * ResGuildBuildMessage. BuildingUpList is declared as a string, and no member of either type
 * refers to the other.
 */
using System;
using ProtoBuf;

namespace com.game.proto
{
    #region TradeBuilding
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TradeBuilding")]
    public partial class TradeBuilding : global::ProtoBuf.IExtensible
    {
        public TradeBuilding() { }
        
        /// <summary>
        /// Tags 1 to 7 are required, so all seven are written on every send, zeros included.
        /// </summary>
        private int _BuildingType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"BuildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BuildingType
        {
            get { return _BuildingType; }
            set { _BuildingType = value; }
        }
        private int _BuildingCurLv;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"BuildingCurLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BuildingCurLv
        {
            get { return _BuildingCurLv; }
            set { _BuildingCurLv = value; }
        }
        /// <summary>
        /// BuildingMaxLv is a separate field; nothing here enforces BuildingCurLv &lt;=
        /// BuildingMaxLv, so a receiver gets whatever pair the sender set.
        /// </summary>
        private int _BuildingMaxLv;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"BuildingMaxLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BuildingMaxLv
        {
            get { return _BuildingMaxLv; }
            set { _BuildingMaxLv = value; }
        }
        /// <summary>
        /// BuildingLvUpTime is a 64-bit varint; with TwosComplement format a negative value takes
        /// ten bytes, while non-negative values use as few bytes as their magnitude needs.
        /// </summary>
        private long _BuildingLvUpTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"BuildingLvUpTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long BuildingLvUpTime
        {
            get { return _BuildingLvUpTime; }
            set { _BuildingLvUpTime = value; }
        }
        private int _BuildingDesc;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"BuildingDesc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BuildingDesc
        {
            get { return _BuildingDesc; }
            set { _BuildingDesc = value; }
        }
        private int _BuildingActive;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"BuildingActive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BuildingActive
        {
            get { return _BuildingActive; }
            set { _BuildingActive = value; }
        }
        /// <summary>
        /// Required string with no initializer, so it is null until assigned.
        /// </summary>
        private string _BuildingUpList;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"BuildingUpList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string BuildingUpList
        {
            get { return _BuildingUpList; }
            set { _BuildingUpList = value; }
        }

        /// <summary>
        /// downTime is the only optional member: it starts at 0 and is omitted from the message
        /// while 0.
        /// </summary>
        private int _downTime = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"downTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int downTime
        {
            get { return _downTime; }
            set { _downTime = value; }
        }

        /// <summary>
        /// Keeps unrecognized tags so they are written back out; the store is created lazily when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuildingUpItem")]
    public partial class BuildingUpItem : global::ProtoBuf.IExtensible
    {
        public BuildingUpItem() { }
        
        /// <summary>
        /// type is required at tag 1; number and index are optional and omitted while 0, so an item
        /// with type 2, number 0 and index 5 sends only tags 1 and 3.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _number = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }
        private int _index = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
#endregion
}
