/*
 * Protobuf-net contract for a scene monster: id and modelId are required fields 1 and 2 and always
 * written. Every other scalar is optional and left out when it equals its DefaultValue of 0, 0f or
 * an empty string. Field 17 carries the buffs as repeated BuffAttribute1 messages. Wire
 * compatibility rests on the field numbers, so properties can be renamed, but numbers and types
 * must not change.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// A monster in the scene; DataManager also builds one from an NpcAttribute.
    /// </summary>
    [Serializable, ProtoContract(Name="MonsterAttribute")]
    public class MonsterAttribute : IExtensible
    {
        private long _id;
        private int _modelId;
        private int _type;
        private int _npcRes;
        /// <summary>
        /// Starts as string.Empty to match DefaultValue, so a missing name reads as empty, not
        /// null; the spelling is kept in the proto Name as well.
        /// </summary>
        private string _MonsertName = string.Empty;
        /// <summary>
        /// Position, speed and scale are FixedSize floats: four bytes each on the wire whatever the
        /// value.
        /// </summary>
        private float _m_fPosX;
        private float _m_fPosZ;
        private float _m_fSpeed;
        private int _m_wState;
        private int _m_btCamp;
        private int _nLevel;
        private int _wHp;
        private int _maxHp;
        private int _angle;
        private int _canAttactBySelf;
        private float _fScale;
        /// <summary>
        /// Readonly and created here, so buffs is never null, and protobuf-net adds incoming
        /// entries to this list rather than replacing it.
        /// </summary>
        private readonly List<BuffAttribute1> _buffs = new List<BuffAttribute1>();
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// As a required field, id is written even when 0.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="id", DataFormat=DataFormat.TwosComplement)]
        public long id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [ProtoMember(2, IsRequired=true, Name="modelId", DataFormat=DataFormat.TwosComplement)]
        public int modelId
        {
            get { return this._modelId; }
            set { this._modelId = value; }
        }

        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement)]
        public int type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="npcRes", DataFormat=DataFormat.TwosComplement)]
        public int npcRes
        {
            get { return this._npcRes; }
            set { this._npcRes = value; }
        }

        [DefaultValue(""), ProtoMember(5, IsRequired=false, Name="MonsertName", DataFormat=DataFormat.Default)]
        public string MonsertName
        {
            get { return this._MonsertName; }
            set { this._MonsertName = value; }
        }

        [DefaultValue(0f), ProtoMember(6, IsRequired=false, Name="m_fPosX", DataFormat=DataFormat.FixedSize)]
        public float m_fPosX
        {
            get { return this._m_fPosX; }
            set { this._m_fPosX = value; }
        }

        [DefaultValue(0f), ProtoMember(7, IsRequired=false, Name="m_fPosZ", DataFormat=DataFormat.FixedSize)]
        public float m_fPosZ
        {
            get { return this._m_fPosZ; }
            set { this._m_fPosZ = value; }
        }

        [DefaultValue(0f), ProtoMember(8, IsRequired=false, Name="m_fSpeed", DataFormat=DataFormat.FixedSize)]
        public float m_fSpeed
        {
            get { return this._m_fSpeed; }
            set { this._m_fSpeed = value; }
        }

        [DefaultValue(0), ProtoMember(9, IsRequired=false, Name="m_wState", DataFormat=DataFormat.TwosComplement)]
        public int m_wState
        {
            get { return this._m_wState; }
            set { this._m_wState = value; }
        }

        [DefaultValue(0), ProtoMember(10, IsRequired=false, Name="m_btCamp", DataFormat=DataFormat.TwosComplement)]
        public int m_btCamp
        {
            get { return this._m_btCamp; }
            set { this._m_btCamp = value; }
        }

        [DefaultValue(0), ProtoMember(11, IsRequired=false, Name="nLevel", DataFormat=DataFormat.TwosComplement)]
        public int nLevel
        {
            get { return this._nLevel; }
            set { this._nLevel = value; }
        }

        [DefaultValue(0), ProtoMember(12, IsRequired=false, Name="wHp", DataFormat=DataFormat.TwosComplement)]
        public int wHp
        {
            get { return this._wHp; }
            set { this._wHp = value; }
        }

        [DefaultValue(0), ProtoMember(13, IsRequired=false, Name="maxHp", DataFormat=DataFormat.TwosComplement)]
        public int maxHp
        {
            get { return this._maxHp; }
            set { this._maxHp = value; }
        }

        /// <summary>
        /// angle is an int, so fractional angles cannot be carried.
        /// </summary>
        [DefaultValue(0), ProtoMember(14, IsRequired=false, Name="angle", DataFormat=DataFormat.TwosComplement)]
        public int angle
        {
            get { return this._angle; }
            set { this._angle = value; }
        }

        /// <summary>0 or 1.</summary>
        [DefaultValue(0), ProtoMember(15, IsRequired=false, Name="canAttactBySelf", DataFormat=DataFormat.TwosComplement)]
        public int canAttactBySelf
        {
            get { return this._canAttactBySelf; }
            set { this._canAttactBySelf = value; }
        }

        /// <summary>
        /// An absent scale reads as 0f, because 0f is its DefaultValue.
        /// </summary>
        [DefaultValue(0f), ProtoMember(16, IsRequired=false, Name="fScale", DataFormat=DataFormat.FixedSize)]
        public float fScale
        {
            get { return this._fScale; }
            set { this._fScale = value; }
        }

        /// <summary>
        /// No setter: the list is filled in place during reading, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(17, Name="buffs", DataFormat=DataFormat.Default)]
        public List<BuffAttribute1> buffs
        {
            get { return this._buffs; }
        }
    }
}
