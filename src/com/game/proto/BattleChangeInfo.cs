/*
 * Protobuf-net contract: playerID is required field 1 and always written, and killNum, deathNum
 * and tagNum are optional fields 2 to 4 with DefaultValue 0.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// One player's changed battle counts inside ResBattleChangeInfoMessage. A count left at 0 is not written and means unchanged.
    /// </summary>
    [Serializable, ProtoContract(Name="BattleChangeInfo")]
    public class BattleChangeInfo : IExtensible
    {
        private long _playerID;
        private int _killNum;
        private int _deathNum;
        private int _tagNum;
        private IExtension extensionObject;

        /// <summary>
        /// protobuf-net keeps fields this class does not know in extensionObject, so they survive
        /// reading and writing the message again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=true, Name="playerID", DataFormat=DataFormat.TwosComplement)]
        public long playerID
        {
            get { return this._playerID; }
            set { this._playerID = value; }
        }

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative count would take ten bytes.
        /// </summary>
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="killNum", DataFormat=DataFormat.TwosComplement)]
        public int killNum
        {
            get { return this._killNum; }
            set { this._killNum = value; }
        }

        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="deathNum", DataFormat=DataFormat.TwosComplement)]
        public int deathNum
        {
            get { return this._deathNum; }
            set { this._deathNum = value; }
        }

        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="tagNum", DataFormat=DataFormat.TwosComplement)]
        public int tagNum
        {
            get { return this._tagNum; }
            set { this._tagNum = value; }
        }
    }
}
