/*
 * Defines three protobuf-net contracts for TunShi. CG_EquipTunShi_Ask sends a list of long
 * ItemGuid values, and GC_EquipTunShi_Ret returns StarSoulLevel and StarSoulCurExp.
 * GC_EquipTunSHiByGuaJi_Ret reports OldLvl, CurLvl, EquipCount, TunShiExp, CurExp and a
 * bSendMessage flag. Scalars use the setter-plus-HasVal pattern, where a Specified property
 * reports whether the setter ran. The list has no flag and starts out empty.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 请求拥有的装备，贪噬
    /// </summary>
    [Message(687), ProtoContract]
    public class CG_EquipTunShi_Ask
    {
        /// <summary>
        /// This starts as an empty list rather than null, so callers can Add without a null check.
        /// Because lists carry no Specified flag, an empty list is the only way to send no items.
        /// </summary>
        [ProtoMember(1)]
        public List<long> ItemGuid = new List<long>();
    }

    /// <summary>
    /// 贪噬
    /// </summary>
    [Message(688), ProtoContract]
    public class GC_EquipTunShi_Ret
    {
        /// <summary>
        /// StarSoulLevel is an int, while StarSoulCurExp at tag 2 is a long. Values above
        /// 2,147,483,647 fit only in the second.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int StarSoulLevel { get { return _StarSoulLevel; } set { _StarSoulLevel = value; StarSoulLevelHasVal = true; } }
        public int _StarSoulLevel = default(int);
        public bool StarSoulLevelSpecified { get { var f = StarSoulLevel; return StarSoulLevelHasVal; } }
        private bool StarSoulLevelHasVal;
        /// <summary>
        /// No blank line separates the members, but each still pairs a property, a public backing
        /// field, a Specified getter and a private flag.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public long StarSoulCurExp { get { return _StarSoulCurExp; } set { _StarSoulCurExp = value; StarSoulCurExpHasVal = true; } }
        public long _StarSoulCurExp = default(long);
        public bool StarSoulCurExpSpecified { get { var f = StarSoulCurExp; return StarSoulCurExpHasVal; } }
        private bool StarSoulCurExpHasVal;
    }

    /// <summary>
    /// 挂机贪噬
    /// </summary>
    [Message(689), ProtoContract]
    public class GC_EquipTunSHiByGuaJi_Ret
    {
        /// <summary>
        /// OldLvl and CurLvl are sent side by side. Any difference between them is left to the
        /// reader of the message; nothing here derives it.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int OldLvl { get { return _OldLvl; } set { _OldLvl = value; OldLvlHasVal = true; } }
        public int _OldLvl = default(int);
        public bool OldLvlSpecified { get { var f = OldLvl; return OldLvlHasVal; } }
        private bool OldLvlHasVal;
        [ProtoMember(2, IsRequired = true)]
        public int CurLvl { get { return _CurLvl; } set { _CurLvl = value; CurLvlHasVal = true; } }
        public int _CurLvl = default(int);
        public bool CurLvlSpecified { get { var f = CurLvl; return CurLvlHasVal; } }
        private bool CurLvlHasVal;
        [ProtoMember(3, IsRequired = true)]
        public int EquipCount { get { return _EquipCount; } set { _EquipCount = value; EquipCountHasVal = true; } }
        public int _EquipCount = default(int);
        public bool EquipCountSpecified { get { var f = EquipCount; return EquipCountHasVal; } }
        private bool EquipCountHasVal;
        /// <summary>
        /// TunShiExp and CurExp are longs, while EquipCount stays an int.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public long TunShiExp { get { return _TunShiExp; } set { _TunShiExp = value; TunShiExpHasVal = true; } }
        public long _TunShiExp = default(long);
        public bool TunShiExpSpecified { get { var f = TunShiExp; return TunShiExpHasVal; } }
        private bool TunShiExpHasVal;
        [ProtoMember(5, IsRequired = true)]
        public long CurExp { get { return _CurExp; } set { _CurExp = value; CurExpHasVal = true; } }
        public long _CurExp = default(long);
        public bool CurExpSpecified { get { var f = CurExp; return CurExpHasVal; } }
        private bool CurExpHasVal;
        /// <summary>
        /// This is the only member in the file marked IsRequired = false. Its Specified flag is how
        /// a reader tells an assigned false from no assignment.
        /// </summary>
        [ProtoMember(6, IsRequired = false)]
        public bool bSendMessage { get { return _bSendMessage; } set { _bSendMessage = value; bSendMessageHasVal = true; } }
        public bool _bSendMessage = default(bool);
        /// <summary>
        /// As with the other bools, bSendMessage = false set through the setter makes this true.
        /// </summary>
        public bool bSendMessageSpecified { get { var f = bSendMessage; return bSendMessageHasVal; } }
        private bool bSendMessageHasVal;

    }
}
