/*
 * Defines protobuf-net message 1317 with one required long, NextTime, at tag 1, tracked by an
 * assignment flag.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1317)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_RefreshGuideCollection
    {
        private bool NextTimeHasVal;
        public long _NextTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long NextTime
        {
            get { return _NextTime; }
            set
            {
                _NextTime = value;
                NextTimeHasVal = true;
            }
        }
        /// <summary>
        /// Reports the flag alone, since a long's ToString is never null.
        /// </summary>
        public bool NextTimeSpecified => this.NextTime.ToString() != null && NextTimeHasVal;
    }
}
