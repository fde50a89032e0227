/*
 * Defines protobuf-net message 1324 with one required int, Itemid, at tag 1; the setter raises a
 * flag, so ItemidSpecified reports only values assigned through the property.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1324)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ActiveMarryXinWu_Ask
    {
        private bool ItemidHasVal;
        public int _Itemid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Itemid
        {
            get { return _Itemid; }
            set
            {
                _Itemid = value;
                ItemidHasVal = true;
            }
        }
        /// <summary>
        /// Writing _Itemid directly skips the flag.
        /// </summary>
        public bool ItemidSpecified => this.Itemid.ToString() != null && ItemidHasVal;
    }
}
