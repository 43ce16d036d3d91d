/*
 * Protobuf-net contract: playerID is required field 1; name, isA and the three counts are optional
 * fields 2 to 6, and values equal to their defaults (empty string, false, 0) are not written.
 * DataManager's WarInfoList is a list of these rows.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// One player's row in the battle ranking; isA tells the team.
    /// </summary>
    [Serializable, ProtoContract(Name="BattleRankInfo")]
    public class BattleRankInfo : IExtensible
    {
        private long _playerID;
        /// <summary>
        /// Starts as string.Empty to match its DefaultValue, so a row without field 2 reads an
        /// empty name, not null.
        /// </summary>
        private string _name = string.Empty;
        private bool _isA;
        private int _killNum;
        private int _deathNum;
        private int _tagNum;
        private IExtension extensionObject;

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

        [DefaultValue(""), ProtoMember(2, IsRequired=false, Name="name", DataFormat=DataFormat.Default)]
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// An absent field 3 reads as false, so a row that omits it counts as not team A.
        /// </summary>
        [DefaultValue(false), ProtoMember(3, IsRequired=false, Name="isA", DataFormat=DataFormat.Default)]
        public bool isA
        {
            get { return this._isA; }
            set { this._isA = value; }
        }

        /// <summary>
        /// The counts are plain varints as in BattleChangeInfo, in the same order but shifted to
        /// fields 4 to 6 by name and isA.
        /// </summary>
        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="killNum", DataFormat=DataFormat.TwosComplement)]
        public int killNum
        {
            get { return this._killNum; }
            set { this._killNum = value; }
        }

        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="deathNum", DataFormat=DataFormat.TwosComplement)]
        public int deathNum
        {
            get { return this._deathNum; }
            set { this._deathNum = value; }
        }

        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="tagNum", DataFormat=DataFormat.TwosComplement)]
        public int tagNum
        {
            get { return this._tagNum; }
            set { this._tagNum = value; }
        }
    }
}
