/*
 * Defines protobuf-net message 1326, carrying a single required int, type, at tag 1.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1326)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_AskForMarryGift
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
        /// False on a fresh instance; becomes true once type is assigned, even with 0.
        /// </summary>
        public bool typeSpecified => this.type.ToString() != null && typeHasVal;
    }
}
