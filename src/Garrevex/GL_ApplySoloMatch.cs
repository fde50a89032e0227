/*
 * Defines a protobuf-net contract tagged with message id 871. It carries a character id, Score and
 * WS, a session string, a WELTATROFullUserData block, server addressing strings, a platform name,
 * combat figures, loss and streak counts, SeasonMatch and a LadderGuildData block. Fields 1, 2, 3
 * and 16 are marked IsRequired, and the other thirteen are optional. Each setter stores the value
 * and raises a private flag, and the paired Specified property tells protobuf-net whether to emit
 * the field. Numeric fields report present from the flag alone, while string and object fields
 * also need a non-null value.
 */
using ProtoBuf;
using global::System.Collections.Generic;

namespace Garrevex
{
    [global::Message(((ushort)871))]
    [ProtoBuf.ProtoContract()]
    public class GL_ApplySoloMatch
    {
        /// <summary>
        /// Private, and raised only by the Charguid setter. Any assignment through the property,
        /// including one made while a message is being read, marks Charguid present. Writing
        /// _Charguid directly does not.
        /// </summary>
        private bool CharguidHasVal;
        public long _Charguid;
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Charguid
        {
            get { return this._Charguid; }
            set { this._Charguid = value; CharguidHasVal = true; }
        }

        public bool CharguidSpecified
        { get { _ = this.Charguid; return CharguidHasVal; } }

        private bool ScoreHasVal;
        public int _Score;
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Score
        {
            get { return this._Score; }
            set { this._Score = value; ScoreHasVal = true; }
        }

        /// <summary>
        /// Score = 0 still yields true once assigned, because the getter's read is discarded and
        /// only ScoreHasVal decides.
        /// </summary>
        public bool ScoreSpecified
        { get { _ = this.Score; return ScoreHasVal; } }

        private bool WSHasVal;
        public int _WS;
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int WS
        {
            get { return this._WS; }
            set { this._WS = value; WSHasVal = true; }
        }

        /// <summary>
        /// WS follows the same set-once rule: after any assignment it reports true, and nothing in
        /// the class makes it false again.
        /// </summary>
        public bool WSSpecified
        { get { _ = this.WS; return WSHasVal; } }

        private bool SessionHasVal;
        public string _Session;
        [ProtoBuf.ProtoMember(4, IsRequired = false)]
        public string Session
        {
            get { return this._Session; }
            set { this._Session = value; SessionHasVal = true; }
        }

        /// <summary>
        /// Session = null leaves SessionHasVal true but makes this false, so a null session is left
        /// out of the output.
        /// </summary>
        public bool SessionSpecified
        { get { return this.Session != null && SessionHasVal; } }

        private bool FulldataHasVal;
        public WELTATROFullUserData _Fulldata;
        [ProtoBuf.ProtoMember(5, IsRequired = false)]
        public WELTATROFullUserData Fulldata
        {
            get { return this._Fulldata; }
            set { this._Fulldata = value; FulldataHasVal = true; }
        }

        /// <summary>
        /// Both conditions are needed: a fresh instance fails the flag check, and an instance given
        /// null fails the null check.
        /// </summary>
        public bool FulldataSpecified
        { get { return this.Fulldata != null && FulldataHasVal; } }

        private bool ServerIdHasVal;
        public string _ServerId;
        [ProtoBuf.ProtoMember(6, IsRequired = false)]
        public string ServerId
        {
            get { return this._ServerId; }
            set { this._ServerId = value; ServerIdHasVal = true; }
        }

        public bool ServerIdSpecified
        { get { return this.ServerId != null && ServerIdHasVal; } }

        private bool ServerIpHasVal;
        public string _ServerIp;
        [ProtoBuf.ProtoMember(7, IsRequired = false)]
        public string ServerIp
        {
            get { return this._ServerIp; }
            set { this._ServerIp = value; ServerIpHasVal = true; }
        }

        public bool ServerIpSpecified
        { get { return this.ServerIp != null && ServerIpHasVal; } }

        private bool portHasVal;
        public int _port;
        [ProtoBuf.ProtoMember(8, IsRequired = false)]
        public int port
        {
            get { return this._port; }
            set { this._port = value; portHasVal = true; }
        }

        /// <summary>
        /// There is no range check on port. Any value, negative included, is stored and reported
        /// present.
        /// </summary>
        public bool portSpecified
        { get { _ = this.port; return portHasVal; } }

        private bool InternalServerIpHasVal;
        public string _InternalServerIp;
        [ProtoBuf.ProtoMember(9, IsRequired = false)]
        public string InternalServerIp
        {
            get { return this._InternalServerIp; }
            set { this._InternalServerIp = value; InternalServerIpHasVal = true; }
        }

        public bool InternalServerIpSpecified
        { get { return this.InternalServerIp != null && InternalServerIpHasVal; } }

        private bool ServerNameHasVal;
        public string _ServerName;
        [ProtoBuf.ProtoMember(10, IsRequired = false)]
        public string ServerName
        {
            get { return this._ServerName; }
            set { this._ServerName = value; ServerNameHasVal = true; }
        }

        public bool ServerNameSpecified
        { get { return this.ServerName != null && ServerNameHasVal; } }

        private bool PlatformNameHasVal;
        public string _PlatformName;
        [ProtoBuf.ProtoMember(11, IsRequired = false)]
        public string PlatformName
        {
            get { return this._PlatformName; }
            set { this._PlatformName = value; PlatformNameHasVal = true; }
        }

        /// <summary>
        /// Only a non-null PlatformName that was assigned through the property is emitted.
        /// </summary>
        public bool PlatformNameSpecified
        { get { return this.PlatformName != null && PlatformNameHasVal; } }

        /// <summary>
        /// CombatPower is a long, unlike the int counters that follow it, so it holds values beyond
        /// the 32-bit range.
        /// </summary>
        private bool CombatPowerHasVal;
        public long _CombatPower;
        [ProtoBuf.ProtoMember(12, IsRequired = false)]
        public long CombatPower
        {
            get { return this._CombatPower; }
            set { this._CombatPower = value; CombatPowerHasVal = true; }
        }

        public bool CombatPowerSpecified
        { get { _ = this.CombatPower; return CombatPowerHasVal; } }

        private bool CombatCountHasVal;
        public int _CombatCount;
        [ProtoBuf.ProtoMember(13, IsRequired = false)]
        public int CombatCount
        {
            get { return this._CombatCount; }
            set { this._CombatCount = value; CombatCountHasVal = true; }
        }

        /// <summary>
        /// A CombatCount never assigned reports false even though the property reads 0. Because of
        /// that, checking this flag is how a reader tells an omitted count from a real zero.
        /// </summary>
        public bool CombatCountSpecified
        { get { _ = this.CombatCount; return CombatCountHasVal; } }

        private bool LoseMatchHasVal;
        public int _LoseMatch;
        [ProtoBuf.ProtoMember(14, IsRequired = false)]
        public int LoseMatch
        {
            get { return this._LoseMatch; }
            set { this._LoseMatch = value; LoseMatchHasVal = true; }
        }

        /// <summary>
        /// The flag is raised for any assigned LoseMatch, zero included, and never lowered.
        /// </summary>
        public bool LoseMatchSpecified
        { get { _ = this.LoseMatch; return LoseMatchHasVal; } }

        private bool WinningStreakHasVal;
        public int _WinningStreak;
        [ProtoBuf.ProtoMember(15, IsRequired = false)]
        public int WinningStreak
        {
            get { return this._WinningStreak; }
            set { this._WinningStreak = value; WinningStreakHasVal = true; }
        }

        public bool WinningStreakSpecified
        { get { _ = this.WinningStreak; return WinningStreakHasVal; } }

        private bool SeasonMatchHasVal;
        public int _SeasonMatch;
        /// <summary>
        /// Field 16 is required while its neighbours 15 and 17 are optional. Tag numbers, not
        /// declaration order, identify fields on the wire, so renumbering any of them breaks
        /// compatibility with existing senders and readers.
        /// </summary>
        [ProtoBuf.ProtoMember(16, IsRequired = true)]
        public int SeasonMatch
        {
            get { return this._SeasonMatch; }
            set { this._SeasonMatch = value; SeasonMatchHasVal = true; }
        }

        public bool SeasonMatchSpecified
        { get { _ = this.SeasonMatch; return SeasonMatchHasVal; } }

        private bool GuildDataHasVal;
        public LadderGuildData _GuildData;
        [ProtoBuf.ProtoMember(17, IsRequired = false)]
        public LadderGuildData GuildData
        {
            get { return this._GuildData; }
            set { this._GuildData = value; GuildDataHasVal = true; }
        }

        /// <summary>
        /// A default-constructed message has neither a flag nor a GuildData object, so the guild
        /// block is omitted until a non-null value is assigned.
        /// </summary>
        public bool GuildDataSpecified
        { get { return this.GuildData != null && GuildDataHasVal; } }

    }
}
