/*
 * Collects int point totals, a nested WELTATROWorldCupBetUserUnit, a repeated list of
 * WELTATROWorldCupShopUnit and a check time into one message. The scalars use the flag-and-setter
 * pattern, and CurMatchSpecified also requires CurMatch to be non-null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    // 世界杯用戶數據(1988)
    [Message(1988)]
    [ProtoContract]
    public class WELTATROWorldCupUserData
    {
        private bool WorldCupPointHasVal = false;
        public int _WorldCupPoint = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int WorldCupPoint
        {
            get{ return _WorldCupPoint;}
            set { _WorldCupPoint = value;WorldCupPointHasVal = true; }
        }
        public bool WorldCupPointSpecified
        {
            get { int _v = WorldCupPoint; return WorldCupPointHasVal; }

        }
        private bool CurMatchHasVal = false;
        public WELTATROWorldCupBetUserUnit _CurMatch = default(WELTATROWorldCupBetUserUnit);
        [ProtoMember(2, IsRequired = true)]
        public WELTATROWorldCupBetUserUnit CurMatch
        {
            get{ return _CurMatch;}
            set { _CurMatch = value;CurMatchHasVal = true; }
        }
        public bool CurMatchSpecified
        {
            // Example: CurMatch = null sets CurMatchHasVal, but the getter returns false; a new
            // WELTATROWorldCupBetUserUnit assigned through the setter makes it return true.
            get { WELTATROWorldCupBetUserUnit _v = CurMatch; return _v != null && CurMatchHasVal; }

        }
        /// <summary>
        /// Declared before CheckTime but tagged 4, while CheckTime is tagged 3. Protobuf readers
        /// match fields by tag, not by their order here, so renumbering a tag breaks compatibility
        /// while moving a declaration does not.
        /// </summary>
        [ProtoMember(4)]
        public List<WELTATROWorldCupShopUnit> ShopList = new List<WELTATROWorldCupShopUnit>();
        private bool CheckTimeHasVal = false;
        public int _CheckTime = default(int);
        [ProtoMember(3, IsRequired = true)]
        public int CheckTime
        {
            get{ return _CheckTime;}
            set { _CheckTime = value;CheckTimeHasVal = true; }
        }
        public bool CheckTimeSpecified
        {
            get { int _v = CheckTime; return CheckTimeHasVal; }

        }
        private bool GetWorldCupPointHasVal = false;
        /// <summary>
        /// Kept separate from WorldCupPoint at tag 1, with its own flag.
        /// </summary>
        public int _GetWorldCupPoint = default(int);
        [ProtoMember(5, IsRequired = true)]
        public int GetWorldCupPoint
        {
            get{ return _GetWorldCupPoint;}
            set { _GetWorldCupPoint = value;GetWorldCupPointHasVal = true; }
        }
        public bool GetWorldCupPointSpecified
        {
            get { int _v = GetWorldCupPoint; return GetWorldCupPointHasVal; }

        }
    }
}
