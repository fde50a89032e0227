/*
 * Defines protobuf-net message 1315 with a single required int, CollectType, at tag 1.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1315)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_GuideCollection
    {
        private bool CollectTypeHasVal;
        public int _CollectType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int CollectType
        {
            get { return _CollectType; }
            set
            {
                _CollectType = value;
                CollectTypeHasVal = true;
            }
        }
        /// <summary>
        /// An int's ToString is never null, so only CollectTypeHasVal decides this result.
        /// </summary>
        public bool CollectTypeSpecified => this.CollectType.ToString() != null && CollectTypeHasVal;
    }
}
