/*
 * Defines a protobuf-net message describing one applicant: a required 64-bit playerId plus
 * optional level, fight, name and job values. Optional members carry a DefaultValue equal to their
 * initializer, so a value left at its default is not written and an absent field reads back as
 * that default.
 */
using System;
using ProtoBuf;

namespace com.game.proto
{
    #region GuildApplicantData
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildApplicantData")]
    public partial class GuildApplicantData : global::ProtoBuf.IExtensible
    {
        public GuildApplicantData() { }
        
        private long _playerId;
        /// <summary>
        /// Tag 1 is required, so playerId is written even when it is 0; tag numbers, not property
        /// names, identify fields on the wire, so they must stay unchanged for both peers to agree.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        private int _level = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _fight = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"fight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fight
        {
            get { return _fight; }
            set { _fight = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null, matching its DefaultValue, so an unset name
        /// is skipped on write and reads back as "".
        /// </summary>
        private string _name = "";
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _job = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int job
        {
            get { return _job; }
            set { _job = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, so they survive a read-then-write
        /// round trip; the store is created only when asked with createIfMissing.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
#endregion
}
