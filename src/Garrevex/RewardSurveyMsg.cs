/*
 * Protobuf contracts for a survey: a submission with chosen answer ids, free-text answers, a tab
 * id and a type, and a reply with a type, a current id, a status and a remaining count. None of
 * the members here sets IsRequired. Each scalar still keeps a setter-raised flag read through its
 * Specified property, and the two lists start empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    /// <summary>
    /// Tags are out of declaration order: TabId is 1, the two lists are 2 and 3, and Type is 4.
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.CG_REWARDSURVEY)]
    public class CG_RewardSurvey
    {
        /// <summary>
        /// 选择的答案id
        /// </summary>
        [ProtoMember(2)]
        public List<int> AnswerId = new List<int>();

        /// <summary>
        /// 文本答案
        /// </summary>
        [ProtoMember(3)]
        public List<string> InputStr = new List<string>();

        /// <summary>
        /// TabIdSpecified reports whether TabId was assigned through the property, which
        /// distinguishes a tab id explicitly set to 0 from one never set.
        /// </summary>
        private bool TabIdHasVal;
        public int _TabId;

        /// <summary>
        /// 标签页id
        /// </summary>
        [ProtoMember(1)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }

        public bool TabIdSpecified
        {
            get { return TabIdHasVal; }
        }

        private bool TypeHasVal;
        public int _Type;

        /// <summary>
        /// 问卷类型
        /// </summary>
        [ProtoMember(4)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }

        public bool TypeSpecified
        {
            get { return TypeHasVal; }
        }
    }

    [ProtoContract]
    [Message((ushort)MessageType.GC_REWARDSURVEY)]
    public class GC_RewardSurvey
    {
        /// <summary>
        /// Type comes first at tag 1 in this reply, while the submission carries it at tag 4.
        /// </summary>
        private bool TypeHasVal;
        public int _Type;

        /// <summary>
        /// 问卷类型
        /// </summary>
        [ProtoMember(1)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }

        public bool TypeSpecified
        {
            get { return TypeHasVal; }
        }

        private bool CcurAnswerIdHasVal;
        public int _CcurAnswerId;

        /// <summary>
        /// 当前问卷的问卷id
        /// </summary>
        [ProtoMember(2)]
        public int CcurAnswerId
        {
            get { return _CcurAnswerId; }
            set { _CcurAnswerId = value; CcurAnswerIdHasVal = true; }
        }

        public bool CcurAnswerIdSpecified
        {
            get { return CcurAnswerIdHasVal; }
        }

        private bool RewardStatuHasVal;
        public int _RewardStatu;

        /// <summary>
        /// 现在状态
        /// </summary>
        [ProtoMember(3)]
        public int RewardStatu
        {
            get { return _RewardStatu; }
            set { _RewardStatu = value; RewardStatuHasVal = true; }
        }

        public bool RewardStatuSpecified
        {
            get { return RewardStatuHasVal; }
        }

        /// <summary>
        /// AnswerNum starts at 0 with AnswerNumSpecified false, so a reply that never assigns it
        /// can be told apart from one that sets 0.
        /// </summary>
        private bool AnswerNumHasVal;
        public int _AnswerNum;

        /// <summary>
        /// 剩余领取次数
        /// </summary>
        [ProtoMember(4)]
        public int AnswerNum
        {
            get { return _AnswerNum; }
            set { _AnswerNum = value; AnswerNumHasVal = true; }
        }

        public bool AnswerNumSpecified
        {
            get { return AnswerNumHasVal; }
        }
    }
}
