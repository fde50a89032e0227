/*
 * Defines protobuf-net message contracts for guild management, player attributes and mail. Each
 * class carries a Message number from 275 to 311, mostly as CG_ request and GC_ reply pairs with
 * consecutive numbers. Every scalar member follows one pattern: a public backing field, a private
 * flag that only the property setter raises, and a read-only Specified property that reports
 * whether the value was set. The ProtoMember attribute sits on the property, so values read from
 * the wire also pass through the setter and raise the flag. Repeated members are plain lists
 * created empty at construction, with no flag.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Garrevex
{
	// Req CG_SearchGuild 
	[Message(275)]
	[ProtoContract]
	public class CG_SearchGuild
	{
		/// <summary>
		/// Raised only by the SearchString setter and never lowered. Once any value is assigned,
		/// including null, the member counts as set for the rest of the object's life.
		/// </summary>
		private bool SearchStringHasVal;
		/// <summary>
		/// Writing this public field directly skips the setter. The flag then stays false, and
		/// SearchStringSpecified keeps returning false even though the field holds text.
		/// </summary>
		public string _SearchString;
		[ProtoMember(1, IsRequired = true)]
		public string SearchString
		{
			get
			{
				return _SearchString;
			}

			set
			{
				_SearchString = value;
				SearchStringHasVal = true;
			}
		}
		/// <summary>
		/// For string members both checks must pass. Assigning null through the setter raises the
		/// flag, but the null test still makes this return false, so a null string is treated as
		/// absent rather than as a value.
		/// </summary>
		public bool SearchStringSpecified
		{
			get
			{
				return SearchString != null && SearchStringHasVal;
			}
		}
		/// <summary>
		/// Same flag scheme as the search text, but for an int, where the null case cannot occur.
		/// </summary>
		private bool SearchTypeHasVal;
		public int _SearchType;
		[ProtoMember(2, IsRequired = true)]
		public int SearchType
		{
			get
			{
				return _SearchType;
			}

			set
			{
				_SearchType = value;
				SearchTypeHasVal = true;
			}
		}
		/// <summary>
		/// For value-type members only the flag decides. After SearchType = 0 this returns true and
		/// the 0 counts as set, while a fresh object holding the same 0 in _SearchType returns
		/// false.
		/// </summary>
		public bool SearchTypeSpecified
		{
			get
			{
				this.SearchType.ToString();
				return SearchTypeHasVal;
			}
		}
	}

	// Ack GC_SearchGuild_Ret 
	[Message(276)]
	[ProtoContract]
	public class GC_SearchGuild_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		/// <summary>
		/// Result is field 1 in every message here that has one. The setter raises ResultHasVal, so
		/// a Result of 0 assigned by the sender still reports as specified.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
		/// <summary>
		/// Repeated field with no presence flag. The list starts empty rather than null, so callers
		/// can add to it or enumerate it without a null check, and an empty list means no guild ids
		/// were returned.
		/// </summary>
		[ProtoMember(2)]
		public List<long> GuildId = new List<long>();
	}

	// Req CG_QuickApplyGuild 
	[Message(277)]
	[ProtoContract]
	public class CG_QuickApplyGuild
	{
		/// <summary>
		/// Optional placeholder member. A request built with new and left alone has blankSpecified
		/// false, so the message can be built with no fields set at all.
		/// </summary>
		private bool blankHasVal;
		public string _blank;
		[ProtoMember(1, IsRequired = false)]
		public string blank
		{
			get
			{
				return _blank;
			}

			set
			{
				_blank = value;
				blankHasVal = true;
			}
		}
		public bool blankSpecified
		{
			get
			{
				return blank != null && blankHasVal;
			}
		}
	}

	// Ack GC_QuickApplyGuild_Ret 
	[Message(278)]
	[ProtoContract]
	public class GC_QuickApplyGuild_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
		/// <summary>
		/// Same repeated-id shape as in the search reply, followed by an optional name as field 3.
		/// </summary>
		[ProtoMember(2)]
		public List<long> GuildId = new List<long>();
		private bool GuildNameHasVal;
		public string _GuildName;
		[ProtoMember(3, IsRequired = false)]
		public string GuildName
		{
			get
			{
				return _GuildName;
			}

			set
			{
				_GuildName = value;
				GuildNameHasVal = true;
			}
		}
		/// <summary>
		/// GuildName is optional in this reply. It reads as absent both when never assigned and
		/// when assigned null, so readers should test this property before using GuildName.
		/// </summary>
		public bool GuildNameSpecified
		{
			get
			{
				return GuildName != null && GuildNameHasVal;
			}
		}
	}

	// Req CG_GetGuildInheritor 
	[Message(279)]
	[ProtoContract]
	public class CG_GetGuildInheritor
	{
		/// <summary>
		/// Guild ids are 64-bit here and in every request below that names a guild, so narrowing
		/// them to int would lose values above int.MaxValue.
		/// </summary>
		private bool GuildIdHasVal;
		public long _GuildId;
		[ProtoMember(1, IsRequired = true)]
		public long GuildId
		{
			get
			{
				return _GuildId;
			}

			set
			{
				_GuildId = value;
				GuildIdHasVal = true;
			}
		}
		public bool GuildIdSpecified
		{
			get
			{
				GuildId.ToString();
				return GuildIdHasVal;
			}
		}
	}

	// Ack GC_GetGuildInheritor_Ret 
	[Message(280)]
	[ProtoContract]
	public class GC_GetGuildInheritor_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
		private bool InheritorNameHasVal;
		public string _InheritorName;
		/// <summary>
		/// InheritorName is optional, so the reply can report a Result without a name. Check
		/// InheritorNameSpecified rather than assuming a non-null string.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public string InheritorName
		{
			get
			{
				return _InheritorName;
			}

			set
			{
				_InheritorName = value;
				InheritorNameHasVal = true;
			}
		}
		public bool InheritorNameSpecified
		{
			get
			{
				return InheritorName != null && InheritorNameHasVal;
			}
		}
	}

	// Req CG_QuitGuild 
	[Message(281)]
	[ProtoContract]
	public class CG_QuitGuild
	{
		/// <summary>
		/// Only the guild id is sent, and the reply GC_QuitGuild_Ret carries nothing back but
		/// Result.
		/// </summary>
		private bool GuildIdHasVal;
		public long _GuildId;
		[ProtoMember(1, IsRequired = true)]
		public long GuildId
		{
			get
			{
				return _GuildId;
			}

			set
			{
				_GuildId = value;
				GuildIdHasVal = true;
			}
		}
		public bool GuildIdSpecified
		{
			get
			{
				GuildId.ToString();
				return GuildIdHasVal;
			}
		}
	}

	// Ack GC_QuitGuild_Ret 
	[Message(282)]
	[ProtoContract]
	public class GC_QuitGuild_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
	}

	// Req CG_GetAllGuildData 
	[Message(283)]
	[ProtoContract]
	public class CG_GetAllGuildData
	{
		/// <summary>
		/// Same optional placeholder as in CG_QuickApplyGuild, and leaving it unset is enough to
		/// build the request.
		/// </summary>
		private bool blankHasVal;
		public string _blank;
		[ProtoMember(1, IsRequired = false)]
		public string blank
		{
			get
			{
				return _blank;
			}

			set
			{
				_blank = value;
				blankHasVal = true;
			}
		}
		public bool blankSpecified
		{
			get
			{
				return blank != null && blankHasVal;
			}
		}
	}

	// Ack GC_GetAllGuildData_Ret 
	[Message(284)]
	[ProtoContract]
	public class GC_GetAllGuildData_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
		/// <summary>
		/// Each guild arrives as a whole WELTATROGuildData element. The order is the order the elements
		/// arrive in on the wire.
		/// </summary>
		[ProtoMember(2)]
		public List<WELTATROGuildData> GuildData = new List<WELTATROGuildData>();
	}

	// Req CG_GetAllGuildMembersData 
	[Message(285)]
	[ProtoContract]
	public class CG_GetAllGuildMembersData
	{
		private bool GuildIdHasVal;
		public long _GuildId;
		[ProtoMember(1, IsRequired = true)]
		public long GuildId
		{
			get
			{
				return _GuildId;
			}

			set
			{
				_GuildId = value;
				GuildIdHasVal = true;
			}
		}
		public bool GuildIdSpecified
		{
			get
			{
				GuildId.ToString();
				return GuildIdHasVal;
			}
		}
		/// <summary>
		/// Stage is sent as a 64-bit value here, but GC_GetAllGuildMembersData_Ret returns Stage as
		/// an int. Copying a request's stage into a reply therefore needs an explicit conversion.
		/// </summary>
		private bool StageHasVal;
		public long _Stage;
		[ProtoMember(2, IsRequired = true)]
		public long Stage
		{
			get
			{
				return _Stage;
			}

			set
			{
				_Stage = value;
				StageHasVal = true;
			}
		}
		public bool StageSpecified
		{
			get
			{
				Stage.ToString();
				return StageHasVal;
			}
		}
	}

	// Ack GC_GetAllGuildMembersData_Ret 
	[Message(286)]
	[ProtoContract]
	public class GC_GetAllGuildMembersData_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
		private bool GuildDataHasVal;
		public WELTATROGuildData _GuildData;
		/// <summary>
		/// A single nested WELTATROGuildData rather than a list. GuildDataSpecified is false when
		/// it was never assigned or was assigned null, so check it before reading members of
		/// GuildData.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public WELTATROGuildData GuildData
		{
			get
			{
				return _GuildData;
			}

			set
			{
				_GuildData = value;
				GuildDataHasVal = true;
			}
		}
		public bool GuildDataSpecified
		{
			get
			{
				return GuildData != null && GuildDataHasVal;
			}
		}
		/// <summary>
		/// The int counterpart of the request's long Stage. As with the other int members, a 0 set
		/// through the setter counts as specified.
		/// </summary>
		private bool StageHasVal;
		public int _Stage;
		[ProtoMember(3, IsRequired = true)]
		public int Stage
		{
			get
			{
				return _Stage;
			}

			set
			{
				_Stage = value;
				StageHasVal = true;
			}
		}
		public bool StageSpecified
		{
			get
			{
				Stage.ToString();
				return StageHasVal;
			}
		}
	}

	// Req CG_GetGuildAnnouncement 
	[Message(287)]
	[ProtoContract]
	public class CG_GetGuildAnnouncement
	{
		private bool GuildIdHasVal;
		public long _GuildId;
		[ProtoMember(1, IsRequired = true)]
		public long GuildId
		{
			get
			{
				return _GuildId;
			}

			set
			{
				_GuildId = value;
				GuildIdHasVal = true;
			}
		}
		public bool GuildIdSpecified
		{
			get
			{
				GuildId.ToString();
				return GuildIdHasVal;
			}
		}
	}

	// Ack GC_GetGuildAnnouncement_Ret 
	[Message(288)]
	[ProtoContract]
	public class GC_GetGuildAnnouncement_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
		/// <summary>
		/// Announcements arrive as a repeated list, which is empty rather than null when none were
		/// sent.
		/// </summary>
		[ProtoMember(2)]
		public List<WELTATROGuildAnnouncement> Announcement = new List<WELTATROGuildAnnouncement>();
	}

	// Req CG_GetGuildProposers 
	[Message(289)]
	[ProtoContract]
	public class CG_GetGuildProposers
	{
		private bool GuildIdHasVal;
		public long _GuildId;
		[ProtoMember(1, IsRequired = true)]
		public long GuildId
		{
			get
			{
				return _GuildId;
			}

			set
			{
				_GuildId = value;
				GuildIdHasVal = true;
			}
		}
		public bool GuildIdSpecified
		{
			get
			{
				GuildId.ToString();
				return GuildIdHasVal;
			}
		}
	}

	// Ack GC_GetGuildProposers_Ret 
	[Message(290)]
	[ProtoContract]
	public class GC_GetGuildProposers_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
		/// <summary>
		/// Proposers likewise arrive in a list that starts empty and has no Specified property; an
		/// empty list is the only sign that none came back.
		/// </summary>
		[ProtoMember(2)]
		public List<WELTATROGuildProposer> Proposers = new List<WELTATROGuildProposer>();
	}

	// Req CG_ClearGuildProposers 
	[Message(291)]
	[ProtoContract]
	public class CG_ClearGuildProposers
	{
		/// <summary>
		/// Carries just the guild id. The matching reply returns only Result, so it gives no detail
		/// about the cleared entries.
		/// </summary>
		private bool GuildIdHasVal;
		public long _GuildId;
		[ProtoMember(1, IsRequired = true)]
		public long GuildId
		{
			get
			{
				return _GuildId;
			}

			set
			{
				_GuildId = value;
				GuildIdHasVal = true;
			}
		}
		public bool GuildIdSpecified
		{
			get
			{
				GuildId.ToString();
				return GuildIdHasVal;
			}
		}
	}

	// Ack GC_ClearGuildProposers_Ret 
	[Message(292)]
	[ProtoContract]
	public class GC_ClearGuildProposers_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
	}

	// Req CG_SetGuildDesc 
	[Message(293)]
	[ProtoContract]
	public class CG_SetGuildDesc
	{
		private bool GuildIdHasVal;
		public long _GuildId;
		[ProtoMember(1, IsRequired = true)]
		public long GuildId
		{
			get
			{
				return _GuildId;
			}

			set
			{
				_GuildId = value;
				GuildIdHasVal = true;
			}
		}
		public bool GuildIdSpecified
		{
			get
			{
				GuildId.ToString();
				return GuildIdHasVal;
			}
		}
		private bool DescHasVal;
		public string _Desc;
		/// <summary>
		/// Required string. Assigning null still raises DescHasVal, but DescSpecified stays false
		/// because of its null check.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public string Desc
		{
			get
			{
				return _Desc;
			}

			set
			{
				_Desc = value;
				DescHasVal = true;
			}
		}
		public bool DescSpecified
		{
			get
			{
				return Desc != null && DescHasVal;
			}
		}
	}

	// Ack GC_SetGuildDesc_Ret 
	[Message(294)]
	[ProtoContract]
	public class GC_SetGuildDesc_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
		private bool DescHasVal;
		public string _Desc;
		/// <summary>
		/// Unlike the request's Desc, the reply's Desc is optional, so it may be absent even when
		/// Result is present.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public string Desc
		{
			get
			{
				return _Desc;
			}

			set
			{
				_Desc = value;
				DescHasVal = true;
			}
		}
		public bool DescSpecified
		{
			get
			{
				return Desc != null && DescHasVal;
			}
		}
	}

	// Req CG_SetGuildName 
	[Message(295)]
	[ProtoContract]
	public class CG_SetGuildName
	{
		private bool GuildIdHasVal;
		public long _GuildId;
		[ProtoMember(1, IsRequired = true)]
		public long GuildId
		{
			get
			{
				return _GuildId;
			}

			set
			{
				_GuildId = value;
				GuildIdHasVal = true;
			}
		}
		public bool GuildIdSpecified
		{
			get
			{
				GuildId.ToString();
				return GuildIdHasVal;
			}
		}
		private bool NameHasVal;
		public string _Name;
		/// <summary>
		/// Same required-string rule as Desc in CG_SetGuildDesc: a null Name reports as not
		/// specified.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public string Name
		{
			get
			{
				return _Name;
			}

			set
			{
				_Name = value;
				NameHasVal = true;
			}
		}
		public bool NameSpecified
		{
			get
			{
				return Name != null && NameHasVal;
			}
		}
	}

	// Ack GC_SetGuildName_Ret 
	[Message(296)]
	[ProtoContract]
	public class GC_SetGuildName_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
		private bool NameHasVal;
		public string _Name;
		/// <summary>
		/// Optional in the reply, so test NameSpecified before relying on Name.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public string Name
		{
			get
			{
				return _Name;
			}

			set
			{
				_Name = value;
				NameHasVal = true;
			}
		}
		public bool NameSpecified
		{
			get
			{
				return Name != null && NameHasVal;
			}
		}
	}

	// Req CG_SetGuildWx 
	[Message(297)]
	[ProtoContract]
	public class CG_SetGuildWx
	{
		private bool GuildIdHasVal;
		public long _GuildId;
		[ProtoMember(1, IsRequired = true)]
		public long GuildId
		{
			get
			{
				return _GuildId;
			}

			set
			{
				_GuildId = value;
				GuildIdHasVal = true;
			}
		}
		public bool GuildIdSpecified
		{
			get
			{
				GuildId.ToString();
				return GuildIdHasVal;
			}
		}
		private bool WeixingHasVal;
		public string _Weixing;
		/// <summary>
		/// Required string sent with the guild id. The reply GC_SetGuildWx_Ret returns only Result,
		/// with no echo of the value.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public string Weixing
		{
			get
			{
				return _Weixing;
			}

			set
			{
				_Weixing = value;
				WeixingHasVal = true;
			}
		}
		public bool WeixingSpecified
		{
			get
			{
				return Weixing != null && WeixingHasVal;
			}
		}
	}

	// Ack GC_SetGuildWx_Ret 
	[Message(298)]
	[ProtoContract]
	public class GC_SetGuildWx_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
	}

	// Req CG_UpgradeGuild 
	[Message(299)]
	[ProtoContract]
	public class CG_UpgradeGuild
	{
		private bool GuildIdHasVal;
		public long _GuildId;
		[ProtoMember(1, IsRequired = true)]
		public long GuildId
		{
			get
			{
				return _GuildId;
			}

			set
			{
				_GuildId = value;
				GuildIdHasVal = true;
			}
		}
		public bool GuildIdSpecified
		{
			get
			{
				GuildId.ToString();
				return GuildIdHasVal;
			}
		}
	}

	// Ack GC_UpgradeGuild_Ret 
	[Message(300)]
	[ProtoContract]
	public class GC_UpgradeGuild_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
		/// <summary>
		/// GuildLevel and GuildCapital are both required ints that arrive alongside Result. Each
		/// Specified property reports only whether its own setter ran.
		/// </summary>
		private bool GuildLevelHasVal;
		public int _GuildLevel;
		[ProtoMember(2, IsRequired = true)]
		public int GuildLevel
		{
			get
			{
				return _GuildLevel;
			}

			set
			{
				_GuildLevel = value;
				GuildLevelHasVal = true;
			}
		}
		public bool GuildLevelSpecified
		{
			get
			{
				GuildLevel.ToString();
				return GuildLevelHasVal;
			}
		}
		private bool GuildCapitalHasVal;
		public int _GuildCapital;
		[ProtoMember(3, IsRequired = true)]
		public int GuildCapital
		{
			get
			{
				return _GuildCapital;
			}

			set
			{
				_GuildCapital = value;
				GuildCapitalHasVal = true;
			}
		}
		public bool GuildCapitalSpecified
		{
			get
			{
				GuildCapital.ToString();
				return GuildCapitalHasVal;
			}
		}
	}

	// Req CG_UpgradeFormation 
	[Message(301)]
	[ProtoContract]
	public class CG_UpgradeFormation
	{
		private bool TypeHasVal;
		public int _Type;
		/// <summary>
		/// Inside this class the simple name Type binds to this property rather than to
		/// System.Type, because member lookup comes before namespace lookup. Code here that needs
		/// the framework type must qualify it.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get
			{
				return _Type;
			}

			set
			{
				_Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified
		{
			get
			{
				this.Type.ToString();
				return TypeHasVal;
			}
		}
	}

	// Ack GC_UpgradeFormation_Ret 
	[Message(302)]
	[ProtoContract]
	public class GC_UpgradeFormation_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
	}

	// Req CG_UpgradePlayerFormation 
	[Message(303)]
	[ProtoContract]
	public class CG_UpgradePlayerFormation
	{
		private bool GuildIdHasVal;
		public long _GuildId;
		[ProtoMember(1, IsRequired = true)]
		public long GuildId
		{
			get
			{
				return _GuildId;
			}

			set
			{
				_GuildId = value;
				GuildIdHasVal = true;
			}
		}
		public bool GuildIdSpecified
		{
			get
			{
				GuildId.ToString();
				return GuildIdHasVal;
			}
		}
		private bool FormationIndexHasVal;
		public int _FormationIndex;
		/// <summary>
		/// FormationIndex is a required int in this request, and the reply
		/// GC_UpgradePlayerFormation_Ret carries a required FormationIndex as well.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int FormationIndex
		{
			get
			{
				return _FormationIndex;
			}

			set
			{
				_FormationIndex = value;
				FormationIndexHasVal = true;
			}
		}
		public bool FormationIndexSpecified
		{
			get
			{
				this.FormationIndex.ToString();
				return FormationIndexHasVal;
			}
		}
	}

	// Ack GC_UpgradePlayerFormation_Ret 
	[Message(304)]
	[ProtoContract]
	public class GC_UpgradePlayerFormation_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
		private bool FormationIndexHasVal;
		public int _FormationIndex;
		[ProtoMember(2, IsRequired = true)]
		public int FormationIndex
		{
			get
			{
				return _FormationIndex;
			}

			set
			{
				_FormationIndex = value;
				FormationIndexHasVal = true;
			}
		}
		public bool FormationIndexSpecified
		{
			get
			{
				this.FormationIndex.ToString();
				return FormationIndexHasVal;
			}
		}
		private bool MoneyTypeHasVal;
		public int _MoneyType;
		/// <summary>
		/// Optional int, unlike the two required members before it. A reply without it leaves
		/// MoneyTypeSpecified false and MoneyType at 0, so 0 alone does not show whether a value
		/// was sent.
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public int MoneyType
		{
			get
			{
				return _MoneyType;
			}

			set
			{
				_MoneyType = value;
				MoneyTypeHasVal = true;
			}
		}
		public bool MoneyTypeSpecified
		{
			get
			{
				this.MoneyType.ToString();
				return MoneyTypeHasVal;
			}
		}
	}

	// Req CG_GetNewBaseAttr 
	[Message(305)]
	[ProtoContract]
	public class CG_GetNewBaseAttr
	{
		private bool Param1HasVal;
		public int _Param1;
		/// <summary>
		/// A single required int. The reply GC_GetNewBaseAttr_Ret answers with attribute values
		/// instead of a Result code.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int Param1
		{
			get
			{
				return _Param1;
			}

			set
			{
				_Param1 = value;
				Param1HasVal = true;
			}
		}
		public bool Param1Specified
		{
			get
			{
				Param1.ToString();
				return Param1HasVal;
			}
		}
	}

	// Ack GC_GetNewBaseAttr_Ret 
	[Message(306)]
	[ProtoContract]
	public class GC_GetNewBaseAttr_Ret
	{
		/// <summary>
		/// This reply has no Result member. Fields 1 to 7 are all required attribute values, each
		/// with its own flag.
		/// </summary>
		private bool BaseMaxHpHasVal;
		public int _BaseMaxHp;
		[ProtoMember(1, IsRequired = true)]
		public int BaseMaxHp
		{
			get
			{
				return _BaseMaxHp;
			}

			set
			{
				_BaseMaxHp = value;
				BaseMaxHpHasVal = true;
			}
		}
		public bool BaseMaxHpSpecified
		{
			get
			{
				BaseMaxHp.ToString();
				return BaseMaxHpHasVal;
			}
		}
		private bool BasePMDefenceHasVal;
		public int _BasePMDefence;
		[ProtoMember(2, IsRequired = true)]
		public int BasePMDefence
		{
			get
			{
				return _BasePMDefence;
			}

			set
			{
				_BasePMDefence = value;
				BasePMDefenceHasVal = true;
			}
		}
		public bool BasePMDefenceSpecified
		{
			get
			{
				BasePMDefence.ToString();
				return BasePMDefenceHasVal;
			}
		}
		/// <summary>
		/// PMAttack is the one 64-bit field among these attributes, while the other six are int.
		/// </summary>
		private bool PMAttackHasVal;
		public long _PMAttack;
		[ProtoMember(3, IsRequired = true)]
		public long PMAttack
		{
			get
			{
				return _PMAttack;
			}

			set
			{
				_PMAttack = value;
				PMAttackHasVal = true;
			}
		}
		public bool PMAttackSpecified
		{
			get
			{
				PMAttack.ToString();
				return PMAttackHasVal;
			}
		}
		private bool BaseMissHasVal;
		public int _BaseMiss;
		[ProtoMember(4, IsRequired = true)]
		public int BaseMiss
		{
			get
			{
				return _BaseMiss;
			}

			set
			{
				_BaseMiss = value;
				BaseMissHasVal = true;
			}
		}
		public bool BaseMissSpecified
		{
			get
			{
				BaseMiss.ToString();
				return BaseMissHasVal;
			}
		}
		private bool BaseHitHasVal;
		public int _BaseHit;
		[ProtoMember(5, IsRequired = true)]
		public int BaseHit
		{
			get
			{
				return _BaseHit;
			}

			set
			{
				_BaseHit = value;
				BaseHitHasVal = true;
			}
		}
		public bool BaseHitSpecified
		{
			get
			{
				BaseHit.ToString();
				return BaseHitHasVal;
			}
		}
		private bool ElemAttackHasVal;
		public int _ElemAttack;
		[ProtoMember(6, IsRequired = true)]
		public int ElemAttack
		{
			get
			{
				return _ElemAttack;
			}

			set
			{
				_ElemAttack = value;
				ElemAttackHasVal = true;
			}
		}
		public bool ElemAttackSpecified
		{
			get
			{
				ElemAttack.ToString();
				return ElemAttackHasVal;
			}
		}
		private bool ElemDefenceHasVal;
		public int _ElemDefence;
		[ProtoMember(7, IsRequired = true)]
		public int ElemDefence
		{
			get
			{
				return _ElemDefence;
			}

			set
			{
				_ElemDefence = value;
				ElemDefenceHasVal = true;
			}
		}
		public bool ElemDefenceSpecified
		{
			get
			{
				ElemDefence.ToString();
				return ElemDefenceHasVal;
			}
		}
	}

	// Req CG_GetDividend 
	[Message(307)]
	[ProtoContract]
	public class CG_GetDividend
	{
		private bool GuildIdHasVal;
		public long _GuildId;
		/// <summary>
		/// Same 64-bit guild id as the other guild requests, and the reply returns only Result.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public long GuildId
		{
			get
			{
				return _GuildId;
			}

			set
			{
				_GuildId = value;
				GuildIdHasVal = true;
			}
		}
		public bool GuildIdSpecified
		{
			get
			{
				GuildId.ToString();
				return GuildIdHasVal;
			}
		}
	}

	// Ack GC_GetDividend_Ret 
	[Message(308)]
	[ProtoContract]
	public class GC_GetDividend_Ret
	{
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
	}

	// Ack GC_Sync_MailData 
	[Message(309)]
	[ProtoContract]
	public class GC_Sync_MailData
	{
		/// <summary>
		/// The Mails list is field 1, starts empty and has no flag. An empty list and a message
		/// with no mails look the same to the reader.
		/// </summary>
		[ProtoMember(1)]
		public List<WELTATROMailData> Mails = new List<WELTATROMailData>();
		private bool TypeHasVal;
		public int _Type;
		/// <summary>
		/// Optional int after the list. TypeSpecified is false when the sender left it out, and
		/// Type then reads 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public int Type
		{
			get
			{
				return _Type;
			}

			set
			{
				_Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified
		{
			get
			{
				this.Type.ToString();
				return TypeHasVal;
			}
		}
	}

	// Ack GC_NewMailNotify 
	[Message(310)]
	[ProtoContract]
	public class GC_NewMailNotify
	{
		/// <summary>
		/// Result is this notification's only member.
		/// </summary>
		private bool ResultHasVal;
		public int _Result;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}

			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				this.Result.ToString();
				return ResultHasVal;
			}
		}
	}

	// Req CG_OpenMail 
	[Message(311)]
	[ProtoContract]
	public class CG_OpenMail
	{
		/// <summary>
		/// Raised by the MailGuid setter, including when deserialization fills the property.
		/// </summary>
		private bool MailGuidHasVal;
		/// <summary>
		/// The mail is identified by a long. Take it from the WELTATROMailData received, since 0 is only
		/// meaningful once assigned.
		/// </summary>
		public long _MailGuid;
		[ProtoMember(1, IsRequired = true)]
		public long MailGuid
		{
			get
			{
				return _MailGuid;
			}

			set
			{
				_MailGuid = value;
				MailGuidHasVal = true;
			}
		}
		/// <summary>
		/// Reports the flag only, so a MailGuid of 0 assigned through the setter still counts as
		/// specified.
		/// </summary>
		public bool MailGuidSpecified
		{
			get
			{
				MailGuid.ToString();
				return MailGuidHasVal;
			}
		}
	}
}
