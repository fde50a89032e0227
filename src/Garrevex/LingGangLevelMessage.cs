/*
 * Protobuf request and reply for a level-up. The request carries one item id, and the reply
 * returns a level as an int and an experience total as an Int64. Every value is held in a public
 * backing field plus a private flag that the property setter raises, and the matching Specified
 * property exposes that flag.
 */
using System;
using ProtoBuf;
namespace Garrevex
{
    /// <summary>
    /// 灵纲升级请求
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.CG_LINGGANGLEVELUP_ASK)]
    public class CG_LingGangLevelUp_Ask
    {
        /// <summary>
        /// ItemidSpecified turns true only after Itemid is assigned through the property, even when
        /// the value assigned is 0.
        /// </summary>
        private bool ItemidHasVal;
        public int _Itemid;

        /// <summary>
        /// 物品id
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int Itemid
        {
            get { return _Itemid; }
            set { _Itemid = value; ItemidHasVal = true; }
        }

        public bool ItemidSpecified
        {
            get { return ItemidHasVal; }
        }

    }

    /// <summary>
    /// 灵纲升级返回
    /// </summary>
    [ProtoContract]
    [Message((ushort)MessageType.GC_LINGGANGLEVELUP_RET)]
    public class GC_LingGangLevelUp_Ret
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

        private bool LingGangExpHasVal;
        /// <summary>
        /// The experience value is an Int64 at tag 2, unlike the int level at tag 1, so it can
        /// exceed int.MaxValue.
        /// </summary>
        public Int64 _LingGangExp;

        /// <summary>
        /// 当前经验
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public Int64 LingGangExp
        {
            get { return _LingGangExp; }
            set { _LingGangExp = value; LingGangExpHasVal = true; }
        }

        public bool LingGangExpSpecified
        {
            get { return LingGangExpHasVal; }
        }
    }
}
