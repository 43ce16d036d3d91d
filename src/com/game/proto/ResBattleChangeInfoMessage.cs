/*
 * Protobuf-net contract for a battle update: a Protos_Zone msgID at tag 1, optional sender and
 * receiver at 2 and 3, a repeated BattleChangeInfo list at tag 4, and four required ints at tags 5
 * to 8 that hold each group's score and resource. The list has only a getter, so a reader fills
 * the instance's own list rather than replacing it.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Battle update: changed player counts and both teams' scores and resources.
    /// </summary>
    [Serializable, ProtoContract(Name="ResBattleChangeInfoMessage")]
    public class ResBattleChangeInfoMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        /// <summary>
        /// Readonly and never null: deserializing into an object that already holds entries appends
        /// to them, so an instance should be reused only after this list is cleared.
        /// </summary>
        private readonly List<BattleChangeInfo> _changeInfo = new List<BattleChangeInfo>();
        private int _groupAScore;
        private int _groupBScore;
        private int _groupAResource;
        private int _groupBResource;
        private IExtension extensionObject;
        private Protos_Zone _msgID = Protos_Zone.ResBattleChangeInfo;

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
        [DefaultValue(Protos_Zone.ResBattleChangeInfo), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
        public Protos_Zone msgID
        {
            get { return this._msgID; }
            set { this._msgID = value; }
        }

        /// <summary>
        /// Each element is written as its own length-delimited tag 4 field (key 0x22); an empty
        /// list writes nothing, and the reader then gets an empty list, not null.
        /// </summary>
        [ProtoMember(4, Name="changeInfo", DataFormat=DataFormat.Default)]
        public List<BattleChangeInfo> changeInfo
        {
            get { return this._changeInfo; }
        }

        [ProtoMember(5, IsRequired=true, Name="groupAScore", DataFormat=DataFormat.TwosComplement)]
        public int groupAScore
        {
            get { return this._groupAScore; }
            set { this._groupAScore = value; }
        }

        [ProtoMember(6, IsRequired=true, Name="groupBScore", DataFormat=DataFormat.TwosComplement)]
        public int groupBScore
        {
            get { return this._groupBScore; }
            set { this._groupBScore = value; }
        }

        [ProtoMember(7, IsRequired=true, Name="groupAResource", DataFormat=DataFormat.TwosComplement)]
        public int groupAResource
        {
            get { return this._groupAResource; }
            set { this._groupAResource = value; }
        }

        /// <summary>
        /// Required like the other three counters, so all four go out even at 0; this one's key is
        /// (8 &lt;&lt; 3) | 0 = 0x40.
        /// </summary>
        [ProtoMember(8, IsRequired=true, Name="groupBResource", DataFormat=DataFormat.TwosComplement)]
        public int groupBResource
        {
            get { return this._groupBResource; }
            set { this._groupBResource = value; }
        }
    }
}
