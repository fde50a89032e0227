/*
 * Declares four protobuf-net contracts. GC_OfflineReward carries Exp, OldLvl, NowLvl, OCMinute,
 * three counts and a nested WELTATROOfflineReward. GC_OpenLevelReward carries two bools, and the
 * last two classes have no members. Every scalar member has the same shape: the setter writes a
 * public backing field and sets a private HasVal flag, and a matching Specified property returns
 * that flag. Nothing here computes or checks values; a message holds whatever was assigned before
 * it is serialized.
 */
using ProtoBuf;

namespace Garrevex
{
    /// <summary>
    /// 离线经验结算
    /// </summary>
    [Message(665), ProtoContract]
    public class GC_OfflineReward
    {
        /// <summary>
        /// Tag numbers, not declaration order, identify each member on the wire. Changing a number
        /// breaks exchange with any peer that still uses the current numbering.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public long Exp { get { return _Exp; } set { _Exp = value; ExpHasVal = true; } }
        /// <summary>
        /// Assigning _Exp directly bypasses the setter, so ExpSpecified stays false even though the
        /// value changed.
        /// </summary>
        public long _Exp = default(long);
        /// <summary>
        /// Reading into f has no effect on the result; only the flag decides. For example, Exp = 0
        /// through the setter makes this true, while a fresh instance with the same 0 reports
        /// false.
        /// </summary>
        public bool ExpSpecified { get { var f = Exp; return ExpHasVal; } }
        private bool ExpHasVal;

        /// <summary>
        /// OldLvl is tag 2 and NowLvl is tag 7, so the two are far apart in tag order. Keep both
        /// numbers when reordering or inserting members.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int OldLvl { get { return _OldLvl; } set { _OldLvl = value; OldLvlHasVal = true; } }
        public int _OldLvl = default(int);
        public bool OldLvlSpecified { get { var f = OldLvl; return OldLvlHasVal; } }
        private bool OldLvlHasVal;

        [ProtoMember(3, IsRequired = true)]
        public int OCMinute { get { return _OCMinute; } set { _OCMinute = value; OCMinuteHasVal = true; } }
        public int _OCMinute = default(int);
        public bool OCMinuteSpecified { get { var f = OCMinute; return OCMinuteHasVal; } }
        private bool OCMinuteHasVal;

        /// <summary>
        /// PurpleEquipCount, OrangeEquipCount and DevourCount are independent ints with separate
        /// flags. Setting one does not mark the others as specified.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public int PurpleEquipCount { get { return _PurpleEquipCount; } set { _PurpleEquipCount = value; PurpleEquipCountHasVal = true; } }
        public int _PurpleEquipCount = default(int);
        public bool PurpleEquipCountSpecified { get { var f = PurpleEquipCount; return PurpleEquipCountHasVal; } }
        private bool PurpleEquipCountHasVal;

        [ProtoMember(5, IsRequired = true)]
        public int OrangeEquipCount { get { return _OrangeEquipCount; } set { _OrangeEquipCount = value; OrangeEquipCountHasVal = true; } }
        public int _OrangeEquipCount = default(int);
        public bool OrangeEquipCountSpecified { get { var f = OrangeEquipCount; return OrangeEquipCountHasVal; } }
        private bool OrangeEquipCountHasVal;

        [ProtoMember(6, IsRequired = true)]
        public int DevourCount { get { return _DevourCount; } set { _DevourCount = value; DevourCountHasVal = true; } }
        public int _DevourCount = default(int);
        public bool DevourCountSpecified { get { var f = DevourCount; return DevourCountHasVal; } }
        private bool DevourCountHasVal;

        [ProtoMember(7, IsRequired = true)]
        public int NowLvl { get { return _NowLvl; } set { _NowLvl = value; NowLvlHasVal = true; } }
        public int _NowLvl = default(int);
        public bool NowLvlSpecified { get { var f = NowLvl; return NowLvlHasVal; } }
        private bool NowLvlHasVal;

        [ProtoMember(8, IsRequired = true)]
        public WELTATROOfflineReward RewardInfo { get { return _RewardInfo; } set { _RewardInfo = value; RewardInfoHasVal = true; } }
        public WELTATROOfflineReward _RewardInfo = default(WELTATROOfflineReward);
        /// <summary>
        /// A reference member also has to be non-null. For example, RewardInfo = null sets the
        /// flag, yet this still returns false.
        /// </summary>
        public bool RewardInfoSpecified { get { return RewardInfo != null && RewardInfoHasVal; } }
        private bool RewardInfoHasVal;
    }

    [Message(666), ProtoContract]
    public class GC_OpenLevelReward
    {
        /// <summary>
        /// Each bool keeps its own flag, so a receiver can tell an explicit false from one that was
        /// never assigned.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public bool ShowOfflineUI { get { return _ShowOfflineUI; } set { _ShowOfflineUI = value; ShowOfflineUIHasVal = true; } }
        public bool _ShowOfflineUI = default(bool);
        public bool ShowOfflineUISpecified { get { var f = ShowOfflineUI; return ShowOfflineUIHasVal; } }
        private bool ShowOfflineUIHasVal;

        [ProtoMember(2, IsRequired = true)]
        public bool ShowPanel { get { return _ShowPanel; } set { _ShowPanel = value; ShowPanelHasVal = true; } }
        public bool _ShowPanel = default(bool);
        public bool ShowPanelSpecified { get { var f = ShowPanel; return ShowPanelHasVal; } }
        private bool ShowPanelHasVal;
    }

    /// <summary>
    /// This class has no members, so an instance serializes to an empty protobuf body and only its
    /// type distinguishes it.
    /// </summary>
    [Message(667), ProtoContract]
    public class CG_LevelRewardAsk
    {
    }

    /// <summary>
    /// Also memberless; it differs from CG_LevelRewardAsk only by its class and Message attribute.
    /// </summary>
    [Message(668), ProtoContract]
    public class GC_LevelRewardRet
    {
    }

}
