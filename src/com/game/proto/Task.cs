/*
 * Defines two protobuf-net message contracts, TaskModel and TaskCondition, as property bags with
 * no logic of their own. Each public property wraps a private field and carries a ProtoMember tag,
 * and the serializer reads and writes through those properties by tag number. The tags, not the
 * property names or their order in the file, fix the wire format. Required members are written on
 * every message. Optional members pair a field initializer with an equal DefaultValue, so a value
 * equal to the default is skipped on write and an absent field reads back as that same default.
 * Fields whose tags neither class declares are kept in a per-instance extension object so they
 * survive a decode and re-encode.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.game.proto
{
    [Serializable, ProtoContract(Name = @"TaskModel")]
    public partial class TaskModel : IExtensible
    {
        /// <summary>
        /// TaskModel starts with seven required int members, tags 1 to 7, and tag 26 is also
        /// required; every other member is optional. The required fields have no initializer, so a
        /// new instance holds zero in each until it is assigned or decoded.
        /// </summary>
        private int _q_chapter;

        /// <summary>
        /// IsRequired = true makes protobuf-net write this field even when it is zero.
        /// TwosComplement stores the int as a plain varint: 5 takes one byte after the tag, while a
        /// negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"q_chapter", DataFormat = DataFormat.TwosComplement)]
        public int q_chapter
        {
            // Accessors do no checking, so zero, negative or out-of-range ints are stored and sent
            // exactly as given.
            get { return _q_chapter; }
            set { _q_chapter = value; }
        }
        private int _q_chapter_name;

        /// <summary>
        /// The Name argument matters only for schema generation and text output. The binary
        /// encoding identifies this field by tag 2 alone, so renaming the property does not change
        /// what goes on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"q_chapter_name", DataFormat = DataFormat.TwosComplement)]
        public int q_chapter_name
        {
            get { return _q_chapter_name; }
            set { _q_chapter_name = value; }
        }
        private int _q_taskid;

        [ProtoMember(3, IsRequired = true, Name = @"q_taskid", DataFormat = DataFormat.TwosComplement)]
        public int q_taskid
        {
            get { return _q_taskid; }
            set { _q_taskid = value; }
        }
        private int _q_name;

        [ProtoMember(4, IsRequired = true, Name = @"q_name", DataFormat = DataFormat.TwosComplement)]
        public int q_name
        {
            get { return _q_name; }
            set { _q_name = value; }
        }
        private int _q_finsh_type;

        [ProtoMember(5, IsRequired = true, Name = @"q_finsh_type", DataFormat = DataFormat.TwosComplement)]
        public int q_finsh_type
        {
            get { return _q_finsh_type; }
            set { _q_finsh_type = value; }
        }
        private int _q_task_type;

        [ProtoMember(6, IsRequired = true, Name = @"q_task_type", DataFormat = DataFormat.TwosComplement)]
        public int q_task_type
        {
            get { return _q_task_type; }
            set { _q_task_type = value; }
        }
        private int _q_task_desc;

        [ProtoMember(7, IsRequired = true, Name = @"q_task_desc", DataFormat = DataFormat.TwosComplement)]
        public int q_task_desc
        {
            get { return _q_task_desc; }
            set { _q_task_desc = value; }
        }
        /// <summary>
        /// From here on, most members are optional. The field initializer and DefaultValue must
        /// stay equal: protobuf-net omits the field when the value equals DefaultValue, and a
        /// reader that finds it absent keeps the initializer. If the two differed, an omitted value
        /// would read back as something other than what was sent.
        /// </summary>
        private int _q_start_chat = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(8, IsRequired = false, Name = @"q_start_chat", DataFormat = DataFormat.TwosComplement)]
        public int q_start_chat
        {
            get { return _q_start_chat; }
            set { _q_start_chat = value; }
        }
        private int _q_task_desc2 = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(9, IsRequired = false, Name = @"q_task_desc2", DataFormat = DataFormat.TwosComplement)]
        public int q_task_desc2
        {
            get { return _q_task_desc2; }
            set { _q_task_desc2 = value; }
        }
        /// <summary>
        /// Because zero is both the default and a value that is never written, a receiver cannot
        /// tell an explicit zero from a field that was never sent; code that needs that distinction
        /// cannot get it from this member.
        /// </summary>
        private int _q_beginnpc = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(10, IsRequired = false, Name = @"q_beginnpc", DataFormat = DataFormat.TwosComplement)]
        public int q_beginnpc
        {
            get { return _q_beginnpc; }
            set { _q_beginnpc = value; }
        }
        private int _q_endnpc = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(11, IsRequired = false, Name = @"q_endnpc", DataFormat = DataFormat.TwosComplement)]
        public int q_endnpc
        {
            get { return _q_endnpc; }
            set { _q_endnpc = value; }
        }
        /// <summary>
        /// String members start as string.Empty to match DefaultValue(""), so a new or decoded
        /// instance holds a non-null string here unless a caller assigns null. An empty string is
        /// not written. DataFormat.Default stores a string as a length-prefixed UTF-8 run.
        /// </summary>
        private string _q_end_need_goods = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(12, IsRequired = false, Name = @"q_end_need_goods", DataFormat = DataFormat.Default)]
        public string q_end_need_goods
        {
            get { return _q_end_need_goods; }
            set { _q_end_need_goods = value; }
        }
        /// <summary>
        /// Like the other string members, this one is opaque to the serializer. Whatever structure
        /// its contents have is not checked here, and any text is written as given.
        /// </summary>
        private string _q_end_need_killmonster = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(13, IsRequired = false, Name = @"q_end_need_killmonster", DataFormat = DataFormat.Default)]
        public string q_end_need_killmonster
        {
            get { return _q_end_need_killmonster; }
            set { _q_end_need_killmonster = value; }
        }
        private string _q_end_need_gather = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(14, IsRequired = false, Name = @"q_end_need_gather", DataFormat = DataFormat.Default)]
        public string q_end_need_gather
        {
            get { return _q_end_need_gather; }
            set { _q_end_need_gather = value; }
        }
        private string _q_end_need_achieve = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(15, IsRequired = false, Name = @"q_end_need_achieve", DataFormat = DataFormat.Default)]
        public string q_end_need_achieve
        {
            get { return _q_end_need_achieve; }
            set { _q_end_need_achieve = value; }
        }
        private string _q_end_resume_goods = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(16, IsRequired = false, Name = @"q_end_resume_goods", DataFormat = DataFormat.Default)]
        public string q_end_resume_goods
        {
            get { return _q_end_resume_goods; }
            set { _q_end_resume_goods = value; }
        }
        private string _q_end_need_usegoods = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(17, IsRequired = false, Name = @"q_end_need_usegoods", DataFormat = DataFormat.Default)]
        public string q_end_need_usegoods
        {
            get { return _q_end_need_usegoods; }
            set { _q_end_need_usegoods = value; }
        }
        private string _q_end_need_strengthen = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(18, IsRequired = false, Name = @"q_end_need_strengthen", DataFormat = DataFormat.Default)]
        public string q_end_need_strengthen
        {
            get { return _q_end_need_strengthen; }
            set { _q_end_need_strengthen = value; }
        }
        private string _q_end_need_refine = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(19, IsRequired = false, Name = @"q_end_need_refine", DataFormat = DataFormat.Default)]
        public string q_end_need_refine
        {
            get { return _q_end_need_refine; }
            set { _q_end_need_refine = value; }
        }
        private string _q_end_need_punchhole = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(20, IsRequired = false, Name = @"q_end_need_punchhole", DataFormat = DataFormat.Default)]
        public string q_end_need_punchhole
        {
            get { return _q_end_need_punchhole; }
            set { _q_end_need_punchhole = value; }
        }
        private string _q_end_need_compound = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(21, IsRequired = false, Name = @"q_end_need_compound", DataFormat = DataFormat.Default)]
        public string q_end_need_compound
        {
            get { return _q_end_need_compound; }
            set { _q_end_need_compound = value; }
        }
        private string _q_end_need_stone = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(22, IsRequired = false, Name = @"q_end_need_stone", DataFormat = DataFormat.Default)]
        public string q_end_need_stone
        {
            get { return _q_end_need_stone; }
            set { _q_end_need_stone = value; }
        }
        private string _q_end_need_fintasks = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(23, IsRequired = false, Name = @"q_end_need_fintasks", DataFormat = DataFormat.Default)]
        public string q_end_need_fintasks
        {
            get { return _q_end_need_fintasks; }
            set { _q_end_need_fintasks = value; }
        }
        private string _q_end_need_entermap = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(24, IsRequired = false, Name = @"q_end_need_entermap", DataFormat = DataFormat.Default)]
        public string q_end_need_entermap
        {
            get { return _q_end_need_entermap; }
            set { _q_end_need_entermap = value; }
        }
        /// <summary>
        /// Optional string like its neighbours: an empty value produces no bytes, and a non-empty
        /// one is written in full on each serialization.
        /// </summary>
        private string _q_next_tasks = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(25, IsRequired = false, Name = @"q_next_tasks", DataFormat = DataFormat.Default)]
        public string q_next_tasks
        {
            get { return _q_next_tasks; }
            set { _q_next_tasks = value; }
        }
        /// <summary>
        /// Tag 26 is required even though the members around it are optional, so it is written on
        /// every message, including when it is zero. It has no DefaultValue because a required
        /// member is never skipped on write.
        /// </summary>
        private int _q_accept_needmingrade;

        [ProtoMember(26, IsRequired = true, Name = @"q_accept_needmingrade", DataFormat = DataFormat.TwosComplement)]
        public int q_accept_needmingrade
        {
            get { return _q_accept_needmingrade; }
            set { _q_accept_needmingrade = value; }
        }
        private string _q_rewards_achieve = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(27, IsRequired = false, Name = @"q_rewards_achieve", DataFormat = DataFormat.Default)]
        public string q_rewards_achieve
        {
            get { return _q_rewards_achieve; }
            set { _q_rewards_achieve = value; }
        }
        private string _q_rewards_goods = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(28, IsRequired = false, Name = @"q_rewards_goods", DataFormat = DataFormat.Default)]
        public string q_rewards_goods
        {
            get { return _q_rewards_goods; }
            set { _q_rewards_goods = value; }
        }
        private int _q_taskfinlishboss = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(29, IsRequired = false, Name = @"q_taskfinlishboss", DataFormat = DataFormat.TwosComplement)]
        public int q_taskfinlishboss
        {
            get { return _q_taskfinlishboss; }
            set { _q_taskfinlishboss = value; }
        }
        private int _q_ispromp = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(30, IsRequired = false, Name = @"q_ispromp", DataFormat = DataFormat.TwosComplement)]
        public int q_ispromp
        {
            get { return _q_ispromp; }
            set { _q_ispromp = value; }
        }
        private int _q_end_need_horselevel = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(31, IsRequired = false, Name = @"q_end_need_horselevel", DataFormat = DataFormat.TwosComplement)]
        public int q_end_need_horselevel
        {
            get { return _q_end_need_horselevel; }
            set { _q_end_need_horselevel = value; }
        }
        private string _q_end_need_level = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(32, IsRequired = false, Name = @"q_end_need_level", DataFormat = DataFormat.Default)]
        public string q_end_need_level
        {
            get { return _q_end_need_level; }
            set { _q_end_need_level = value; }
        }
        /// <summary>
        /// Tags jump from 32 to 34 here. protobuf-net needs tags to be unique, not contiguous, and
        /// readers match fields only by number, so renumbering any member would stop existing data
        /// from mapping onto it.
        /// </summary>
        private int _q_rewards_pet = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(34, IsRequired = false, Name = @"q_rewards_pet", DataFormat = DataFormat.TwosComplement)]
        public int q_rewards_pet
        {
            get { return _q_rewards_pet; }
            set { _q_rewards_pet = value; }
        }
        private int _q_task_brush_monid = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(35, IsRequired = false, Name = @"q_task_brush_monid", DataFormat = DataFormat.TwosComplement)]
        public int q_task_brush_monid
        {
            get { return _q_task_brush_monid; }
            set { _q_task_brush_monid = value; }
        }
        private int _q_brush_mon_map = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(36, IsRequired = false, Name = @"q_brush_mon_map", DataFormat = DataFormat.TwosComplement)]
        public int q_brush_mon_map
        {
            get { return _q_brush_mon_map; }
            set { _q_brush_mon_map = value; }
        }
        private string _q_brush_mon_xy = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(37, IsRequired = false, Name = @"q_brush_mon_xy", DataFormat = DataFormat.Default)]
        public string q_brush_mon_xy
        {
            get { return _q_brush_mon_xy; }
            set { _q_brush_mon_xy = value; }
        }
        private int _q_end_needaction = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(38, IsRequired = false, Name = @"q_end_needaction", DataFormat = DataFormat.TwosComplement)]
        public int q_end_needaction
        {
            get { return _q_end_needaction; }
            set { _q_end_needaction = value; }
        }
        private int _q_zone_id = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(39, IsRequired = false, Name = @"q_zone_id", DataFormat = DataFormat.TwosComplement)]
        public int q_zone_id
        {
            get { return _q_zone_id; }
            set { _q_zone_id = value; }
        }
        /// <summary>
        /// Bools use the default varint encoding, one byte for true. With DefaultValue(false),
        /// false is never written and an absent field reads as false.
        /// </summary>
        private bool _q_auto_team = default(bool);

        [DefaultValue(false)]
        [ProtoMember(40, IsRequired = false, Name = @"q_auto_team", DataFormat = DataFormat.Default)]
        public bool q_auto_team
        {
            get { return _q_auto_team; }
            set { _q_auto_team = value; }
        }
        private bool _q_yesorno = default(bool);

        [DefaultValue(false)]
        [ProtoMember(41, IsRequired = false, Name = @"q_yesorno", DataFormat = DataFormat.Default)]
        public bool q_yesorno
        {
            get { return _q_yesorno; }
            set { _q_yesorno = value; }
        }
        private int _q_difficulty = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(42, IsRequired = false, Name = @"q_difficulty", DataFormat = DataFormat.TwosComplement)]
        public int q_difficulty
        {
            get { return _q_difficulty; }
            set { _q_difficulty = value; }
        }
        private int _q_quality = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(43, IsRequired = false, Name = @"q_quality", DataFormat = DataFormat.TwosComplement)]
        public int q_quality
        {
            get { return _q_quality; }
            set { _q_quality = value; }
        }
        /// <summary>
        /// DataFormat.FixedSize writes the float as exactly four bytes whatever its value. A value
        /// equal to the zero default is omitted like the other optional members.
        /// </summary>
        private float _q_multiple = default(float);

        [DefaultValue(default(float))]
        [ProtoMember(44, IsRequired = false, Name = @"q_multiple", DataFormat = DataFormat.FixedSize)]
        public float q_multiple
        {
            get { return _q_multiple; }
            set { _q_multiple = value; }
        }
        /// <summary>
        /// Optional string; empty means nothing is written, matching the string.Empty initializer.
        /// </summary>
        private string _q_coststring = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(45, IsRequired = false, Name = @"q_coststring", DataFormat = DataFormat.Default)]
        public string q_coststring
        {
            get { return _q_coststring; }
            set { _q_coststring = value; }
        }
        private int _q_needvip = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(46, IsRequired = false, Name = @"q_needvip", DataFormat = DataFormat.TwosComplement)]
        public int q_needvip
        {
            get { return _q_needvip; }
            set { _q_needvip = value; }
        }
        /// <summary>
        /// Optional int defaulting to zero; a zero is neither written nor distinguishable from
        /// absence after decoding.
        /// </summary>
        private int _q_accept_needmaxgrade = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(47, IsRequired = false, Name = @"q_accept_needmaxgrade", DataFormat = DataFormat.TwosComplement)]
        public int q_accept_needmaxgrade
        {
            get { return _q_accept_needmaxgrade; }
            set { _q_accept_needmaxgrade = value; }
        }
        private string _q_mutex_tasks = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(48, IsRequired = false, Name = @"q_mutex_tasks", DataFormat = DataFormat.Default)]
        public string q_mutex_tasks
        {
            get { return _q_mutex_tasks; }
            set { _q_mutex_tasks = value; }
        }
        private string _q_need_tasksending = string.Empty;

        [DefaultValue(@"")]
        [ProtoMember(49, IsRequired = false, Name = @"q_need_tasksending", DataFormat = DataFormat.Default)]
        public string q_need_tasksending
        {
            get { return _q_need_tasksending; }
            set { _q_need_tasksending = value; }
        }
        /// <summary>
        /// The group members at tags 50 to 52 follow the same optional int pattern: zero default,
        /// zero omitted on write.
        /// </summary>
        private int _q_group_id = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(50, IsRequired = false, Name = @"q_group_id", DataFormat = DataFormat.TwosComplement)]
        public int q_group_id
        {
            get { return _q_group_id; }
            set { _q_group_id = value; }
        }
        private int _q_group_name = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(51, IsRequired = false, Name = @"q_group_name", DataFormat = DataFormat.TwosComplement)]
        public int q_group_name
        {
            get { return _q_group_name; }
            set { _q_group_name = value; }
        }
        private int _q_group_content = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(52, IsRequired = false, Name = @"q_group_content", DataFormat = DataFormat.TwosComplement)]
        public int q_group_content
        {
            get { return _q_group_content; }
            set { _q_group_content = value; }
        }
        /// <summary>
        /// Last declared member. Any field with a tag above 53, or with tag 33, that arrives on the
        /// wire is not bound to a property and goes to the extension object instead.
        /// </summary>
        private int _q_top_up = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(53, IsRequired = false, Name = @"q_top_up", DataFormat = DataFormat.TwosComplement)]
        public int q_top_up
        {
            get { return _q_top_up; }
            set { _q_top_up = value; }
        }
        /// <summary>
        /// Holds fields read from the stream whose tags this class does not declare, so they can be
        /// written back out unchanged. It stays null until protobuf-net or a caller requests it
        /// with createIfMissing set.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation keeps this off the public surface of TaskModel.
        /// Extensible.GetExtensionObject assigns the store through the ref argument only when
        /// createIfMissing is true, and otherwise may return null.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"TaskCondition")]
    public partial class TaskCondition : IExtensible
    {
        /// <summary>
        /// TaskCondition pairs two required ints with one optional flag. model and num are written
        /// on every message, including zeros, while finished is written only when it is true.
        /// </summary>
        private int _model;

        [ProtoMember(1, IsRequired = true, Name = @"model", DataFormat = DataFormat.TwosComplement)]
        public int model
        {
            get { return _model; }
            set { _model = value; }
        }
        /// <summary>
        /// Required int like model, stored as a plain varint. A negative count would cost ten bytes
        /// on the wire.
        /// </summary>
        private int _num;

        [ProtoMember(2, IsRequired = true, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        /// <summary>
        /// Defaults to false on both the initializer and DefaultValue, so an absent field and an
        /// explicit false decode the same way.
        /// </summary>
        private bool _finished = default(bool);

        [DefaultValue(false)]
        [ProtoMember(3, IsRequired = false, Name = @"finished", DataFormat = DataFormat.Default)]
        public bool finished
        {
            get { return _finished; }
            set { _finished = value; }
        }
        /// <summary>
        /// Unknown-field store for TaskCondition, separate from TaskModel's. Each instance keeps
        /// its own, so unknown data stays attached to the condition it arrived with.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
