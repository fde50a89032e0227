/*
 * Defines protobuf-net message 1322, pairing a required int Itemid (tag 1) with an optional bool
 * IsQuick (tag 2); each setter raises its own assignment flag.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1322)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_MarryXinWuLevelUp_Ask
    {
        private bool ItemidHasVal;
        public int _Itemid;
        private bool IsQuickHasVal;
        public bool _IsQuick;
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
        public bool ItemidSpecified => this.Itemid.ToString() != null && ItemidHasVal;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public bool IsQuick
        {
            get { return _IsQuick; }
            set
            {
                _IsQuick = value;
                IsQuickHasVal = true;
            }
        }
        /// <summary>
        /// Assigning false still raises the flag, so an explicit false is written, while an IsQuick
        /// that was never set is left out.
        /// </summary>
        public bool IsQuickSpecified => this.IsQuick.ToString() != null && IsQuickHasVal;
    }
}
