/*
 * Protobuf-net message contracts for guild battle state. A top-level message holds a list of
 * leagues, a state number and a champion record, and a separate record describes one round between
 * two guilds. Every scalar or object member has the same shape: a public backing field, a private
 * flag, a property whose setter raises the flag, and a ...Specified property that reports the
 * flag. Protobuf-net looks up ...Specified properties by name, which lets it tell an assigned
 * value from one that only holds its default. List members have no flag and start empty.
 */
namespace Garrevex
{
    [global::MessageAttribute(1919)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROGuildBattle
    {
        /// <summary>
        /// Starts as an empty list, so callers can Add without a null check, and deserialisation
        /// appends leagues here; an empty repeated field is simply not written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<WELTATROGuildBattleLeague> LeagueList = new global::System.Collections.Generic.List<WELTATROGuildBattleLeague>();

        /// <summary>
        /// False on a new instance and never cleared once set. Assigning _GuildBattleState directly
        /// skips it, so GuildBattleStateSpecified keeps reporting false.
        /// </summary>
        private bool GuildBattleStateHasVal;
        public int _GuildBattleState;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int GuildBattleState
        {
            get { return _GuildBattleState; }
            set { _GuildBattleState = value; GuildBattleStateHasVal = true; }
        }

        /// <summary>
        /// Returns only the flag; the discarded property read does not change the result. For
        /// example, GuildBattleState = 0 reports true, while an untouched instance reports false
        /// even though it also holds 0.
        /// </summary>
        public bool GuildBattleStateSpecified { get { _ = GuildBattleState; return GuildBattleStateHasVal; } }

        private bool ChampionHasVal;
        public WELTATROGuildBattleChampion _Champion;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public WELTATROGuildBattleChampion Champion
        {
            get { return _Champion; }
            set { _Champion = value; ChampionHasVal = true; }
        }

        /// <summary>
        /// Needs both an earlier assignment and a non-null value: setting Champion = null raises
        /// the flag, but this still returns false.
        /// </summary>
        public bool ChampionSpecified { get { return Champion != null && ChampionHasVal; } }
    }

    [global::MessageAttribute(1920)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROGuildBattleLeague
    {
        private bool LevelHasVal;
        public int _Level;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }

        public bool LevelSpecified { get { _ = Level; return LevelHasVal; } }

        /// <summary>
        /// Guild ids in a league are a repeated long field with no flag, like LeagueList above.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<long> GuildGuid = new global::System.Collections.Generic.List<long>();
    }

    [global::MessageAttribute(1921)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROGuildBattleChampion
    {
        private bool GuildGuidHasVal;
        public long _GuildGuid;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long GuildGuid
        {
            get { return _GuildGuid; }
            set { _GuildGuid = value; GuildGuidHasVal = true; }
        }

        public bool GuildGuidSpecified { get { _ = GuildGuid; return GuildGuidHasVal; } }

        private bool WinCountHasVal;
        public int _WinCount;

        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true)]
        public int WinCount
        {
            get { return _WinCount; }
            set { _WinCount = value; WinCountHasVal = true; }
        }

        public bool WinCountSpecified { get { _ = WinCount; return WinCountHasVal; } }

        /// <summary>
        /// Tags in this class are 1, 9, 10, 11 and 12 and do not follow declaration order;
        /// protobuf-net matches fields by tag, so reordering members is harmless but changing a tag
        /// breaks data written with the old one.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11)]
        public global::System.Collections.Generic.List<int> ItemIdList = new global::System.Collections.Generic.List<int>();

        private bool ServerLevelHasVal;
        public int _ServerLevel;

        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
        public int ServerLevel
        {
            get { return _ServerLevel; }
            set { _ServerLevel = value; ServerLevelHasVal = true; }
        }

        public bool ServerLevelSpecified { get { _ = ServerLevel; return ServerLevelHasVal; } }

        private bool LeaderAvatarDataHasVal;
        public WELTATROKingAvatarData _LeaderAvatarData;

        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = true)]
        public WELTATROKingAvatarData LeaderAvatarData
        {
            get { return _LeaderAvatarData; }
            set { _LeaderAvatarData = value; LeaderAvatarDataHasVal = true; }
        }

        /// <summary>
        /// As with Champion, a null LeaderAvatarData reports false even after its setter ran.
        /// </summary>
        public bool LeaderAvatarDataSpecified { get { return LeaderAvatarData != null && LeaderAvatarDataHasVal; } }
    }

    [global::MessageAttribute(1922)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROGuildBattleRound
    {
        private bool RedGuildHasVal;
        public long _RedGuild;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long RedGuild
        {
            get { return _RedGuild; }
            set { _RedGuild = value; RedGuildHasVal = true; }
        }

        public bool RedGuildSpecified { get { _ = RedGuild; return RedGuildHasVal; } }

        private bool BlueGuildHasVal;
        public long _BlueGuild;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long BlueGuild
        {
            get { return _BlueGuild; }
            set { _BlueGuild = value; BlueGuildHasVal = true; }
        }

        public bool BlueGuildSpecified { get { _ = BlueGuild; return BlueGuildHasVal; } }

        private bool WinHasVal;
        public int _Win;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int Win
        {
            get { return _Win; }
            set { _Win = value; WinHasVal = true; }
        }

        public bool WinSpecified { get { _ = Win; return WinHasVal; } }

        private bool LevelHasVal;
        public int _Level;

        /// <summary>
        /// Level and the two exit flags below are not marked required, unlike RedGuild, BlueGuild
        /// and Win.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }

        public bool LevelSpecified { get { _ = Level; return LevelHasVal; } }

        private bool IsRedExitHasVal;
        public bool _IsRedExit;

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        public bool IsRedExit
        {
            get { return _IsRedExit; }
            set { _IsRedExit = value; IsRedExitHasVal = true; }
        }

        /// <summary>
        /// IsRedExit = false still reports true here; only an instance whose setter never ran
        /// reports false, so an explicit false can be told apart from an absent one.
        /// </summary>
        public bool IsRedExitSpecified { get { _ = IsRedExit; return IsRedExitHasVal; } }

        private bool IsBlueExitHasVal;
        public bool _IsBlueExit;

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
        public bool IsBlueExit
        {
            get { return _IsBlueExit; }
            set { _IsBlueExit = value; IsBlueExitHasVal = true; }
        }

        public bool IsBlueExitSpecified { get { _ = IsBlueExit; return IsBlueExitHasVal; } }
    }
}
