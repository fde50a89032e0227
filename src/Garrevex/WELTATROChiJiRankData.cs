/*
 * A protobuf-net message, tagged Message(2018), pairing a long player GUID on tag 1 with an int
 * rank on tag 2. Each setter raises its HasVal flag, so PlayerGuidSpecified and RankSpecified can
 * tell a value set to 0 from one never set.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    [Message(2018)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROChiJiRankData
    {
        /// <summary>
        /// PlayerGuid is a long, so a full 64-bit id fits without truncation.
        /// </summary>
        private bool PlayerGuidHasVal;
        public long _PlayerGuid;
        /// <summary>
        /// 玩家GUID
        /// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long PlayerGuid
        {
            get { return _PlayerGuid; }
            set { _PlayerGuid = value; PlayerGuidHasVal = true; }
        }
        public bool PlayerGuidSpecified { get { var val = PlayerGuid; return PlayerGuidHasVal; } }
        private bool RankHasVal;
        public int _Rank;
        /// <summary>
        /// 排名
        /// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; RankHasVal = true; }
        }
        public bool RankSpecified { get { var val = Rank; return RankHasVal; } }

    }
}
