/*
 * Describes one unit with a required Id, Level and IsUnlock, plus a required nested
 * WELTATROShenZhiJingSkillUnit at tag 3. It is the element type of
 * WELTATROShenZhiJingData.ShenZhiJingUnitList. Scalar setters raise their HasVal flags; the nested
 * skill is held by reference, so its Specified check also needs a non-null value.
 */
namespace Garrevex
{
    [global::MessageAttribute(2112)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROShenZhiJingUnit
    {
        public int _Id;
        private bool IdHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified { get { { var x = Id; }
                                                      return IdHasVal; } }
        public int _Level;
        private bool LevelHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { { var x = Level; }
                                                      return LevelHasVal; } }
        /// <summary>
        /// A new instance holds null here; assign a WELTATROShenZhiJingSkillUnit before reading its
        /// members.
        /// </summary>
        public WELTATROShenZhiJingSkillUnit _ShenZhiJingSkill;
        private bool ShenZhiJingSkillHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public WELTATROShenZhiJingSkillUnit ShenZhiJingSkill
        {
            get { return _ShenZhiJingSkill; }
            set { _ShenZhiJingSkill = value; ShenZhiJingSkillHasVal = true; }
        }
        /// <summary>
        /// Example: ShenZhiJingSkill = null sets the flag but returns false here; any non-null
        /// assignment returns true.
        /// </summary>
        public bool ShenZhiJingSkillSpecified { get { return ShenZhiJingSkill != null && ShenZhiJingSkillHasVal; } }
        public bool _IsUnlock;
        private bool IsUnlockHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public bool IsUnlock
        {
            get { return _IsUnlock; }
            set { _IsUnlock = value; IsUnlockHasVal = true; }
        }
        /// <summary>
        /// An IsUnlock of false set through the property reads true here, unlike a new instance.
        /// </summary>
        public bool IsUnlockSpecified { get { { var x = IsUnlock; }
                                                      return IsUnlockHasVal; } }

    }
}
