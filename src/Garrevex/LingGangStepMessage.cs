/*
 * Protobuf contracts for breaking items down and raising a step level. They are a request holding
 * a list of Int64 values, a reply with an int step experience, an empty step-up request, and a
 * reply with both step level and step experience. Scalar members keep a public backing field and a
 * private flag raised by the setter, exposed as the Specified property.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    /// <summary>
    /// 分解灵纲物品
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.CG_LINGGANGDECOMPOSE_ASK)]
    public class CG_LingGangDecompose_Ask
    {
        /// <summary>
        /// 分解的物品列表
        /// </summary>
        [ProtoMember(1)]
        public List<Int64> List = new List<Int64>();
    }

    /// <summary>
    /// Reply with one experience value at tag 1. This value is an int, unlike the Int64 experience
    /// in the level messages.
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.GC_LINGGANGDECOMPOSE_RET)]
    public class GC_LingGangDecompose_Ret
    {
        private bool LingGangStepExpHasVal;
        public int _LingGangStepExp;

        /// <summary>
        /// 当前经验
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int LingGangStepExp
        {
            get { return _LingGangStepExp; }
            set { _LingGangStepExp = value; LingGangStepExpHasVal = true; }
        }

        public bool LingGangStepExpSpecified
        {
            get { return LingGangStepExpHasVal; }
        }
    }

    /// <summary>
    /// 灵纲升阶请求
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.CG_LINGGANGSTEPLEVELUP_ASK)]
    public class CG_LingGangStepLevelUp_Ask
    {

    }

    /// <summary>
    /// Step level sits at tag 1 and step experience at tag 2. Tags are per contract, so this
    /// differs from GC_LingGangSystemOpen, where step level is tag 3.
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.GC_LINGGANGSTEPLEVELUP_RET)]
    public class GC_LingGangStepLevelUp_Ret
    {
        private bool LingGangStepLevelHasVal;
        public int _LingGangStepLevel;

        /// <summary>
        /// 当前灵纲阶数
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int LingGangStepLevel
        {
            get { return _LingGangStepLevel; }
            set { _LingGangStepLevel = value; LingGangStepLevelHasVal = true; }
        }

        public bool LingGangStepLevelSpecified
        {
            get { return LingGangStepLevelHasVal; }
        }

        private bool LingGangStepExpHasVal;
        public int _LingGangStepExp;

        /// <summary>
        /// 当前经验
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int LingGangStepExp
        {
            get { return _LingGangStepExp; }
            set { _LingGangStepExp = value; LingGangStepExpHasVal = true; }
        }

        public bool LingGangStepExpSpecified
        {
            get { return LingGangStepExpHasVal; }
        }
    }
}
