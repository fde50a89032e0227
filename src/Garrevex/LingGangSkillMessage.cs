/*
 * Protobuf contracts for upgrading a skill by id, with a reply holding the skill data and
 * remaining points, plus a points notice and an empty reset request whose reply holds unused
 * points. Scalar members all follow one pattern: a public backing field, a private flag set by the
 * property setter, and a Specified property that returns that flag. The skill-data reply differs:
 * its Specified check also requires a non-null object.
 */
using ProtoBuf;
namespace Garrevex
{
    /// <summary>
    /// 灵纲技能升级请求
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.CG_LINGGANGSKILLLEVELUP_ASK)]
    public class CG_LingGangSkillLevelUp_Ask
    {
        /// <summary>
        /// Raised only by the Id setter; an Id of 0 assigned through the property still counts as
        /// specified.
        /// </summary>
        private bool IdHasVal;
        public int _Id;

        /// <summary>
        /// 技能Id
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }

        public bool IdSpecified
        {
            get { return IdHasVal; }
        }
    }

    /// <summary>
    /// 灵纲技能升级返回
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.GC_LINGGANGSKILLLEVELUP_RET)]
    public class GC_LingGangSkillLevelUp_Ret
    {
        /// <summary>
        /// Assigning null through SkillData raises the flag, but SkillDataSpecified stays false
        /// because it also checks the property for null.
        /// </summary>
        private bool SkillDataHasVal;
        public WELTATROLingGangSkillData _SkillData;

        /// <summary>
        /// 技能
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public WELTATROLingGangSkillData SkillData
        {
            get { return _SkillData; }
            set { _SkillData = value; SkillDataHasVal = true; }
        }

        public bool SkillDataSpecified
        {
            get { return SkillData != null && SkillDataHasVal; }
        }

        private bool PointHasVal;
        public int _Point;

        /// <summary>
        /// 剩余点数
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int Point
        {
            get { return _Point; }
            set { _Point = value; PointHasVal = true; }
        }

        public bool PointSpecified
        {
            get { return PointHasVal; }
        }
    }

    /// <summary>
    /// 灵纲技能点数增加
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.GC_ADDLINGGANGSKILLPOINT)]
    public class GC_AddLingGangSkillPoint
    {
        private bool PointHasVal;
        public int _Point;

        /// <summary>
        /// 剩余点数
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int Point
        {
            get { return _Point; }
            set { _Point = value; PointHasVal = true; }
        }

        public bool PointSpecified
        {
            get { return PointHasVal; }
        }
    }

    /// <summary>
    /// 重置灵纲技能
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.CG_RESETLINGGANGSKILL_ASK)]
    public class CG_ReSetLingGangSkill_Ask
    {

    }

    /// <summary>
    /// The reset request above has no fields, so the message id is all it carries.
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.GC_RESETLINGGANGSKILL_RET)]
    public class GC_ReSetLingGangSkill_Ret
    {
        /// <summary>
        /// UnusePoint uses the same setter-driven flag as Point in the other replies, at tag 1.
        /// </summary>
        private bool UnusePointHasVal;
        public int _UnusePoint;

        /// <summary>
        /// 剩余点数
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int UnusePoint
        {
            get { return _UnusePoint; }
            set { _UnusePoint = value; UnusePointHasVal = true; }
        }

        public bool UnusePointSpecified
        {
            get { return UnusePointHasVal; }
        }
    }
}
