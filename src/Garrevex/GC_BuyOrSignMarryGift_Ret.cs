/*
 * Defines protobuf-net message 1328, returning an optional WELTATROMarryGiftInfo object at tag 1
 * and a required int type at tag 2.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1328)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_BuyOrSignMarryGift_Ret
    {
        private bool MarryGiftInfoHasVal;
        public WELTATROMarryGiftInfo _MarryGiftInfo;
        private bool typeHasVal;
        public int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public WELTATROMarryGiftInfo MarryGiftInfo
        {
            get { return _MarryGiftInfo; }
            set
            {
                _MarryGiftInfo = value;
                MarryGiftInfoHasVal = true;
            }
        }
        /// <summary>
        /// The object member counts only when it is assigned and not null, unlike type, whose check
        /// rests on its flag alone; a null assignment therefore keeps MarryGiftInfo out of the
        /// output.
        /// </summary>
        public bool MarryGiftInfoSpecified => this.MarryGiftInfo != null && MarryGiftInfoHasVal;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int type
        {
            get { return _type; }
            set
            {
                _type = value;
                typeHasVal = true;
            }
        }
        public bool typeSpecified => this.type.ToString() != null && typeHasVal;
    }
}
