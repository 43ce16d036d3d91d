/*
 * Defines the protobuf-net message for one guild's summary: six required header fields (id, name,
 * level, rank, leader name, notice) followed by optional counters, the nested TradeMoneyTree,
 * TradeDrawCard and TradePray messages, and a repeated TradeBuilding list. Each member maps to a
 * fixed tag from 1 to 23, and the serializer reads and writes them through the public properties.
 * Optional scalars and strings are omitted on write when they equal their DefaultValue, and nested
 * messages are omitted while null. Fields carrying tags this class lacks are kept in the extension
 * object, so they are not lost when the message is re-sent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.game.proto
{
    #region GuildBaseInfo
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildBaseInfoData")]
    public partial class GuildBaseInfoData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field initializers run in this parameterless constructor, which gives a new instance the
        /// defaults a reader relies on when optional fields are absent.
        /// </summary>
        public GuildBaseInfoData() { }
        
        private long _guildID;
        /// <summary>
        /// Required tags 1 to 6 are always written; the required strings guildName, leaderName and
        /// guildNotice have no initializer and so start as null until set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long guildID
        {
            get { return _guildID; }
            set { _guildID = value; }
        }
        private string _guildName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _rank;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private string _leaderName;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"leaderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string leaderName
        {
            get { return _leaderName; }
            set { _leaderName = value; }
        }
        private string _guildNotice;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"guildNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string guildNotice
        {
            get { return _guildNotice; }
            set { _guildNotice = value; }
        }
        /// <summary>
        /// playerCount and the later scalar members are optional: with DefaultValue equal to the
        /// initializer, a zero is not sent, and a receiver cannot tell a zero from an absent field.
        /// </summary>
        private int _playerCount = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"playerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerCount
        {
            get { return _playerCount; }
            set { _playerCount = value; }
        }
        /// <summary>
        /// Contribute, exp, fight and the value and integral fields are 64-bit; TwosComplement
        /// encodes them as plain varints, so a value below 128 takes one byte while a negative
        /// value takes ten.
        /// </summary>
        private long _Contribute = default(long);
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"Contribute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Contribute
        {
            get { return _Contribute; }
            set { _Contribute = value; }
        }
        private long _exp = default(long);
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        /// <summary>
        /// A bool encodes as a 0 or 1 varint; false matches the default, so only true is
        /// transmitted.
        /// </summary>
        private bool _isApplay = default(bool);
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"isApplay", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isApplay
        {
            get { return _isApplay; }
            set { _isApplay = value; }
        }
        private long _fight = default(long);
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"fight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long fight
        {
            get { return _fight; }
            set { _fight = value; }
        }
        /// <summary>
        /// Nested message at tag 12; it starts null and stays null after reading unless the field
        /// is present, so callers must null-check Moneytree, DrawCard and Pray before use.
        /// </summary>
        private global::com.game.proto.TradeMoneyTree _Moneytree = null;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"Moneytree", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::com.game.proto.TradeMoneyTree Moneytree
        {
            get { return _Moneytree; }
            set { _Moneytree = value; }
        }
        private global::com.game.proto.TradeDrawCard _DrawCard = null;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"DrawCard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::com.game.proto.TradeDrawCard DrawCard
        {
            get { return _DrawCard; }
            set { _DrawCard = value; }
        }
        private global::com.game.proto.TradePray _Pray = null;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"Pray", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::com.game.proto.TradePray Pray
        {
            get { return _Pray; }
            set { _Pray = value; }
        }
        /// <summary>
        /// The repeated Building list is readonly and has no setter: protobuf-net fills it through
        /// the getter by adding items, so deserializing into an instance that already holds entries
        /// appends to them rather than replacing them. Each TradeBuilding is written as its own
        /// length-delimited entry with tag 15.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::com.game.proto.TradeBuilding> _Building = new global::System.Collections.Generic.List<global::com.game.proto.TradeBuilding>();
        [global::ProtoBuf.ProtoMember(15, Name = @"Building", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::com.game.proto.TradeBuilding> Building
        {
            get { return _Building; }
        }

        /// <summary>
        /// buff starts as an empty string matching its DefaultValue, so an empty buff is not sent
        /// and reads back as "" rather than null.
        /// </summary>
        private string _buff = "";
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string buff
        {
            get { return _buff; }
            set { _buff = value; }
        }
        private bool _isBuff = default(bool);
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"isBuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isBuff
        {
            get { return _isBuff; }
            set { _isBuff = value; }
        }

        /// <summary>
        /// For example, a guild with moneyCount 3 and goldCount 0 sends only tag 18 of the pair;
        /// the receiver's goldCount keeps its initializer 0.
        /// </summary>
        private int _moneyCount = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"moneyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int moneyCount
        {
            get { return _moneyCount; }
            set { _moneyCount = value; }
        }
        private int _goldCount = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"goldCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int goldCount
        {
            get { return _goldCount; }
            set { _goldCount = value; }
        }
        private long _moneyValue = default(long);
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"moneyValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long moneyValue
        {
            get { return _moneyValue; }
            set { _moneyValue = value; }
        }
        private long _goldValue = default(long);
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"goldValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long goldValue
        {
            get { return _goldValue; }
            set { _goldValue = value; }
        }
        private long _battleIntegral = default(long);
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"battleIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long battleIntegral
        {
            get { return _battleIntegral; }
            set { _battleIntegral = value; }
        }
        /// <summary>
        /// joinTradeWar is an int, not a bool; any value is carried as-is and only 0 is left off
        /// the wire.
        /// </summary>
        private int _joinTradeWar = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"joinTradeWar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int joinTradeWar
        {
            get { return _joinTradeWar; }
            set { _joinTradeWar = value; }
        }

        /// <summary>
        /// Stores tags this class does not declare so they are re-emitted on write;
        /// Extensible.GetExtensionObject creates the store lazily only when createIfMissing is
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

#endregion
}
