/*
 * Declares the task list reply message and the wrappers it carries. Each TaskInfo couples a
 * TaskModel with a TaskAttribute, and each TaskAttribute holds a list of TaskCondition, so a
 * decoded ResTaskListMessage nests three levels of messages. ResTaskListMessage itself carries
 * routing ids, a count and twelve lists of TaskInfo, each under its own tag. Every list is created
 * with its owning object and exposed without a setter, so protobuf-net fills the existing lists in
 * place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.game.proto
{
    [Serializable, ProtoContract(Name = @"TaskInfo")]
    public partial class TaskInfo : IExtensible
    {
        /// <summary>
        /// Starts null on a new TaskInfo because the field has no initializer. When set, the
        /// TaskModel is encoded as a nested, length-prefixed sub-message under tag 1.
        /// </summary>
        private TaskModel _taskModel;

        [ProtoMember(1, IsRequired = true, Name = @"taskModel", DataFormat = DataFormat.Default)]
        public TaskModel taskModel
        {
            get { return _taskModel; }
            set { _taskModel = value; }
        }
        /// <summary>
        /// TaskAttribute repeats q_chapter and q_taskid under its own tag numbers. Tags are scoped
        /// to each message, so q_taskid is tag 2 here but tag 3 in TaskModel.
        /// </summary>
        private TaskAttribute _taskAttribute;

        [ProtoMember(2, IsRequired = true, Name = @"taskAttribute", DataFormat = DataFormat.Default)]
        public TaskAttribute taskAttribute
        {
            get { return _taskAttribute; }
            set { _taskAttribute = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"ResTaskListMessage")]
    public partial class ResTaskListMessage : IExtensible
    {
        /// <summary>
        /// Initializer and DefaultValue are both Protos_Task.ResTaskList. That value is therefore
        /// never written, and a reader that finds no msgID gets ResTaskList back.
        /// </summary>
        private Protos_Task _msgID = Protos_Task.ResTaskList;

        [DefaultValue(Protos_Task.ResTaskList)]
        [ProtoMember(1, IsRequired = false, Name = @"msgID", DataFormat = DataFormat.TwosComplement)]
        public Protos_Task msgID
        {
            get { return _msgID; }
            set { _msgID = value; }
        }
        /// <summary>
        /// sendFrom and sendTo are longs with a zero default. A zero id is omitted on write and
        /// reads back as zero.
        /// </summary>
        private long _sendFrom = default(long);

        [DefaultValue(default(long))]
        [ProtoMember(2, IsRequired = false, Name = @"sendFrom", DataFormat = DataFormat.TwosComplement)]
        public long sendFrom
        {
            get { return _sendFrom; }
            set { _sendFrom = value; }
        }
        private long _sendTo = default(long);

        [DefaultValue(default(long))]
        [ProtoMember(3, IsRequired = false, Name = @"sendTo", DataFormat = DataFormat.TwosComplement)]
        public long sendTo
        {
            get { return _sendTo; }
            set { _sendTo = value; }
        }
        /// <summary>
        /// Optional int defaulting to zero, so a count of zero is not written.
        /// </summary>
        private int _daylyTaskacceptcount = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"daylyTaskacceptcount", DataFormat = DataFormat.TwosComplement)]
        public int daylyTaskacceptcount
        {
            get { return _daylyTaskacceptcount; }
            set { _daylyTaskacceptcount = value; }
        }
        /// <summary>
        /// Repeated fields are readonly lists created up front. protobuf-net adds decoded items to
        /// the existing list. Merging into an instance that already holds items appends to it
        /// rather than replacing it, and an empty list writes nothing.
        /// </summary>
        private readonly List<TaskInfo> _mainTasks = new List<TaskInfo>();

        [ProtoMember(5, Name = @"mainTasks", DataFormat = DataFormat.Default)]
        public List<TaskInfo> mainTasks
        {
            get { return _mainTasks; }
        }

        private readonly List<TaskInfo> _branchTasks = new List<TaskInfo>();

        [ProtoMember(6, Name = @"branchTasks", DataFormat = DataFormat.Default)]
        public List<TaskInfo> branchTasks
        {
            get { return _branchTasks; }
        }

        private readonly List<TaskInfo> _dailyTasks = new List<TaskInfo>();

        [ProtoMember(7, Name = @"dailyTasks", DataFormat = DataFormat.Default)]
        public List<TaskInfo> dailyTasks
        {
            get { return _dailyTasks; }
        }

        private readonly List<TaskInfo> _guildTasks = new List<TaskInfo>();

        [ProtoMember(8, Name = @"guildTasks", DataFormat = DataFormat.Default)]
        public List<TaskInfo> guildTasks
        {
            get { return _guildTasks; }
        }

        /// <summary>
        /// The same TaskInfo type appears under twelve separate tags, from 5 to 16. A reader keeps
        /// the lists apart only by tag, so moving an item between lists changes its tag on the
        /// wire.
        /// </summary>
        private readonly List<TaskInfo> _mainTasksCanRecv = new List<TaskInfo>();

        [ProtoMember(9, Name = @"mainTasksCanRecv", DataFormat = DataFormat.Default)]
        public List<TaskInfo> mainTasksCanRecv
        {
            get { return _mainTasksCanRecv; }
        }

        private readonly List<TaskInfo> _branchTasksCanRecv = new List<TaskInfo>();

        [ProtoMember(10, Name = @"branchTasksCanRecv", DataFormat = DataFormat.Default)]
        public List<TaskInfo> branchTasksCanRecv
        {
            get { return _branchTasksCanRecv; }
        }

        private readonly List<TaskInfo> _dailyTasksCanRecv = new List<TaskInfo>();

        [ProtoMember(11, Name = @"dailyTasksCanRecv", DataFormat = DataFormat.Default)]
        public List<TaskInfo> dailyTasksCanRecv
        {
            get { return _dailyTasksCanRecv; }
        }

        private readonly List<TaskInfo> _guildTasksCanRecv = new List<TaskInfo>();

        [ProtoMember(12, Name = @"guildTasksCanRecv", DataFormat = DataFormat.Default)]
        public List<TaskInfo> guildTasksCanRecv
        {
            get { return _guildTasksCanRecv; }
        }

        private readonly List<TaskInfo> _reputationTasks = new List<TaskInfo>();

        [ProtoMember(13, Name = @"reputationTasks", DataFormat = DataFormat.Default)]
        public List<TaskInfo> reputationTasks
        {
            get { return _reputationTasks; }
        }

        private readonly List<TaskInfo> _reputationTasksCanRecv = new List<TaskInfo>();

        [ProtoMember(14, Name = @"reputationTasksCanRecv", DataFormat = DataFormat.Default)]
        public List<TaskInfo> reputationTasksCanRecv
        {
            get { return _reputationTasksCanRecv; }
        }

        private readonly List<TaskInfo> _otherTasks = new List<TaskInfo>();

        [ProtoMember(15, Name = @"otherTasks", DataFormat = DataFormat.Default)]
        public List<TaskInfo> otherTasks
        {
            get { return _otherTasks; }
        }

        private readonly List<TaskInfo> _otherTasksCanRecv = new List<TaskInfo>();

        [ProtoMember(16, Name = @"otherTasksCanRecv", DataFormat = DataFormat.Default)]
        public List<TaskInfo> otherTasksCanRecv
        {
            get { return _otherTasksCanRecv; }
        }
        /// <summary>
        /// Unknown-field store for this message, created on demand in the same way as in the other
        /// contracts.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"TaskAttribute")]
    public partial class TaskAttribute : IExtensible
    {
        private int _q_chapter;

        [ProtoMember(1, IsRequired = true, Name = @"q_chapter", DataFormat = DataFormat.TwosComplement)]
        public int q_chapter
        {
            get { return _q_chapter; }
            set { _q_chapter = value; }
        }
        private int _q_taskid;

        [ProtoMember(2, IsRequired = true, Name = @"q_taskid", DataFormat = DataFormat.TwosComplement)]
        public int q_taskid
        {
            get { return _q_taskid; }
            set { _q_taskid = value; }
        }
        /// <summary>
        /// Required int rather than bool, so zero is always written and any other value is carried
        /// as given.
        /// </summary>
        private int _isFinshAction;

        [ProtoMember(3, IsRequired = true, Name = @"isFinshAction", DataFormat = DataFormat.TwosComplement)]
        public int isFinshAction
        {
            get { return _isFinshAction; }
            set { _isFinshAction = value; }
        }
        /// <summary>
        /// Repeated TaskCondition list with no setter. Items are appended during decoding, and an
        /// empty list adds no bytes to the TaskAttribute.
        /// </summary>
        private readonly List<TaskCondition> _permise = new List<TaskCondition>();

        [ProtoMember(4, Name = @"permise", DataFormat = DataFormat.Default)]
        public List<TaskCondition> permise
        {
            get { return _permise; }
        }
        /// <summary>
        /// Per-instance store for fields this class does not declare, kept for round-tripping.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
