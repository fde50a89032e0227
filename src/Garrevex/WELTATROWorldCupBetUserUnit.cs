/*
 * Holds one match id and three int point amounts, for team 1, team 2 and a draw, under tags 1 to
 * 4; WELTATROWorldCupUserData carries one of these as CurMatch. Each field has a private flag that
 * its property setter raises and its Specified getter returns.
 */
using ProtoBuf;

namespace Garrevex
{
    // 世界杯押注對戰信息(1989)
    [Message(1989)]
    [ProtoContract]
    public class WELTATROWorldCupBetUserUnit
    {
        private bool MatchIdHasVal = false;
        /// <summary>
        /// Public backing field; direct writes leave MatchIdSpecified false.
        /// </summary>
        public int _MatchId = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int MatchId
        {
            get{ return _MatchId;}
            set { _MatchId = value;MatchIdHasVal = true; }
        }
        public bool MatchIdSpecified
        {
            get { int _v = MatchId; return MatchIdHasVal; }

        }
        private bool Team1WinWorldCupPointHasVal = false;
        /// <summary>
        /// Example: after Team1WinWorldCupPoint = 0 on a new instance, the value stays 0 but
        /// Team1WinWorldCupPointSpecified becomes true, while Team2WinWorldCupPointSpecified
        /// remains false.
        /// </summary>
        public int _Team1WinWorldCupPoint = default(int);
        [ProtoMember(2, IsRequired = true)]
        public int Team1WinWorldCupPoint
        {
            get{ return _Team1WinWorldCupPoint;}
            set { _Team1WinWorldCupPoint = value;Team1WinWorldCupPointHasVal = true; }
        }
        public bool Team1WinWorldCupPointSpecified
        {
            get { int _v = Team1WinWorldCupPoint; return Team1WinWorldCupPointHasVal; }

        }
        private bool Team2WinWorldCupPointHasVal = false;
        public int _Team2WinWorldCupPoint = default(int);
        [ProtoMember(3, IsRequired = true)]
        public int Team2WinWorldCupPoint
        {
            get{ return _Team2WinWorldCupPoint;}
            set { _Team2WinWorldCupPoint = value;Team2WinWorldCupPointHasVal = true; }
        }
        public bool Team2WinWorldCupPointSpecified
        {
            get { int _v = Team2WinWorldCupPoint; return Team2WinWorldCupPointHasVal; }

        }
        private bool DrawWinWorldCupPointHasVal = false;
        /// <summary>
        /// The three amounts are separate ints with no shared total enforced here, and nothing
        /// stops any of them from being set or left unset.
        /// </summary>
        public int _DrawWinWorldCupPoint = default(int);
        [ProtoMember(4, IsRequired = true)]
        public int DrawWinWorldCupPoint
        {
            get{ return _DrawWinWorldCupPoint;}
            set { _DrawWinWorldCupPoint = value;DrawWinWorldCupPointHasVal = true; }
        }
        public bool DrawWinWorldCupPointSpecified
        {
            get { int _v = DrawWinWorldCupPoint; return DrawWinWorldCupPointHasVal; }

        }
    }
}
