/*
 * Two protobuf notices: one carries a level and a step level, and the other carries a single Int64
 * experience value. Each member pairs a public backing field with a private flag raised by its
 * setter and read back through its Specified property.
 */
using System;
using ProtoBuf;
namespace Garrevex
{
    /// <summary>
    /// 灵纲系统开启
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.GC_LINGGANGSYSTEMOPEN)]
    public class GC_LingGangSystemOpen
    {
        private bool LingGangLevelHasVal;
        public int _LingGangLevel;

        /// <summary>
        /// 当前灵纲等级
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int LingGangLevel
        {
            get { return _LingGangLevel; }
            set { _LingGangLevel = value; LingGangLevelHasVal = true; }
        }

        public bool LingGangLevelSpecified
        {
            get { return LingGangLevelHasVal; }
        }

        /// <summary>
        /// Uses wire tag 3; tag 2 is not assigned in this contract. Renumbering either member would
        /// stop peers that use the current numbers from reading it.
        /// </summary>
        private bool LingGangStepLevelHasVal;
        public int _LingGangStepLevel;

        /// <summary>
        /// 当前灵纲阶数
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int LingGangStepLevel
        {
            get { return _LingGangStepLevel; }
            set { _LingGangStepLevel = value; LingGangStepLevelHasVal = true; }
        }

        public bool LingGangStepLevelSpecified
        {
            get { return LingGangStepLevelHasVal; }
        }
    }

    /// <summary>
    /// 灵纲经验更新
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.GC_ADDLINGGANGEXP)]
    public class GC_AddLingGangExp
    {
        /// <summary>
        /// Exp is an Int64, matching the type of the experience field in GC_LingGangLevelUp_Ret.
        /// </summary>
        private bool ExpHasVal;
        public Int64 _Exp;

        /// <summary>
        /// 当前经验
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public Int64 Exp
        {
            get { return _Exp; }
            set { _Exp = value; ExpHasVal = true; }
        }

        public bool ExpSpecified
        {
            get { return ExpHasVal; }
        }
    }
}
