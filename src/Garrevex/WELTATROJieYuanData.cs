/*
 * Holds two repeated lists of WELTATROJieYuanItemUnit, one int point total with a set-tracking
 * flag, and two repeated int lists, under tags 1 to 5.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    // 结缘数据(2005)
    [Message(2005)]
    [ProtoContract]
    public class WELTATROJieYuanData
    {
        [ProtoMember(1)]
        public List<WELTATROJieYuanItemUnit> BagList = new List<WELTATROJieYuanItemUnit>();
        [ProtoMember(2)]
        public List<WELTATROJieYuanItemUnit> EquipList = new List<WELTATROJieYuanItemUnit>();
        private bool JieYuanPointHasVal = false;
        public int _JieYuanPoint = default(int);
        [ProtoMember(3, IsRequired = true)]
        public int JieYuanPoint
        {
            get{ return _JieYuanPoint;}
            set { _JieYuanPoint = value;JieYuanPointHasVal = true; }
        }
        public bool JieYuanPointSpecified
        {
            get { int _v = JieYuanPoint; return JieYuanPointHasVal; }

        }
        /// <summary>
        /// Tags 4 and 5 are separate lists and nothing here keeps their lengths equal, so code that
        /// matches them by index must check both counts.
        /// </summary>
        [ProtoMember(4)]
        public List<int> JieYuanStrengthenLevel = new List<int>();
        [ProtoMember(5)]
        public List<int> JieYuanStrengthenExp = new List<int>();
    }
}
