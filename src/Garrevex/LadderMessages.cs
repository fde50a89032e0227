/*
 * Declares protobuf-net wire contracts for thirteen messages, each tagged through MessageAttribute
 * with a number from 879 to 891, whose members carry host and guest addresses, ports, sessions,
 * guids, scene ids, results, seasons, scores and shop data. Every member follows one pattern: a
 * private HasVal flag, a public backing field, a ProtoMember property whose setter stores the
 * value and raises the flag, and a read-only Specified property. protobuf-net looks up that
 * Specified property by name to decide whether to write the member. A raised flag is never
 * lowered, since no code here assigns false to it. LadderGuildData travels inside
 * LG_SoloMatchStart, and WELTATROFullUserData is nested in LG_SoloMatchStart and
 * GL_UpdatePlayerLadder1v1Score.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// Twelve members; tags 1, 2, 3, 9 and 10 are marked IsRequired and the rest are optional. Tag
	/// numbers, not member names or declaration order, identify fields on the wire, so renumbering
	/// a member breaks exchange with any peer that still uses the old numbers.
	/// </summary>
	[global::MessageAttribute(879), global::ProtoBuf.ProtoContractAttribute()]
	public class LG_SoloMatchStart
	{

		/// <summary>
		/// Only the HostIp setter raises this flag. Code that writes _HostIp directly leaves it
		/// false, so HostIpSpecified stays false.
		/// </summary>
		private bool HostIpHasVal;
		/// <summary>
		/// Public so other code can reach it, but reads and writes here bypass the flag. Use the
		/// property when the value must count as set.
		/// </summary>
		public string _HostIp;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public string HostIp
		{
			get { return this._HostIp; }
			// Assigning null still raises the flag. HostIpSpecified then returns false anyway,
			// because of its null check.
			set { this._HostIp = value; this.HostIpHasVal = true; }
		}
		/// <summary>Gets whether the "HostIp" field is set</summary>
		public bool HostIpSpecified
		{
			// Both conditions must hold. Example: a new message gives false; HostIp = "a" gives
			// true; HostIp = null afterwards gives false again, although HostIpHasVal stays true.
			get { return (HostIp != null) && HostIpHasVal; }
		}

		private bool GuestIpHasVal;
		public string _GuestIp;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public string GuestIp
		{
			get { return this._GuestIp; }
			set { this._GuestIp = value; this.GuestIpHasVal = true; }
		}
		/// <summary>Gets whether the "GuestIp" field is set</summary>
		public bool GuestIpSpecified
		{
			// Same rule as HostIpSpecified: the value must be non-null and must have been assigned
			// through the setter.
			get { return (GuestIp != null) && GuestIpHasVal; }
		}

		private bool HostCharguidHasVal;
		public long _HostCharguid;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public long HostCharguid
		{
			get { return this._HostCharguid; }
			set { this._HostCharguid = value; this.HostCharguidHasVal = true; }
		}
		/// <summary>Gets whether the "HostCharguid" field is set</summary>
		public bool HostCharguidSpecified
		{
			// The read of HostCharguid is discarded, so the result depends only on the flag. A
			// never-assigned long and an explicit 0 hold the same value, but only the second
			// counts as set. Example: new message gives false; HostCharguid = 0 gives true.
			get { var _ = this.HostCharguid; return HostCharguidHasVal; }
		}

		private bool GuestDataHasVal;
		/// <summary>
		/// Optional nested message at tag 4. Leaving it null, or setting it to null, keeps
		/// GuestDataSpecified false.
		/// </summary>
		public WELTATROFullUserData _GuestData;
		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public WELTATROFullUserData GuestData
		{
			get { return this._GuestData; }
			set { this._GuestData = value; this.GuestDataHasVal = true; }
		}
		/// <summary>Gets whether the "GuestData" field is set</summary>
		public bool GuestDataSpecified
		{
			get { return (GuestData != null) && GuestDataHasVal; }
		}

		private bool HostSessionHasVal;
		/// <summary>
		/// Optional at tag 5 here. CG_SwitchServer and GC_SwitchServer carry a HostSession under
		/// other tags, so values must be copied by name, not by tag.
		/// </summary>
		public string _HostSession;
		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public string HostSession
		{
			get { return this._HostSession; }
			set { this._HostSession = value; this.HostSessionHasVal = true; }
		}
		/// <summary>Gets whether the "HostSession" field is set</summary>
		public bool HostSessionSpecified
		{
			get { return (HostSession != null) && HostSessionHasVal; }
		}

		private bool GuestSessionHasVal;
		public string _GuestSession;
		[global::ProtoBuf.ProtoMemberAttribute(6)]
		public string GuestSession
		{
			get { return this._GuestSession; }
			set { this._GuestSession = value; this.GuestSessionHasVal = true; }
		}
		/// <summary>Gets whether the "GuestSession" field is set</summary>
		public bool GuestSessionSpecified
		{
			get { return (GuestSession != null) && GuestSessionHasVal; }
		}

		private bool HostPortHasVal;
		public int _HostPort;
		[global::ProtoBuf.ProtoMemberAttribute(7)]
		public int HostPort
		{
			get { return this._HostPort; }
			set { this._HostPort = value; this.HostPortHasVal = true; }
		}
		/// <summary>Gets whether the "HostPort" field is set</summary>
		public bool HostPortSpecified
		{
			// An explicit HostPort of 0 counts as set; a port never assigned does not, even though
			// both read as 0.
			get { var _ = this.HostPort; return HostPortHasVal; }
		}

		private bool guestPortHasVal;
		/// <summary>
		/// Lower-case name, unlike HostPort. protobuf-net pairs guestPortSpecified with guestPort
		/// by exact name, so renaming one without the other breaks that pairing.
		/// </summary>
		public int _guestPort;
		[global::ProtoBuf.ProtoMemberAttribute(8)]
		public int guestPort
		{
			get { return this._guestPort; }
			set { this._guestPort = value; this.guestPortHasVal = true; }
		}
		/// <summary>Gets whether the "guestPort" field is set</summary>
		public bool guestPortSpecified
		{
			get { var _ = this.guestPort; return guestPortHasVal; }
		}

		private bool HostInternalIpHasVal;
		public string _HostInternalIp;
		/// <summary>
		/// Tag 9 in this message. HostInternalIp uses tag 10 in GLG_SoloMatchReady and tag 1 in the
		/// two end messages, because tags are numbered separately in each contract.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true)]
		public string HostInternalIp
		{
			get { return this._HostInternalIp; }
			set { this._HostInternalIp = value; this.HostInternalIpHasVal = true; }
		}
		/// <summary>Gets whether the "HostInternalIp" field is set</summary>
		public bool HostInternalIpSpecified
		{
			get { return (HostInternalIp != null) && HostInternalIpHasVal; }
		}

		private bool GuestInternalIpHasVal;
		public string _GuestInternalIp;
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
		public string GuestInternalIp
		{
			get { return this._GuestInternalIp; }
			set { this._GuestInternalIp = value; this.GuestInternalIpHasVal = true; }
		}
		/// <summary>Gets whether the "GuestInternalIp" field is set</summary>
		public bool GuestInternalIpSpecified
		{
			get { return (GuestInternalIp != null) && GuestInternalIpHasVal; }
		}

		private bool GuestServerNameHasVal;
		public string _GuestServerName;
		/// <summary>
		/// Optional at tag 11. Unlike the addresses above, no host-side counterpart exists in this
		/// message.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(11)]
		public string GuestServerName
		{
			get { return this._GuestServerName; }
			set { this._GuestServerName = value; this.GuestServerNameHasVal = true; }
		}
		/// <summary>Gets whether the "GuestServerName" field is set</summary>
		public bool GuestServerNameSpecified
		{
			get { return (GuestServerName != null) && GuestServerNameHasVal; }
		}

		private bool GuildDataHasVal;
		/// <summary>
		/// Optional at tag 12, holding the two-member LadderGuildData contract defined below. A
		/// null value is not specified.
		/// </summary>
		public LadderGuildData _GuildData;
		[global::ProtoBuf.ProtoMemberAttribute(12)]
		public LadderGuildData GuildData
		{
			get { return this._GuildData; }
			set { this._GuildData = value; this.GuildDataHasVal = true; }
		}
		/// <summary>Gets whether the "GuildData" field is set</summary>
		public bool GuildDataSpecified
		{
			get { return (GuildData != null) && GuildDataHasVal; }
		}
	}


	/// <summary>
	/// Carried only as the GuildData member of LG_SoloMatchStart in the code shown. Both members
	/// are optional, so both Specified properties stay false until their setters run.
	/// </summary>
	[global::MessageAttribute(880), global::ProtoBuf.ProtoContractAttribute()]
	public class LadderGuildData
	{

		private bool GuildNameHasVal;
		public string _GuildName;
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public string GuildName
		{
			get { return this._GuildName; }
			set { this._GuildName = value; this.GuildNameHasVal = true; }
		}
		/// <summary>Gets whether the "GuildName" field is set</summary>
		public bool GuildNameSpecified
		{
			get { return (GuildName != null) && GuildNameHasVal; }
		}

		private bool LaddermGuildPositionHasVal;
		/// <summary>
		/// The name is kept as it stands. Like the other int members, an explicit 0 counts as set.
		/// </summary>
		public int _LaddermGuildPosition;
		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public int LaddermGuildPosition
		{
			get { return this._LaddermGuildPosition; }
			set { this._LaddermGuildPosition = value; this.LaddermGuildPositionHasVal = true; }
		}
		/// <summary>Gets whether the "LaddermGuildPosition" field is set</summary>
		public bool LaddermGuildPositionSpecified
		{
			// The result depends only on the flag: LaddermGuildPosition = 0 makes this true, while
			// a fresh instance gives false.
			get { var _ = this.LaddermGuildPosition; return LaddermGuildPositionHasVal; }
		}
	}


	/// <summary>
	/// Tags 1, 2, 9 and 10 are marked IsRequired. CopySceneId is required, while SceneClassId and
	/// SceneInstId are optional.
	/// </summary>
	[global::MessageAttribute(881), global::ProtoBuf.ProtoContractAttribute()]
	public class GLG_SoloMatchReady
	{

		private bool HostIpHasVal;
		public string _HostIp;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public string HostIp
		{
			get { return this._HostIp; }
			set { this._HostIp = value; this.HostIpHasVal = true; }
		}
		/// <summary>Gets whether the "HostIp" field is set</summary>
		public bool HostIpSpecified
		{
			get { return (HostIp != null) && HostIpHasVal; }
		}

		private bool GuestInternalIpHasVal;
		public string _GuestInternalIp;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public string GuestInternalIp
		{
			get { return this._GuestInternalIp; }
			set { this._GuestInternalIp = value; this.GuestInternalIpHasVal = true; }
		}
		/// <summary>Gets whether the "GuestInternalIp" field is set</summary>
		public bool GuestInternalIpSpecified
		{
			get { return (GuestInternalIp != null) && GuestInternalIpHasVal; }
		}

		private bool SceneClassIdHasVal;
		/// <summary>
		/// Optional. Leaving it unassigned keeps SceneClassIdSpecified false, so the member is
		/// skipped rather than sent as 0.
		/// </summary>
		public int _SceneClassId;
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		public int SceneClassId
		{
			get { return this._SceneClassId; }
			set { this._SceneClassId = value; this.SceneClassIdHasVal = true; }
		}
		/// <summary>Gets whether the "SceneClassId" field is set</summary>
		public bool SceneClassIdSpecified
		{
			get { var _ = this.SceneClassId; return SceneClassIdHasVal; }
		}

		private bool SceneInstIdHasVal;
		public int _SceneInstId;
		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public int SceneInstId
		{
			get { return this._SceneInstId; }
			set { this._SceneInstId = value; this.SceneInstIdHasVal = true; }
		}
		/// <summary>Gets whether the "SceneInstId" field is set</summary>
		public bool SceneInstIdSpecified
		{
			get { var _ = this.SceneInstId; return SceneInstIdHasVal; }
		}

		private bool HostGuidHasVal;
		/// <summary>
		/// Optional long here, but HostGuid is required at tag 2 in both end messages.
		/// </summary>
		public long _HostGuid;
		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public long HostGuid
		{
			get { return this._HostGuid; }
			set { this._HostGuid = value; this.HostGuidHasVal = true; }
		}
		/// <summary>Gets whether the "HostGuid" field is set</summary>
		public bool HostGuidSpecified
		{
			get { var _ = this.HostGuid; return HostGuidHasVal; }
		}

		private bool GuestGuidHasVal;
		public long _GuestGuid;
		[global::ProtoBuf.ProtoMemberAttribute(6)]
		public long GuestGuid
		{
			get { return this._GuestGuid; }
			set { this._GuestGuid = value; this.GuestGuidHasVal = true; }
		}
		/// <summary>Gets whether the "GuestGuid" field is set</summary>
		public bool GuestGuidSpecified
		{
			get { var _ = this.GuestGuid; return GuestGuidHasVal; }
		}

		private bool HostPortHasVal;
		public int _HostPort;
		[global::ProtoBuf.ProtoMemberAttribute(7)]
		public int HostPort
		{
			get { return this._HostPort; }
			set { this._HostPort = value; this.HostPortHasVal = true; }
		}
		/// <summary>Gets whether the "HostPort" field is set</summary>
		public bool HostPortSpecified
		{
			get { var _ = this.HostPort; return HostPortHasVal; }
		}

		private bool GuestPortHasVal;
		/// <summary>
		/// Upper-case GuestPort here, while LG_SoloMatchStart uses guestPort. Code that maps one
		/// message to the other must use both spellings.
		/// </summary>
		public int _GuestPort;
		[global::ProtoBuf.ProtoMemberAttribute(8)]
		public int GuestPort
		{
			get { return this._GuestPort; }
			set { this._GuestPort = value; this.GuestPortHasVal = true; }
		}
		/// <summary>Gets whether the "GuestPort" field is set</summary>
		public bool GuestPortSpecified
		{
			get { var _ = this.GuestPort; return GuestPortHasVal; }
		}

		private bool CopySceneIdHasVal;
		public int _CopySceneId;
		/// <summary>
		/// Required, yet CopySceneIdSpecified still returns false until the setter runs, because
		/// the required marking does not touch the flag.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true)]
		public int CopySceneId
		{
			get { return this._CopySceneId; }
			set { this._CopySceneId = value; this.CopySceneIdHasVal = true; }
		}
		/// <summary>Gets whether the "CopySceneId" field is set</summary>
		public bool CopySceneIdSpecified
		{
			get { var _ = this.CopySceneId; return CopySceneIdHasVal; }
		}

		private bool HostInternalIpHasVal;
		public string _HostInternalIp;
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
		public string HostInternalIp
		{
			get { return this._HostInternalIp; }
			set { this._HostInternalIp = value; this.HostInternalIpHasVal = true; }
		}
		/// <summary>Gets whether the "HostInternalIp" field is set</summary>
		public bool HostInternalIpSpecified
		{
			get { return (HostInternalIp != null) && HostInternalIpHasVal; }
		}
	}


	/// <summary>
	/// All seven members are marked IsRequired, but each Specified property still reports false
	/// until its setter is called. A sender has to assign every member through its property, not
	/// through its underscore field.
	/// </summary>
	[global::MessageAttribute(882), global::ProtoBuf.ProtoContractAttribute()]
	public class GLG_SoloMatchEnd
	{

		private bool HostInternalIpHasVal;
		public string _HostInternalIp;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public string HostInternalIp
		{
			get { return this._HostInternalIp; }
			set { this._HostInternalIp = value; this.HostInternalIpHasVal = true; }
		}
		/// <summary>Gets whether the "HostInternalIp" field is set</summary>
		public bool HostInternalIpSpecified
		{
			get { return (HostInternalIp != null) && HostInternalIpHasVal; }
		}

		private bool HostGuidHasVal;
		public long _HostGuid;
		/// <summary>
		/// Tag 2 here and in GLG_SoloBotMatchEnd, so the host identity sits at the same tags in
		/// both end messages.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public long HostGuid
		{
			get { return this._HostGuid; }
			set { this._HostGuid = value; this.HostGuidHasVal = true; }
		}
		/// <summary>Gets whether the "HostGuid" field is set</summary>
		public bool HostGuidSpecified
		{
			get { var _ = this.HostGuid; return HostGuidHasVal; }
		}

		private bool GuestInternalIpHasVal;
		public string _GuestInternalIp;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public string GuestInternalIp
		{
			get { return this._GuestInternalIp; }
			set { this._GuestInternalIp = value; this.GuestInternalIpHasVal = true; }
		}
		/// <summary>Gets whether the "GuestInternalIp" field is set</summary>
		public bool GuestInternalIpSpecified
		{
			get { return (GuestInternalIp != null) && GuestInternalIpHasVal; }
		}

		private bool GuestGuidHasVal;
		public long _GuestGuid;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public long GuestGuid
		{
			get { return this._GuestGuid; }
			set { this._GuestGuid = value; this.GuestGuidHasVal = true; }
		}
		/// <summary>Gets whether the "GuestGuid" field is set</summary>
		public bool GuestGuidSpecified
		{
			get { var _ = this.GuestGuid; return GuestGuidHasVal; }
		}

		private bool ResultHasVal;
		public int _Result;
		/// <summary>
		/// Plain int; the values it takes are not defined in these contracts. An explicit 0 counts
		/// as set.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; this.ResultHasVal = true; }
		}
		/// <summary>Gets whether the "Result" field is set</summary>
		public bool ResultSpecified
		{
			get { var _ = this.Result; return ResultHasVal; }
		}

		private bool CurSeasonHasVal;
		public int _CurSeason;
		/// <summary>
		/// CurSeason is tag 6 here but tag 4 in GLG_SoloBotMatchEnd. The two end messages are not
		/// interchangeable on the wire beyond tags 1 and 2.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public int CurSeason
		{
			get { return this._CurSeason; }
			set { this._CurSeason = value; this.CurSeasonHasVal = true; }
		}
		/// <summary>Gets whether the "CurSeason" field is set</summary>
		public bool CurSeasonSpecified
		{
			get { var _ = this.CurSeason; return CurSeasonHasVal; }
		}

		private bool EndStateHasVal;
		public int _EndState;
		/// <summary>
		/// Required int at tag 7. It has no counterpart in GLG_SoloBotMatchEnd.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
		public int EndState
		{
			get { return this._EndState; }
			set { this._EndState = value; this.EndStateHasVal = true; }
		}
		/// <summary>Gets whether the "EndState" field is set</summary>
		public bool EndStateSpecified
		{
			get { var _ = this.EndState; return EndStateHasVal; }
		}
	}


	/// <summary>
	/// Four required members and no guest fields. Tags 1 and 2 match GLG_SoloMatchEnd, but Result
	/// and CurSeason move to tags 3 and 4.
	/// </summary>
	[global::MessageAttribute(883), global::ProtoBuf.ProtoContractAttribute()]
	public class GLG_SoloBotMatchEnd
	{

		private bool HostInternalIpHasVal;
		public string _HostInternalIp;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public string HostInternalIp
		{
			get { return this._HostInternalIp; }
			set { this._HostInternalIp = value; this.HostInternalIpHasVal = true; }
		}
		/// <summary>Gets whether the "HostInternalIp" field is set</summary>
		public bool HostInternalIpSpecified
		{
			get { return (HostInternalIp != null) && HostInternalIpHasVal; }
		}

		private bool HostGuidHasVal;
		public long _HostGuid;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public long HostGuid
		{
			get { return this._HostGuid; }
			set { this._HostGuid = value; this.HostGuidHasVal = true; }
		}
		/// <summary>Gets whether the "HostGuid" field is set</summary>
		public bool HostGuidSpecified
		{
			get { var _ = this.HostGuid; return HostGuidHasVal; }
		}

		private bool ResultHasVal;
		public int _Result;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; this.ResultHasVal = true; }
		}
		/// <summary>Gets whether the "Result" field is set</summary>
		public bool ResultSpecified
		{
			get { var _ = this.Result; return ResultHasVal; }
		}

		private bool CurSeasonHasVal;
		public int _CurSeason;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int CurSeason
		{
			get { return this._CurSeason; }
			set { this._CurSeason = value; this.CurSeasonHasVal = true; }
		}
		/// <summary>Gets whether the "CurSeason" field is set</summary>
		public bool CurSeasonSpecified
		{
			get { var _ = this.CurSeason; return CurSeasonHasVal; }
		}
	}


	/// <summary>
	/// Tags 1 to 7 are marked IsRequired. Tag 8 is marked IsRequired = false, which protobuf-net
	/// treats the same as leaving the setting out.
	/// </summary>
	[global::MessageAttribute(884), global::ProtoBuf.ProtoContractAttribute()]
	public class GL_UpdatePlayerLadder1v1Score
	{
		private bool GuidHasVal;
		public long _Guid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long Guid
		{
			get { return this._Guid; }
			set { this._Guid = value; this.GuidHasVal = true; }
		}

		/// <summary>Gets whether the "Guid" field is set</summary>
		public bool GuidSpecified
		{
			get { var _ = this.Guid; return GuidHasVal; }
		}

		/// <summary>
		/// Required int. Setting Score = 0 still marks it as set, which separates a real zero from
		/// an unset score.
		/// </summary>
		private bool ScoreHasVal;
		public int _Score;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int Score
		{
			get { return this._Score; }
			set { this._Score = value; this.ScoreHasVal = true; }
		}
		/// <summary>Gets whether the "Score" field is set</summary>
		public bool ScoreSpecified
		{
			get { var _ = this.Score; return ScoreHasVal; }
		}

		private bool ServerNameHasVal;
		public string _ServerName;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public string ServerName
		{
			get { return this._ServerName; }
			set { this._ServerName = value; this.ServerNameHasVal = true; }
		}
		/// <summary>Gets whether the "ServerName" field is set</summary>
		public bool ServerNameSpecified
		{
			get { return (ServerName != null) && ServerNameHasVal; }
		}

		private bool PlatformNameHasVal;
		public string _PlatformName;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public string PlatformName
		{
			get { return this._PlatformName; }
			set { this._PlatformName = value; this.PlatformNameHasVal = true; }
		}
		/// <summary>Gets whether the "PlatformName" field is set</summary>
		public bool PlatformNameSpecified
		{
			get { return (PlatformName != null) && PlatformNameHasVal; }
		}

		private bool CombatPowerHasVal;
		public long _CombatPower;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public long CombatPower
		{
			get { return this._CombatPower; }
			set { this._CombatPower = value; this.CombatPowerHasVal = true; }
		}
		/// <summary>Gets whether the "CombatPower" field is set</summary>
		public bool CombatPowerSpecified
		{
			get { var _ = this.CombatPower; return CombatPowerHasVal; }
		}

		private bool FullUserDataHasVal;
		public WELTATROFullUserData _FullUserData;
		/// <summary>
		/// Required nested message of the same type as LG_SoloMatchStart.GuestData. Assigning null
		/// keeps FullUserDataSpecified false even though the flag is raised.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public WELTATROFullUserData FullUserData
		{
			get { return this._FullUserData; }
			set { this._FullUserData = value; this.FullUserDataHasVal = true; }
		}
		/// <summary>Gets whether the "FullUserData" field is set</summary>
		public bool FullUserDataSpecified
		{
			get { return (FullUserData != null) && FullUserDataHasVal; }
		}

		private bool ResultHasVal;
		public int _Result;
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
		public int Result
		{
			get { return this._Result; }
			set { this._Result = value; this.ResultHasVal = true; }
		}
		/// <summary>Gets whether the "Result" field is set</summary>
		public bool ResultSpecified
		{
			get { var _ = this.Result; return ResultHasVal; }
		}

		private bool IsXinRuiHasVal;
		public bool _IsXinRui;
		/// <summary>
		/// Optional bool. Assigning false raises the flag, so IsXinRuiSpecified becomes true even
		/// though the value equals the default.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false)]
		public bool IsXinRui
		{
			get { return this._IsXinRui; }
			set { this._IsXinRui = value; this.IsXinRuiHasVal = true; }
		}
		/// <summary>Gets whether the "IsXinRui" field is set</summary>
		public bool IsXinRuiSpecified
		{
			get { var _ = this.IsXinRui; return IsXinRuiHasVal; }
		}
	}


	/// <summary>
	/// HostIp and port are required and HostSession is optional. HostSession sits at tag 3 here,
	/// against tag 5 in LG_SoloMatchStart.
	/// </summary>
	[global::MessageAttribute(885), global::ProtoBuf.ProtoContractAttribute()]
	public class GC_SwitchServer
	{

		private bool HostIpHasVal;
		public string _HostIp;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public string HostIp
		{
			get { return this._HostIp; }
			set { this._HostIp = value; this.HostIpHasVal = true; }
		}
		/// <summary>Gets whether the "HostIp" field is set</summary>
		public bool HostIpSpecified
		{
			get { return (HostIp != null) && HostIpHasVal; }
		}

		private bool portHasVal;
		/// <summary>
		/// Lower-case name; portSpecified is paired with it by exact name.
		/// </summary>
		public int _port;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int port
		{
			get { return this._port; }
			set { this._port = value; this.portHasVal = true; }
		}
		/// <summary>Gets whether the "port" field is set</summary>
		public bool portSpecified
		{
			get { var _ = this.port; return portHasVal; }
		}

		private bool HostSessionHasVal;
		public string _HostSession;
		/// <summary>
		/// Optional. A null or never-assigned session keeps HostSessionSpecified false.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		public string HostSession
		{
			get { return this._HostSession; }
			set { this._HostSession = value; this.HostSessionHasVal = true; }
		}
		/// <summary>Gets whether the "HostSession" field is set</summary>
		public bool HostSessionSpecified
		{
			get { return (HostSession != null) && HostSessionHasVal; }
		}
	}


	/// <summary>
	/// Both members are required strings. GuestSession comes first at tag 1, the reverse of their
	/// order in LG_SoloMatchStart.
	/// </summary>
	[global::MessageAttribute(886), global::ProtoBuf.ProtoContractAttribute()]
	public class CG_SwitchServer
	{

		private bool GuestSessionHasVal;
		public string _GuestSession;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public string GuestSession
		{
			get { return this._GuestSession; }
			set { this._GuestSession = value; this.GuestSessionHasVal = true; }
		}
		/// <summary>Gets whether the "GuestSession" field is set</summary>
		public bool GuestSessionSpecified
		{
			get { return (GuestSession != null) && GuestSessionHasVal; }
		}

		private bool HostSessionHasVal;
		public string _HostSession;
		/// <summary>
		/// Null or an unassigned value leaves HostSessionSpecified false, like every string member
		/// in this file.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public string HostSession
		{
			get { return this._HostSession; }
			set { this._HostSession = value; this.HostSessionHasVal = true; }
		}
		/// <summary>Gets whether the "HostSession" field is set</summary>
		public bool HostSessionSpecified
		{
			get { return (HostSession != null) && HostSessionHasVal; }
		}
	}


	/// <summary>
	/// The only member is a required string. Setting Session to null raises the flag, but
	/// SessionSpecified still returns false.
	/// </summary>
	[global::MessageAttribute(887), global::ProtoBuf.ProtoContractAttribute()]
	public class LGC_LadderMatchTimeOut
	{
		private bool SessionHasVal;
		public string _Session;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public string Session
		{
			get { return this._Session; }
			set { this._Session = value; this.SessionHasVal = true; }
		}
		/// <summary>Gets whether the "Session" field is set</summary>
		public bool SessionSpecified
		{
			get { return (Session != null) && SessionHasVal; }
		}
	}

	/// <summary>
	/// Twelve members, all marked IsRequired except tags 10 and 11, which are explicitly marked
	/// IsRequired = false.
	/// </summary>
	[global::MessageAttribute(888), global::ProtoBuf.ProtoContractAttribute()]
	public class LGC_LadderMatchComplete
	{

		private bool TargetGuidHasVal;
		public long _TargetGuid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long TargetGuid
		{
			get { return this._TargetGuid; }
			set { this._TargetGuid = value; this.TargetGuidHasVal = true; }
		}
		/// <summary>Gets whether the "TargetGuid" field is set</summary>
		public bool TargetGuidSpecified
		{
			get { var _ = this.TargetGuid; return TargetGuidHasVal; }
		}

		private bool TargerServeridHasVal;
		/// <summary>
		/// The name is kept as it stands. It is a string, unlike the long TargetGuid.
		/// </summary>
		public string _TargerServerid;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public string TargerServerid
		{
			get { return this._TargerServerid; }
			set { this._TargerServerid = value; this.TargerServeridHasVal = true; }
		}
		/// <summary>Gets whether the "TargerServerid" field is set</summary>
		public bool TargerServeridSpecified
		{
			get { return (TargerServerid != null) && TargerServeridHasVal; }
		}

		private bool TargetServerNameHasVal;
		public string _TargetServerName;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public string TargetServerName
		{
			get { return this._TargetServerName; }
			set { this._TargetServerName = value; this.TargetServerNameHasVal = true; }
		}
		/// <summary>Gets whether the "TargetServerName" field is set</summary>
		public bool TargetServerNameSpecified
		{
			get { return (TargetServerName != null) && TargetServerNameHasVal; }
		}

		private bool TargetNameHasVal;
		public string _TargetName;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public string TargetName
		{
			get { return this._TargetName; }
			set { this._TargetName = value; this.TargetNameHasVal = true; }
		}
		/// <summary>Gets whether the "TargetName" field is set</summary>
		public bool TargetNameSpecified
		{
			get { return (TargetName != null) && TargetNameHasVal; }
		}

		private bool TargetProfessionHasVal;
		public int _TargetProfession;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public int TargetProfession
		{
			get { return this._TargetProfession; }
			set { this._TargetProfession = value; this.TargetProfessionHasVal = true; }
		}
		/// <summary>Gets whether the "TargetProfession" field is set</summary>
		public bool TargetProfessionSpecified
		{
			get { var _ = this.TargetProfession; return TargetProfessionHasVal; }
		}

		private bool TargetHpHasVal;
		/// <summary>
		/// Long, like the guids and combat power here, while level, profession and sex are int.
		/// </summary>
		public long _TargetHp;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public long TargetHp
		{
			get { return this._TargetHp; }
			set { this._TargetHp = value; this.TargetHpHasVal = true; }
		}
		/// <summary>Gets whether the "TargetHp" field is set</summary>
		public bool TargetHpSpecified
		{
			get { var _ = this.TargetHp; return TargetHpHasVal; }
		}

		private bool TargetPlatformNameHasVal;
		public string _TargetPlatformName;
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
		public string TargetPlatformName
		{
			get { return this._TargetPlatformName; }
			set { this._TargetPlatformName = value; this.TargetPlatformNameHasVal = true; }
		}
		/// <summary>Gets whether the "TargetPlatformName" field is set</summary>
		public bool TargetPlatformNameSpecified
		{
			get { return (TargetPlatformName != null) && TargetPlatformNameHasVal; }
		}

		private bool MyGuidHasVal;
		public long _MyGuid;
		/// <summary>
		/// Sits at tag 8 among the Target members. It is the only member here not named for the
		/// target.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true)]
		public long MyGuid
		{
			get { return this._MyGuid; }
			set { this._MyGuid = value; this.MyGuidHasVal = true; }
		}
		/// <summary>Gets whether the "MyGuid" field is set</summary>
		public bool MyGuidSpecified
		{
			get { var _ = this.MyGuid; return MyGuidHasVal; }
		}

		private bool TargetLvlHasVal;
		public int _TargetLvl;
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true)]
		public int TargetLvl
		{
			get { return this._TargetLvl; }
			set { this._TargetLvl = value; this.TargetLvlHasVal = true; }
		}
		/// <summary>Gets whether the "TargetLvl" field is set</summary>
		public bool TargetLvlSpecified
		{
			get { var _ = this.TargetLvl; return TargetLvlHasVal; }
		}

		private bool TargetCombatPowerHasVal;
		public long _TargetCombatPower;
		/// <summary>
		/// Optional. Leaving it unassigned keeps TargetCombatPowerSpecified false, so the member
		/// can be left out instead of sending 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false)]
		public long TargetCombatPower
		{
			get { return this._TargetCombatPower; }
			set { this._TargetCombatPower = value; this.TargetCombatPowerHasVal = true; }
		}
		/// <summary>Gets whether the "TargetCombatPower" field is set</summary>
		public bool TargetCombatPowerSpecified
		{
			get { var _ = this.TargetCombatPower; return TargetCombatPowerHasVal; }
		}

		private bool TargetHeadPeiShiIdHasVal;
		public int _TargetHeadPeiShiId;
		/// <summary>
		/// Optional int. An explicit 0 counts as set, while a never-assigned value does not.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false)]
		public int TargetHeadPeiShiId
		{
			get { return this._TargetHeadPeiShiId; }
			set { this._TargetHeadPeiShiId = value; this.TargetHeadPeiShiIdHasVal = true; }
		}
		/// <summary>Gets whether the "TargetHeadPeiShiId" field is set</summary>
		public bool TargetHeadPeiShiIdSpecified
		{
			get { var _ = this.TargetHeadPeiShiId; return TargetHeadPeiShiIdHasVal; }
		}

		private bool TargetSexHasVal;
		public int _TargetSex;
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = true)]
		public int TargetSex
		{
			get { return this._TargetSex; }
			set { this._TargetSex = value; this.TargetSexHasVal = true; }
		}
		/// <summary>Gets whether the "TargetSex" field is set</summary>
		public bool TargetSexSpecified
		{
			get { var _ = this.TargetSex; return TargetSexHasVal; }
		}
	}


	/// <summary>
	/// The only member is a required long. ServerTime = 0 still makes ServerTimeSpecified true.
	/// </summary>
	[global::MessageAttribute(889), global::ProtoBuf.ProtoContractAttribute()]
	public class GC_EnterLadder
	{
		private bool ServerTimeHasVal;
		public long _ServerTime;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long ServerTime
		{
			get { return this._ServerTime; }
			set { this._ServerTime = value; this.ServerTimeHasVal = true; }
		}
		/// <summary>Gets whether the "ServerTime" field is set</summary>
		public bool ServerTimeSpecified
		{
			get { var _ = this.ServerTime; return ServerTimeHasVal; }
		}
	}


	/// <summary>
	/// Members use lower-case names; each Specified property matches its member's exact spelling.
	/// result is required, while score and honor are optional.
	/// </summary>
	[global::MessageAttribute(890), global::ProtoBuf.ProtoContractAttribute()]
	public class GC_Ladder_Round_Result
	{

		private bool resultHasVal;
		public int _result;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int result
		{
			get { return this._result; }
			set { this._result = value; this.resultHasVal = true; }
		}
		/// <summary>Gets whether the "result" field is set</summary>
		public bool resultSpecified
		{
			get { var _ = this.result; return resultHasVal; }
		}

		private bool scoreHasVal;
		public int _score;
		/// <summary>
		/// Optional. Leaving it unassigned keeps scoreSpecified false, so the member is skipped
		/// rather than written as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public int score
		{
			get { return this._score; }
			set { this._score = value; this.scoreHasVal = true; }
		}
		/// <summary>Gets whether the "score" field is set</summary>
		public bool scoreSpecified
		{
			get { var _ = this.score; return scoreHasVal; }
		}

		private bool honorHasVal;
		public int _honor;
		/// <summary>
		/// Same rule as score: the flag, not the value, decides whether honor is written.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		public int honor
		{
			get { return this._honor; }
			set { this._honor = value; this.honorHasVal = true; }
		}
		/// <summary>Gets whether the "honor" field is set</summary>
		public bool honorSpecified
		{
			get { var _ = this.honor; return honorHasVal; }
		}
	}


	/// <summary>
	/// ShopId is required and ShopCount is optional.
	/// </summary>
	[global::MessageAttribute(891), global::ProtoBuf.ProtoContractAttribute()]
	public class CG_BuyOffLineCard
	{
		private bool ShopIdHasVal;
		public int _ShopId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int ShopId
		{
			get { return this._ShopId; }
			set { this._ShopId = value; this.ShopIdHasVal = true; }
		}
		/// <summary>Gets whether the "ShopId" field is set</summary>
		public bool ShopIdSpecified
		{
			get { var _ = this.ShopId; return ShopIdHasVal; }
		}

		private bool ShopCountHasVal;
		public int _ShopCount;
		/// <summary>
		/// If ShopCount is never assigned, ShopCountSpecified stays false and protobuf-net skips
		/// it. A reader then gets the default 0 with its flag still down.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public int ShopCount
		{
			get { return this._ShopCount; }
			set { this._ShopCount = value; this.ShopCountHasVal = true; }
		}
		/// <summary>Gets whether the "ShopCount" field is set</summary>
		public bool ShopCountSpecified
		{
			get { var _ = this.ShopCount; return ShopCountHasVal; }
		}
	}
}
