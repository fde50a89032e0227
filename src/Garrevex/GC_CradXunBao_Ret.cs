/*
 * Defines protobuf-net message 1310 with a required int Type at tag 1 and two repeated int lists,
 * ItemId and ItemCount, at tags 2 and 3.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Garrevex
{
    [MessageAttribute((UInt16)1310)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_CradXunBao_Ret
    {
        private bool TypeHasVal;
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        public bool TypeSpecified => this.Type.ToString() != null && TypeHasVal;
        [global::ProtoBuf.ProtoMember(2)]
        public List<int> ItemId = new List<int>();
        /// <summary>
        /// This class does not tie its length to ItemId; both lists fill on their own when read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public List<int> ItemCount = new List<int>();
    }
}
