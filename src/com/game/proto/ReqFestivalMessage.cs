/*
 * Protobuf-net contract for a festival request that names one row by q_id; msgID at tag 1 is a
 * Protos_Login value, and sender and receiver are optional at tags 2 and 3.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Festival exchange request for one festival row.
    /// </summary>
    [Serializable, ProtoContract(Name="ReqFestivalMessage")]
    public class ReqFestivalMessage : IExtensible
    {
        private long _sendFrom;
        private long _sendTo;
        private int _q_id;
        private IExtension extensionObject;
        /// <summary>
        /// Set by the initializer, so a new instance already names its request before any property
        /// is touched.
        /// </summary>
        private Protos_Login _msgID = Protos_Login.ReqFestival;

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

        /// <summary>
        /// As with sendFrom, a 0 is not written; any other value, say 7, costs two bytes: key 0x18
        /// (tag 3, wire type 0) and 0x07.
        /// </summary>
        [DefaultValue(0L), ProtoMember(3, IsRequired=false, Name="sendTo", DataFormat=DataFormat.TwosComplement)]
        public long sendTo
        {
            get { return this._sendTo; }
            set { this._sendTo = value; }
        }

        /// <summary>Equals its DefaultValue, so it is not written unless changed.</summary>
        [DefaultValue(Protos_Login.ReqFestival), ProtoMember(1, IsRequired=false, Name="msgID", DataFormat=DataFormat.TwosComplement)]
        public Protos_Login msgID
        {
            get { return this._msgID; }
            set { this._msgID = value; }
        }

        /// <summary>
        /// Required, so even a q_id of 0 goes out as key 0x20 followed by byte 0x00.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="q_id", DataFormat=DataFormat.TwosComplement)]
        public int q_id
        {
            get { return this._q_id; }
            set { this._q_id = value; }
        }
    }
}
