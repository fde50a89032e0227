/*
 * Carries two required ints, SeasonId under tag 1 and Rank under tag 2. Each is written even when
 * 0 and has a flag that its setter raises and its Specified property returns.
 */
using ProtoBuf;

namespace Garrevex
{
    [MessageAttribute(2029)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROShenDianRankData
    {
        private bool SeasonIdHasVal;
        public int _SeasonId;
        private bool RankHasVal;
        public int _Rank;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int SeasonId
        {
            get { return _SeasonId; }
            set
            {
                _SeasonId = value;
                SeasonIdHasVal = true;
            }
        }
        public bool SeasonIdSpecified { get { var dummy = SeasonId; return SeasonIdHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Rank
        {
            get { return _Rank; }
            set
            {
                _Rank = value;
                RankHasVal = true;
            }
        }
        /// <summary>
        /// True after any assignment, including Rank = 0; a new instance reports false.
        /// </summary>
        public bool RankSpecified { get { var dummy = Rank; return RankHasVal; } }

    }
}
