/*
 * Defines protobuf-net message 1312 with an optional int Type (tag 1), a required int
 * CardRankStatu (tag 4) and four repeated int lists at tags 2, 3, 5 and 6.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Garrevex
{
    [MessageAttribute((UInt16)1312)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_CardGetRward_Ret
    {
        private bool TypeHasVal;
        public int _Type;
        private bool CardRankStatuHasVal;
        public int _CardRankStatu;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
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
        /// <summary>
        /// Tag 4 sits between the list tags; renumbering any member breaks reading by code that
        /// uses the current layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int CardRankStatu
        {
            get { return _CardRankStatu; }
            set
            {
                _CardRankStatu = value;
                CardRankStatuHasVal = true;
            }
        }
        public bool CardRankStatuSpecified => this.CardRankStatu.ToString() != null && CardRankStatuHasVal;
        [global::ProtoBuf.ProtoMember(2)]
        public List<int> CardFlopRewardList = new List<int>();
        [global::ProtoBuf.ProtoMember(3)]
        public List<int> CardJiBanRewardList = new List<int>();
        /// <summary>
        /// Nothing here keeps GetItemCardIdList and GetItemCardNumList the same length; any match
        /// by index rests on the code that fills them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public List<int> GetItemCardIdList = new List<int>();
        [global::ProtoBuf.ProtoMember(6)]
        public List<int> GetItemCardNumList = new List<int>();
    }
}
