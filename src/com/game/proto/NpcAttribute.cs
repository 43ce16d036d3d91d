/*
 * Protobuf-net contract for a scene NPC: npcId and npcModelId are required fields 1 and 2. Res,
 * name, x and z position, camp and angle are optional fields 3 to 8, left out at their defaults,
 * and field 9 is a repeated BuffAttribute1 list. Its field numbers differ from MonsterAttribute's
 * for the same ideas (npcRes is 3 here, 4 there), so the two messages cannot be read as each
 * other.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// An NPC in the scene as the server describes it.
    /// </summary>
    [Serializable, ProtoContract(Name="NpcAttribute")]
    public class NpcAttribute : IExtensible
    {
        private long _npcId;
        private int _npcModelId;
        private int _npcRes;
        /// <summary>
        /// Starts as string.Empty to match DefaultValue, so a missing name reads as empty, not
        /// null.
        /// </summary>
        private string _npcName = string.Empty;
        /// <summary>
        /// x and z are FixedSize floats, four bytes each; there is no y field.
        /// </summary>
        private float _x;
        private float _z;
        private int _npcCamp;
        private int _angle;
        /// <summary>
        /// Readonly and created here, so buffs is never null, and reading adds entries to it in
        /// place.
        /// </summary>
        private readonly List<BuffAttribute1> _buffs = new List<BuffAttribute1>();
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Required, so written even when 0.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="npcId", DataFormat=DataFormat.TwosComplement)]
        public long npcId
        {
            get { return this._npcId; }
            set { this._npcId = value; }
        }

        [ProtoMember(2, IsRequired=true, Name="npcModelId", DataFormat=DataFormat.TwosComplement)]
        public int npcModelId
        {
            get { return this._npcModelId; }
            set { this._npcModelId = value; }
        }

        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="npcRes", DataFormat=DataFormat.TwosComplement)]
        public int npcRes
        {
            get { return this._npcRes; }
            set { this._npcRes = value; }
        }

        [DefaultValue(""), ProtoMember(4, IsRequired=false, Name="npcName", DataFormat=DataFormat.Default)]
        public string npcName
        {
            get { return this._npcName; }
            set { this._npcName = value; }
        }

        [DefaultValue(0f), ProtoMember(5, IsRequired=false, Name="x", DataFormat=DataFormat.FixedSize)]
        public float x
        {
            get { return this._x; }
            set { this._x = value; }
        }

        [DefaultValue(0f), ProtoMember(6, IsRequired=false, Name="z", DataFormat=DataFormat.FixedSize)]
        public float z
        {
            get { return this._z; }
            set { this._z = value; }
        }

        [DefaultValue(0), ProtoMember(7, IsRequired=false, Name="npcCamp", DataFormat=DataFormat.TwosComplement)]
        public int npcCamp
        {
            get { return this._npcCamp; }
            set { this._npcCamp = value; }
        }

        [DefaultValue(0), ProtoMember(8, IsRequired=false, Name="angle", DataFormat=DataFormat.TwosComplement)]
        public int angle
        {
            get { return this._angle; }
            set { this._angle = value; }
        }

        [ProtoMember(9, Name="buffs", DataFormat=DataFormat.Default)]
        public List<BuffAttribute1> buffs
        {
            get { return this._buffs; }
        }
    }
}
