/*
 * Holds a required SkillId and Level pair, each stored by a setter that raises a private flag read
 * back through the matching Specified property.
 */
namespace Garrevex
{
    /// <summary>
    /// Message type tagged 2114. It nests inside WELTATROShenZhiJingUnit at tag 3.
    /// </summary>
    [global::MessageAttribute(2114)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROShenZhiJingSkillUnit
    {
        public int _SkillId;
        private bool SkillIdHasVal;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int SkillId
        {
            get { return _SkillId; }
            set { _SkillId = value; SkillIdHasVal = true; }
        }
        /// <summary>
        /// Reads only the flag, so SkillId = 0 through the property reports true while a fresh
        /// instance reports false; writing _SkillId directly leaves it false.
        /// </summary>
        public bool SkillIdSpecified { get { { var x = SkillId; }
                                                      return SkillIdHasVal; } }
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

    }
}
