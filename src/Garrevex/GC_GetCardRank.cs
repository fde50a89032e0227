/*
 * Defines protobuf-net message 1314, holding an optional WELTATROKaiFuPaiHangRankData object,
 * Rank, at tag 1.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1314)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GetCardRank
    {
        private bool RankHasVal;
        public WELTATROKaiFuPaiHangRankData _Rank;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public WELTATROKaiFuPaiHangRankData Rank
        {
            get { return _Rank; }
            set
            {
                _Rank = value;
                RankHasVal = true;
            }
        }
        /// <summary>
        /// Rank is written only when it is assigned and non-null, so a null assignment still leaves
        /// it out.
        /// </summary>
        public bool RankSpecified => this.Rank != null && RankHasVal;
    }
}
