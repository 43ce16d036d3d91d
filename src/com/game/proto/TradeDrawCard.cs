/*
 * Defines two protobuf-net messages: TradeDrawCard, holding optional CoolingTime and StoneNum
 * values plus a repeated list of Card entries at tag 3, and Card, whose CardPos and CardIndex are
 * required and Cardnum is optional. TradeDrawCard is carried in GuildBaseInfoData at tag 13.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.game.proto
{
    #region TradeDrawCard
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TradeDrawCard")]
    public partial class TradeDrawCard : global::ProtoBuf.IExtensible
    {
        public TradeDrawCard() { }

        /// <summary>
        /// Both scalar members default to 0 and are left off the wire while 0.
        /// </summary>
        private long _CoolingTime = default(long);
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"CoolingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CoolingTime
        {
            get { return _CoolingTime; }
            set { _CoolingTime = value; }
        }
        private int _StoneNum = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"StoneNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int StoneNum
        {
            get { return _StoneNum; }
            set { _StoneNum = value; }
        }
        /// <summary>
        /// Readonly list with no setter: protobuf-net adds decoded Card entries through the getter,
        /// so it is never null, an absent field yields an empty list, and reading into a non-empty
        /// instance appends.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::com.game.proto.Card> _CardList = new global::System.Collections.Generic.List<global::com.game.proto.Card>();
        [global::ProtoBuf.ProtoMember(3, Name = @"CardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::com.game.proto.Card> CardList
        {
            get { return _CardList; }
        }
        /// <summary>
        /// Both classes keep undeclared tags in an extension object created only when
        /// createIfMissing is true, so such fields survive a read and re-send.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Card")]
    public partial class Card : global::ProtoBuf.IExtensible
    {
        public Card() { }

        /// <summary>
        /// CardPos and CardIndex are required and always written; Cardnum defaults to 0 and is
        /// skipped while 0, so a Card with CardPos 1, CardIndex 4 and Cardnum 0 carries only tags 1
        /// and 2.
        /// </summary>
        private int _CardPos;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"CardPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CardPos
        {
            get { return _CardPos; }
            set { _CardPos = value; }
        }
        private int _CardIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"CardIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CardIndex
        {
            get { return _CardIndex; }
            set { _CardIndex = value; }
        }
        private int _Cardnum = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Cardnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Cardnum
        {
            get { return _Cardnum; }
            set { _Cardnum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
#endregion
}
