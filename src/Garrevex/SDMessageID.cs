/*
 * Declares thirty-seven consecutive ushort message-id constants, 1064 through 1100.
 */
namespace Garrevex
{
    /// <summary>
    /// Wire ids of the messages in JieYuanShengLingMessages.cs, used as
    /// [MessageAttribute(SDMessageID.X)] without a cast, hence ushort constants. They fill the free block
    /// 1064-1100 between GC_SendFlower_Ret (1063) and the NetMsg_Z1101-1200 range, in file order (the
    /// first one, the flower reply, follows the flower request pair).
    /// </summary>
    public static class SDMessageID
    {
        /// <summary>
        /// These are const, so each value is copied into every use site at compile time, and a
        /// changed number takes effect only after those users are rebuilt. Each value must stay
        /// unique among message ids, because ProtoNetSerialize.Init keeps the first class it finds
        /// for a repeated id and logs the clash.
        /// </summary>
        public const ushort NETMSG_GC_GET_FLOWER_RET = 1064;
        public const ushort NETMSG_CG_SEND_KISS_ASK = 1065;
        public const ushort NETMSG_GC_FLOWER_EFFECT_RET = 1066;
        public const ushort NETMSG_GC_FIREWORK_RET = 1067;
        public const ushort NETMSG_GC_REFRESH_VERSIONINFO = 1068;
        public const ushort NETMSG_CG_OPEN_SHENWANGSHILIAN = 1069;
        public const ushort NETMSG_GC_OPEN_SHENWANGSHILIAN = 1070;
        public const ushort NETMSG_CG_EQUIPJIEYUAN_ASK = 1071;
        public const ushort NETMSG_GC_EQUIPJIEYUAN_RET = 1072;
        public const ushort NETMSG_CG_UNEQUIPJIEYUAN_ASK = 1073;
        public const ushort NETMSG_GC_UNEQUIPJIEYUAN_RET = 1074;
        public const ushort NETMSG_GC_ADDJIEYUANITEMS = 1075;
        public const ushort NETMSG_GC_DELETEJIEYUANITEMS = 1076;
        public const ushort NETMSG_CG_REFRESHJIEYUANNEWSTAT_ASK = 1077;
        public const ushort NETMSG_GC_REFRESHJIEYUANNEWSTAT_RET = 1078;
        public const ushort NETMSG_CG_JIEYUANLEVELUP_ASK = 1079;
        public const ushort NETMSG_GC_JIEYUANLEVELUP_RET = 1080;
        public const ushort NETMSG_CG_DECOMPOSEJIEYUAN_ASK = 1081;
        public const ushort NETMSG_GC_DECOMPOSEJIEYUAN_RET = 1082;
        public const ushort NETMSG_CG_SHENGLINGUNLOCK = 1083;
        public const ushort NETMSG_GC_SHENGLINGUNLOCK = 1084;
        public const ushort NETMSG_CG_SHENGLINGLEVELUP_ASK = 1085;
        /// <summary>
        /// This id falls between the level-up ask (1085) and its reply (1087), so an ask is not
        /// always followed by its reply's number.
        /// </summary>
        public const ushort NETMSG_CG_SHENGLINGCOPYSCEN = 1086;
        public const ushort NETMSG_GC_SHENGLINGLEVELUP_RET = 1087;
        public const ushort NETMSG_GC_SYNCSHENGLINGDATA = 1088;
        public const ushort NETMSG_CG_ADD_JIESOUL_STONE_ASK = 1089;
        public const ushort NETMSG_GC_ADD_JIESOUL_STONE_RET = 1090;
        public const ushort NETMSG_CG_JIEYUANCOMPOUND_ASK = 1091;
        public const ushort NETMSG_GC_JIEYUANCOMPOUND_RET = 1092;
        /// <summary>
        /// Ids 1093 to 1095 are asks with no matching GC reply id in this block.
        /// </summary>
        public const ushort NETMSG_CG_YiLuoZhanJingSETBOSSINFO = 1093;
        public const ushort NETMSG_CG_TUTENGREFRESH_ASK = 1094;
        public const ushort NETMSG_SS_TUTENGREFRESH_ASK = 1095;
        public const ushort NETMSG_GC_DuoMaoMaoINFO = 1096;
        public const ushort NETMSG_CG_REQUEST_LEVELSEAL_LEVELUP = 1097;
        public const ushort NETMSG_GC_LEVELSEAL_EXP = 1098;
        public const ushort NETMSG_GC_LEVELSEAL = 1099;
        public const ushort NETMSG_GC_CLEAREVENT = 1100;
    }
}
