/*
 * Defines protobuf-net message 1327, holding one required int, type, at tag 1.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1327)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_BuyOrSignMarryGift_Ask
    {
        private bool typeHasVal;
        public int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int type
        {
            get { return _type; }
            set
            {
                _type = value;
                typeHasVal = true;
            }
        }
        /// <summary>
        /// True only after type has been assigned through its setter, even when the value assigned
        /// is 0.
        /// </summary>
        public bool typeSpecified => this.type.ToString() != null && typeHasVal;
    }
}
