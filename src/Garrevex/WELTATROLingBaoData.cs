/*
 * Holds the list of WELTATROLingBaoUnit entries under tag 1 and four int point totals under tags 2
 * to 5, one per colour named in the property. Every total has its own HasVal flag, raised by the
 * property setter and read by the matching Specified getter, so each total can be reported as
 * given or not independently of the others.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    // 灵宝信息(1996)
    [Message(1996)]
    [ProtoContract]
    public class WELTATROLingBaoData
    {
        /// <summary>
        /// Starts empty; each element is a WELTATROLingBaoUnit that carries its own nested
        /// attribute list.
        /// </summary>
        [ProtoMember(1)]
        public List<WELTATROLingBaoUnit> LingBaoList = new List<WELTATROLingBaoUnit>();
        private bool LingBaoPointPurpleHasVal = false;
        /// <summary>
        /// Public backing field; writing it directly skips the flag, so LingBaoPointPurpleSpecified
        /// keeps its previous result.
        /// </summary>
        public int _LingBaoPointPurple = default(int);
        [ProtoMember(2, IsRequired = true)]
        public int LingBaoPointPurple
        {
            get{ return _LingBaoPointPurple;}
            set { _LingBaoPointPurple = value;LingBaoPointPurpleHasVal = true; }
        }
        public bool LingBaoPointPurpleSpecified
        {
            get { int _v = LingBaoPointPurple; return LingBaoPointPurpleHasVal; }

        }
        private bool LingBaoPointOrangeHasVal = false;
        public int _LingBaoPointOrange = default(int);
        [ProtoMember(3, IsRequired = true)]
        public int LingBaoPointOrange
        {
            get{ return _LingBaoPointOrange;}
            set { _LingBaoPointOrange = value;LingBaoPointOrangeHasVal = true; }
        }
        public bool LingBaoPointOrangeSpecified
        {
            get { int _v = LingBaoPointOrange; return LingBaoPointOrangeHasVal; }

        }
        private bool LingBaoPointRedHasVal = false;
        public int _LingBaoPointRed = default(int);
        [ProtoMember(4, IsRequired = true)]
        public int LingBaoPointRed
        {
            get{ return _LingBaoPointRed;}
            set { _LingBaoPointRed = value;LingBaoPointRedHasVal = true; }
        }
        public bool LingBaoPointRedSpecified
        {
            get { int _v = LingBaoPointRed; return LingBaoPointRedHasVal; }

        }
        private bool LingBaoPointGoldHasVal = false;
        public int _LingBaoPointGold = default(int);
        [ProtoMember(5, IsRequired = true)]
        public int LingBaoPointGold
        {
            get{ return _LingBaoPointGold;}
            // As with the other three totals, setting 0 here still raises the flag.
            set { _LingBaoPointGold = value;LingBaoPointGoldHasVal = true; }
        }
        public bool LingBaoPointGoldSpecified
        {
            get { int _v = LingBaoPointGold; return LingBaoPointGoldHasVal; }

        }
    }
}
