/*
 * Defines protobuf-net message 1303, carrying one required long, CharGuid, at tag 1.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1303)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_EndCopySenceMark
    {
        private bool CharGuidHasVal;
        public long _CharGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long CharGuid
        {
            get { return _CharGuid; }
            set
            {
                _CharGuid = value;
                CharGuidHasVal = true;
            }
        }
        /// <summary>
        /// True only after CharGuid is set through its property, because a long's ToString never
        /// returns null.
        /// </summary>
        public bool CharGuidSpecified => this.CharGuid.ToString() != null && CharGuidHasVal;
    }
}
