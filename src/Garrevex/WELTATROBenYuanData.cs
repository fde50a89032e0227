/*
 * Groups two repeated lists of WELTATROBenYuanItemUnit messages under tags 1 and 2. Each list
 * starts empty, so callers can add items without a null check.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
    // 本源數據(1994)
    [Message(1994)]
    [ProtoContract]
    public class WELTATROBenYuanData
    {
        [ProtoMember(1)]
        public List<WELTATROBenYuanItemUnit> BagList = new List<WELTATROBenYuanItemUnit>();
        [ProtoMember(2)]
        public List<WELTATROBenYuanItemUnit> EquipList = new List<WELTATROBenYuanItemUnit>();
    }
}
