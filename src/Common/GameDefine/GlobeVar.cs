namespace Games.GlobeDefine
{
    /// <summary>
    /// Client-wide constants: the string-dictionary ids of the UI colours that ColorManager turns
    /// into NGUI colour tags, the symbols refused in names, and the first-start flag.
    /// </summary>
    public static class GlobeVar
    {
        /// <summary>
        /// Set for the whole run; GameManager.InitGame builds its managers only while it is set.
        /// </summary>
        public static bool s_FirstInitGame = true;

        /// <summary>
        /// Item colours by quality 0 to 6; quality 6 (EItemColor.EM_ITEM_COLOR_RED) is red.
        /// </summary>
        public static readonly int[] ItemQualityColor = { 3701, 3709, 3710, 3711, 3712, 3713, 3738 };

        /// <summary>
        /// Item colours by quality inside chat text, same order as ItemQualityColor.
        /// </summary>
        public static readonly int[] ChatItemQualityColor = { 3723, 3724, 3725, 3726, 3727, 3728, 3738 };

        /// <summary>
        /// Cost colour: 0 enough, 1 not enough.
        /// </summary>
        public static readonly int[] UINeedGoldColor = { 3704, 3705 };

        /// <summary>
        /// Item count colour: 0 enough, 1 not enough.
        /// </summary>
        public static readonly int[] UIItemNumColor = { 3706, 3708 };

        /// <summary>
        /// Link colours in chat, indexed by ChatURLColor.
        /// </summary>
        public static readonly int[] ChatURLColor = { 3714, 3715, 3716 };

        /// <summary>
        /// Plain text colours, indexed by UIColor (0 is white).
        /// </summary>
        public static readonly int[] UITextColor = { 3717, 3718, 3721, 3729 };

        /// <summary>
        /// Channel tag colours, indexed by EChannalType.
        /// </summary>
        public static readonly int[] ChannalColor =
        {
            3730, 3730, 3730, 3730, 3730, 3730, 3730, 3730, 3730, 3730,
            3730, 3730, 3730, 3730, 3730, 3730, 3730, 3730, 3730, 3730, 3730,
        };

        /// <summary>
        /// Speaker name colours in chat, indexed by channel.
        /// </summary>
        public static readonly int[] ChatNameColor =
        {
            3731, 3731, 3731, 3731, 3731, 3731, 3731, 3731, 3731, 3731,
            3731, 3731, 3731, 3731, 3731, 3731, 3731, 3731, 3731, 3731, 3731,
        };

        /// <summary>
        /// Camp colours in the guild battle: own camp, enemy camp.
        /// </summary>
        public static readonly int[] GuildBattleCampColor = { 3734, 3735 };

        /// <summary>
        /// Characters a role or guild name may not hold (NGUI markup, separators, quotes).
        /// </summary>
        public static readonly string[] SpecialSymbol =
        {
            " ", "\t", "\r", "\n", "[", "]", "{", "}", "<", ">", "\\", "/", "|", "'", "\"",
            "%", "&", "#", "@", "*", "?", ":", ";", ",", "=", "+", "^", "~", "`",
        };

        /// <summary>
        /// Control characters and script/SQL words that a name may not match.
        /// </summary>
        public const string DangerousPattern = @"[\u0000-\u001f\u007f]|(?i)\b(select|insert|update|delete|drop|exec|script)\b";
    }
}
