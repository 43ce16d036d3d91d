/*
 * Protobuf-net contract for one nested reward entry holding two required ints: goodsModelId at tag
 * 1 and goodsNum at tag 2.
 */
namespace com.game.proto
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// One reward line of a sweep: goods id and count.
    /// </summary>
    [Serializable, ProtoContract(Name="RewardGoods")]
    public class RewardGoods : IExtensible
    {
        /// <summary>
        /// It has no msgID, sendFrom or sendTo, so its bytes do not name a message type on their
        /// own.
        /// </summary>
        private int _goodsModelId;
        private int _goodsNum;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=true, Name="goodsModelId", DataFormat=DataFormat.TwosComplement)]
        public int goodsModelId
        {
            get { return this._goodsModelId; }
            set { this._goodsModelId = value; }
        }

        /// <summary>
        /// Both fields are required, so a count of 0 still costs two bytes: key 0x10 and 0x00.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="goodsNum", DataFormat=DataFormat.TwosComplement)]
        public int goodsNum
        {
            get { return this._goodsNum; }
            set { this._goodsNum = value; }
        }
    }
}
