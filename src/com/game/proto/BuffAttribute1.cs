/*
 * Protobuf-net contract for one buff entry, the element type of the buffs lists in
 * MonsterAttribute and NpcAttribute: buffId is required field 1, and bufflv and remain are
 * optional fields 2 and 3 defaulting to 0.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// A buff on a unit: id, level and remaining time.
    /// </summary>
    [Serializable, ProtoContract(Name="BuffAttribute1")]
    public class BuffAttribute1 : IExtensible
    {
        private int _buffId;
        private int _bufflv;
        /// <summary>
        /// remain is a long, written as a plain varint.
        /// </summary>
        private long _remain;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=true, Name="buffId", DataFormat=DataFormat.TwosComplement)]
        public int buffId
        {
            get { return this._buffId; }
            set { this._buffId = value; }
        }

        /// <summary>
        /// A level of 0 is not written and reads back as 0, so the two cannot be told apart.
        /// </summary>
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="bufflv", DataFormat=DataFormat.TwosComplement)]
        public int bufflv
        {
            get { return this._bufflv; }
            set { this._bufflv = value; }
        }

        /// <summary>Remaining time.</summary>
        [DefaultValue(0L), ProtoMember(3, IsRequired=false, Name="remain", DataFormat=DataFormat.TwosComplement)]
        public long remain
        {
            get { return this._remain; }
            set { this._remain = value; }
        }
    }
}
