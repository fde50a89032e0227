/*
 * Defines protobuf-net message 1300 with one optional int, tabId, at tag 1.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1300)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_SevenStartLevelUP
    {
        private bool tabIdHasVal;
        public int _tabId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int tabId
        {
            get { return _tabId; }
            set
            {
                _tabId = value;
                tabIdHasVal = true;
            }
        }
        /// <summary>
        /// In effect returns tabIdHasVal, because the ToString test on an int always passes.
        /// </summary>
        public bool tabIdSpecified => tabId.ToString() != null && tabIdHasVal;
    }
}
