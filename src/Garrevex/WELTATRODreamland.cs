/*
 * Defines protobuf-net message contracts, each tagged with a MessageAttribute number from 1837 to
 * 1847, whose only behaviour is storing values and recording which ones were assigned.
 * WELTATRODreamland holds lists of WELTATRODreamlandBase and WELTATRODreamlandFetter entries, and
 * each base entry holds its own list of WELTATRODreamlandLockEquip. WELTATROOfflineReward nests
 * WELTATROOfflineItem in the same way. Every scalar member has the same three parts: a public
 * backing field, a property whose setter stores the value and raises a private HasVal flag, and a
 * read-only Specified property that reports that flag.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
namespace Garrevex
{
	/// <summary>
	/// Root of the dreamland tree. Both lists are created empty at construction, so code can
	/// iterate them on a fresh object without a null check.
	/// </summary>
	[MessageAttribute((ushort)1837)]
	[ProtoContract]
	public class WELTATRODreamland
	{
		/// <summary>
		/// Repeated field with tag 1. Entries keep the order they were added or read in, and
		/// duplicates are kept.
		/// </summary>
		[ProtoMember(1)]
		public List<WELTATRODreamlandBase> Base = new List<WELTATRODreamlandBase>();
		[ProtoMember(2)]
		public List<WELTATRODreamlandFetter> Fetter = new List<WELTATRODreamlandFetter>();
	}

	[MessageAttribute((ushort)1838)]
	[ProtoContract]
	public class WELTATRODreamlandBase
	{
		/// <summary>
		/// Starts false and only the TabId setter raises it. Nothing in the class lowers it again,
		/// so assigning any value, including 0, marks the member as set for the life of the object.
		/// </summary>
		private bool TabIdHasVal = false;
		/// <summary>
		/// The backing field is public. Writing _TabId directly stores the value but leaves
		/// TabIdHasVal false, so TabIdSpecified still reports the member as unset. Assign through
		/// TabId whenever the flag matters.
		/// </summary>
		public int _TabId = default(int);
		[ProtoMember(1, IsRequired = true)]
		public int TabId
		{
			get{ return _TabId; }
			set
			{
				_TabId = value;
				TabIdHasVal = true;
			}
		}
		/// <summary>
		/// TabId is a non-nullable int, so comparing it with null is always true and this property
		/// returns exactly TabIdHasVal. Example: on a new object it is false, and after TabId = 0
		/// it is true even though the stored value is unchanged.
		/// </summary>
		public bool TabIdSpecified
		{
			get{ bool tabIdNotNull = TabId != null; return TabIdHasVal && tabIdNotNull; }
		}
		/// <summary>
		/// Level follows the same pattern as TabId. Its flag changes only through the Level setter.
		/// </summary>
		private bool LevelHasVal = false;
		public int _Level = default(int);
		[ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get{ return _Level; }
			set
			{
				_Level = value;
				LevelHasVal = true;
			}
		}
		/// <summary>
		/// Because Level is an int, this is effectively LevelHasVal alone.
		/// </summary>
		public bool LevelSpecified
		{
			get{ bool levelNotNull = Level != null; return LevelHasVal && levelNotNull; }
		}
		/// <summary>
		/// SkillLevel is a separate tracked member with tag 3. It is set independently of Level, so
		/// either one can be specified without the other.
		/// </summary>
		private bool SkillLevelHasVal = false;
		public int _SkillLevel = default(int);
		[ProtoMember(3, IsRequired = true)]
		public int SkillLevel
		{
			get{ return _SkillLevel; }
			set
			{
				_SkillLevel = value;
				SkillLevelHasVal = true;
			}
		}
		public bool SkillLevelSpecified
		{
			get{ bool skillLevelNotNull = SkillLevel != null; return SkillLevelHasVal && skillLevelNotNull; }
		}
		/// <summary>
		/// UnLockCount is tag 4 and follows the same flag rule. The UnLockCount setter does not
		/// check its value against the LockEquip list, and the two are not tied together anywhere.
		/// </summary>
		private bool UnLockCountHasVal = false;
		public int _UnLockCount = default(int);
		[ProtoMember(4, IsRequired = true)]
		public int UnLockCount
		{
			get{ return _UnLockCount; }
			set
			{
				_UnLockCount = value;
				UnLockCountHasVal = true;
			}
		}
		public bool UnLockCountSpecified
		{
			get{ bool unLockCountNotNull = UnLockCount != null; return UnLockCountHasVal && unLockCountNotNull; }
		}
		/// <summary>
		/// Repeated nested field with tag 5, created empty. Each element is a
		/// WELTATRODreamlandLockEquip that carries its own Specified flags.
		/// </summary>
		[ProtoMember(5)]
		public List<WELTATRODreamlandLockEquip> LockEquip = new List<WELTATRODreamlandLockEquip>();
	}

	/// <summary>
	/// Holds only a tab id. It is the element type of WELTATRODreamland.Fetter.
	/// </summary>
	[MessageAttribute((ushort)1839)]
	[ProtoContract]
	public class WELTATRODreamlandFetter
	{
		private bool TabIdHasVal = false;
		public int _TabId = default(int);
		[ProtoMember(1, IsRequired = true)]
		public int TabId
		{
			get{ return _TabId; }
			set
			{
				_TabId = value;
				TabIdHasVal = true;
			}
		}
		public bool TabIdSpecified
		{
			// Equal to TabIdHasVal, because an int never compares equal to null.
			get{ bool tabIdNotNull = TabId != null; return TabIdHasVal && tabIdNotNull; }
		}
	}

	/// <summary>
	/// Element of WELTATRODreamlandBase.LockEquip. It reuses tag numbers 1 and 2 for TabId and
	/// Level, which is allowed because tags are scoped to each contract.
	/// </summary>
	[MessageAttribute((ushort)1840)]
	[ProtoContract]
	public class WELTATRODreamlandLockEquip
	{
		private bool TabIdHasVal = false;
		public int _TabId = default(int);
		[ProtoMember(1, IsRequired = true)]
		public int TabId
		{
			get{ return _TabId; }
			set
			{
				_TabId = value;
				TabIdHasVal = true;
			}
		}
		public bool TabIdSpecified
		{
			get{ bool tabIdNotNull = TabId != null; return TabIdHasVal && tabIdNotNull; }
		}
		private bool LevelHasVal = false;
		public int _Level = default(int);
		[ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get{ return _Level; }
			set
			{
				_Level = value;
				LevelHasVal = true;
			}
		}
		public bool LevelSpecified
		{
			get{ bool levelNotNull = Level != null; return LevelHasVal && levelNotNull; }
		}
		/// <summary>
		/// IsEquip is a bool, so the flag is the only way to tell an explicit false from a value
		/// that was never assigned. Example: after IsEquip = false, IsEquipHasVal becomes true
		/// while _IsEquip keeps its default false.
		/// </summary>
		private bool IsEquipHasVal = false;
		public bool _IsEquip = default(bool);
		[ProtoMember(3, IsRequired = true)]
		public bool IsEquip
		{
			get{ return _IsEquip; }
			set
			{
				_IsEquip = value;
				IsEquipHasVal = true;
			}
		}
		public bool IsEquipSpecified
		{
			// Returns IsEquipHasVal, because a bool is never null.
			get{ bool isEquipNotNull = IsEquip != null; return IsEquipHasVal && isEquipNotNull; }
		}
	}

	/// <summary>
	/// Unlike the dreamland types, all four members here are declared IsRequired = false. Their
	/// Specified properties are the only per-object record of which of the four were assigned.
	/// </summary>
	[MessageAttribute((ushort)1841)]
	[ProtoContract]
	public class WELTATROLongTimeTickStruct
	{
		/// <summary>
		/// Tag 1. It stays unspecified until NewTreasureFreeTime is set through the property.
		/// </summary>
		private bool NewTreasureFreeTimeHasVal = false;
		public long _NewTreasureFreeTime = default(long);
		[ProtoMember(1, IsRequired = false)]
		public long NewTreasureFreeTime
		{
			get{ return _NewTreasureFreeTime; }
			set
			{
				_NewTreasureFreeTime = value;
				NewTreasureFreeTimeHasVal = true;
			}
		}
		public bool NewTreasureFreeTimeSpecified
		{
			get{ bool newTreasureFreeTimeNotNull = NewTreasureFreeTime != null; return NewTreasureFreeTimeHasVal && newTreasureFreeTimeNotNull; }
		}
		/// <summary>
		/// Tag 2. It is independent of tag 1, so any combination of the four time members can be
		/// set.
		/// </summary>
		private bool NewTreasureHuaShenFreeTimeHasVal = false;
		public long _NewTreasureHuaShenFreeTime = default(long);
		[ProtoMember(2, IsRequired = false)]
		public long NewTreasureHuaShenFreeTime
		{
			get{ return _NewTreasureHuaShenFreeTime; }
			set
			{
				_NewTreasureHuaShenFreeTime = value;
				NewTreasureHuaShenFreeTimeHasVal = true;
			}
		}
		public bool NewTreasureHuaShenFreeTimeSpecified
		{
			get{ bool newTreasureHuaShenFreeTimeNotNull = NewTreasureHuaShenFreeTime != null; return NewTreasureHuaShenFreeTimeHasVal && newTreasureHuaShenFreeTimeNotNull; }
		}
		/// <summary>
		/// Tag 3 is a separate long with its own flag. Setting it does not touch
		/// NewTreasureFreeTime.
		/// </summary>
		private bool NewTreasureFreeTimeNewHasVal = false;
		public long _NewTreasureFreeTimeNew = default(long);
		[ProtoMember(3, IsRequired = false)]
		public long NewTreasureFreeTimeNew
		{
			get{ return _NewTreasureFreeTimeNew; }
			set
			{
				_NewTreasureFreeTimeNew = value;
				NewTreasureFreeTimeNewHasVal = true;
			}
		}
		public bool NewTreasureFreeTimeNewSpecified
		{
			get{ bool newTreasureFreeTimeNewNotNull = NewTreasureFreeTimeNew != null; return NewTreasureFreeTimeNewHasVal && newTreasureFreeTimeNewNotNull; }
		}
		/// <summary>
		/// Tag 4 completes the set. As with the other three, a value of 0 assigned through the
		/// setter still counts as specified.
		/// </summary>
		private bool NewTreasureHuaShenFreeTimeNewHasVal = false;
		public long _NewTreasureHuaShenFreeTimeNew = default(long);
		[ProtoMember(4, IsRequired = false)]
		public long NewTreasureHuaShenFreeTimeNew
		{
			get{ return _NewTreasureHuaShenFreeTimeNew; }
			set
			{
				_NewTreasureHuaShenFreeTimeNew = value;
				NewTreasureHuaShenFreeTimeNewHasVal = true;
			}
		}
		public bool NewTreasureHuaShenFreeTimeNewSpecified
		{
			get{ bool newTreasureHuaShenFreeTimeNewNotNull = NewTreasureHuaShenFreeTimeNew != null; return NewTreasureHuaShenFreeTimeNewHasVal && newTreasureHuaShenFreeTimeNewNotNull; }
		}
	}

	/// <summary>
	/// Mixes required and optional members. Tags 6, 8, 9, 12 and 13 are declared IsRequired =
	/// false, and every other tag is required.
	/// </summary>
	[MessageAttribute((ushort)1842)]
	[ProtoContract]
	public class WELTATROGreetingCard
	{
		/// <summary>
		/// Tag 1 long. Its Specified property reduces to GuidHasVal.
		/// </summary>
		private bool GuidHasVal = false;
		public long _Guid = default(long);
		[ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get{ return _Guid; }
			set
			{
				_Guid = value;
				GuidHasVal = true;
			}
		}
		public bool GuidSpecified
		{
			get{ bool guidNotNull = Guid != null; return GuidHasVal && guidNotNull; }
		}
		private bool TypeHasVal = false;
		public int _Type = default(int);
		[ProtoMember(2, IsRequired = true)]
		public int Type
		{
			get{ return _Type; }
			set
			{
				_Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified
		{
			get{ bool typeNotNull = Type != null; return TypeHasVal && typeNotNull; }
		}
		/// <summary>
		/// Content is a string, so the null check in ContentSpecified has an effect here.
		/// </summary>
		private bool ContentHasVal = false;
		public string _Content = default(string);
		[ProtoMember(3, IsRequired = true)]
		public string Content
		{
			get{ return _Content; }
			set
			{
				_Content = value;
				ContentHasVal = true;
			}
		}
		/// <summary>
		/// True only when Content was assigned through the setter and the current value is not
		/// null. Example: after Content = null, ContentHasVal is true but ContentSpecified is
		/// false. After Content = "hi", both are true.
		/// </summary>
		public bool ContentSpecified
		{
			get{ bool contentNotNull = Content != null; return ContentHasVal && contentNotNull; }
		}
		private bool TimeHasVal = false;
		public long _Time = default(long);
		[ProtoMember(4, IsRequired = true)]
		public long Time
		{
			get{ return _Time; }
			set
			{
				_Time = value;
				TimeHasVal = true;
			}
		}
		public bool TimeSpecified
		{
			get{ bool timeNotNull = Time != null; return TimeHasVal && timeNotNull; }
		}
		/// <summary>
		/// IsOpened is a bool. Setting it to false still raises IsOpenedHasVal.
		/// </summary>
		private bool IsOpenedHasVal = false;
		public bool _IsOpened = default(bool);
		[ProtoMember(5, IsRequired = true)]
		public bool IsOpened
		{
			get{ return _IsOpened; }
			set
			{
				_IsOpened = value;
				IsOpenedHasVal = true;
			}
		}
		public bool IsOpenedSpecified
		{
			get{ bool isOpenedNotNull = IsOpened != null; return IsOpenedHasVal && isOpenedNotNull; }
		}
		/// <summary>
		/// Optional tag 6. Unlike Guid, the SenderGuid member is declared not required.
		/// </summary>
		private bool SenderGuidHasVal = false;
		public long _SenderGuid = default(long);
		[ProtoMember(6, IsRequired = false)]
		public long SenderGuid
		{
			get{ return _SenderGuid; }
			set
			{
				_SenderGuid = value;
				SenderGuidHasVal = true;
			}
		}
		public bool SenderGuidSpecified
		{
			get{ bool senderGuidNotNull = SenderGuid != null; return SenderGuidHasVal && senderGuidNotNull; }
		}
		/// <summary>
		/// Required string with tag 7. As with Content, it reports unspecified while null, even
		/// after the SenderName setter has run.
		/// </summary>
		private bool SenderNameHasVal = false;
		public string _SenderName = default(string);
		[ProtoMember(7, IsRequired = true)]
		public string SenderName
		{
			get{ return _SenderName; }
			set
			{
				_SenderName = value;
				SenderNameHasVal = true;
			}
		}
		public bool SenderNameSpecified
		{
			get{ bool senderNameNotNull = SenderName != null; return SenderNameHasVal && senderNameNotNull; }
		}
		/// <summary>
		/// Optional int with tag 8 that uses the same flag rule.
		/// </summary>
		private bool SenderMemPaiHasVal = false;
		public int _SenderMemPai = default(int);
		[ProtoMember(8, IsRequired = false)]
		public int SenderMemPai
		{
			get{ return _SenderMemPai; }
			set
			{
				_SenderMemPai = value;
				SenderMemPaiHasVal = true;
			}
		}
		public bool SenderMemPaiSpecified
		{
			get{ bool senderMemPaiNotNull = SenderMemPai != null; return SenderMemPaiHasVal && senderMemPaiNotNull; }
		}
		private bool SenderSexHasVal = false;
		public int _SenderSex = default(int);
		[ProtoMember(9, IsRequired = false)]
		public int SenderSex
		{
			get{ return _SenderSex; }
			set
			{
				_SenderSex = value;
				SenderSexHasVal = true;
			}
		}
		public bool SenderSexSpecified
		{
			get{ bool senderSexNotNull = SenderSex != null; return SenderSexHasVal && senderSexNotNull; }
		}
		/// <summary>
		/// Required long with tag 10. The receiver members mirror the sender members at tags 10 to
		/// 13, with the same split between required and optional.
		/// </summary>
		private bool ReceiverGuidHasVal = false;
		public long _ReceiverGuid = default(long);
		[ProtoMember(10, IsRequired = true)]
		public long ReceiverGuid
		{
			get{ return _ReceiverGuid; }
			set
			{
				_ReceiverGuid = value;
				ReceiverGuidHasVal = true;
			}
		}
		public bool ReceiverGuidSpecified
		{
			get{ bool receiverGuidNotNull = ReceiverGuid != null; return ReceiverGuidHasVal && receiverGuidNotNull; }
		}
		/// <summary>
		/// Required string with tag 11. It is specified only when assigned and non-null.
		/// </summary>
		private bool ReceiverNameHasVal = false;
		public string _ReceiverName = default(string);
		[ProtoMember(11, IsRequired = true)]
		public string ReceiverName
		{
			get{ return _ReceiverName; }
			set
			{
				_ReceiverName = value;
				ReceiverNameHasVal = true;
			}
		}
		public bool ReceiverNameSpecified
		{
			get{ bool receiverNameNotNull = ReceiverName != null; return ReceiverNameHasVal && receiverNameNotNull; }
		}
		/// <summary>
		/// Optional int with tag 12.
		/// </summary>
		private bool ReceiverMenPaiHasVal = false;
		public int _ReceiverMenPai = default(int);
		[ProtoMember(12, IsRequired = false)]
		public int ReceiverMenPai
		{
			get{ return _ReceiverMenPai; }
			set
			{
				_ReceiverMenPai = value;
				ReceiverMenPaiHasVal = true;
			}
		}
		public bool ReceiverMenPaiSpecified
		{
			get{ bool receiverMenPaiNotNull = ReceiverMenPai != null; return ReceiverMenPaiHasVal && receiverMenPaiNotNull; }
		}
		/// <summary>
		/// Optional int with tag 13, the last field of the card.
		/// </summary>
		private bool ReceiverSexHasVal = false;
		public int _ReceiverSex = default(int);
		[ProtoMember(13, IsRequired = false)]
		public int ReceiverSex
		{
			get{ return _ReceiverSex; }
			set
			{
				_ReceiverSex = value;
				ReceiverSexHasVal = true;
			}
		}
		public bool ReceiverSexSpecified
		{
			get{ bool receiverSexNotNull = ReceiverSex != null; return ReceiverSexHasVal && receiverSexNotNull; }
		}
	}

	/// <summary>
	/// Has the same member names, types and tags as StarWishNotice. The two contracts are told
	/// apart only by their MessageAttribute numbers, 1843 and 1844.
	/// </summary>
	[MessageAttribute((ushort)1843)]
	[ProtoContract]
	public class MondayLuckDrawNotice
	{
		/// <summary>
		/// String member, so UserNameSpecified also needs a non-null value.
		/// </summary>
		private bool UserNameHasVal = false;
		public string _UserName = default(string);
		[ProtoMember(1, IsRequired = true)]
		public string UserName
		{
			get{ return _UserName; }
			set
			{
				_UserName = value;
				UserNameHasVal = true;
			}
		}
		public bool UserNameSpecified
		{
			get{ bool userNameNotNull = UserName != null; return UserNameHasVal && userNameNotNull; }
		}
		private bool UserGuidHasVal = false;
		public long _UserGuid = default(long);
		[ProtoMember(2, IsRequired = true)]
		public long UserGuid
		{
			get{ return _UserGuid; }
			set
			{
				_UserGuid = value;
				UserGuidHasVal = true;
			}
		}
		public bool UserGuidSpecified
		{
			get{ bool userGuidNotNull = UserGuid != null; return UserGuidHasVal && userGuidNotNull; }
		}
		/// <summary>
		/// Tags 3 to 5 are all required ints. Their Specified properties each reduce to the
		/// matching HasVal flag.
		/// </summary>
		private bool RewardTypeHasVal = false;
		public int _RewardType = default(int);
		[ProtoMember(3, IsRequired = true)]
		public int RewardType
		{
			get{ return _RewardType; }
			set
			{
				_RewardType = value;
				RewardTypeHasVal = true;
			}
		}
		public bool RewardTypeSpecified
		{
			get{ bool rewardTypeNotNull = RewardType != null; return RewardTypeHasVal && rewardTypeNotNull; }
		}
		private bool ItemIdHasVal = false;
		public int _ItemId = default(int);
		[ProtoMember(4, IsRequired = true)]
		public int ItemId
		{
			get{ return _ItemId; }
			set
			{
				_ItemId = value;
				ItemIdHasVal = true;
			}
		}
		public bool ItemIdSpecified
		{
			get{ bool itemIdNotNull = ItemId != null; return ItemIdHasVal && itemIdNotNull; }
		}
		private bool ItemCountHasVal = false;
		public int _ItemCount = default(int);
		[ProtoMember(5, IsRequired = true)]
		public int ItemCount
		{
			get{ return _ItemCount; }
			set
			{
				_ItemCount = value;
				ItemCountHasVal = true;
			}
		}
		public bool ItemCountSpecified
		{
			get{ bool itemCountNotNull = ItemCount != null; return ItemCountHasVal && itemCountNotNull; }
		}
	}

	/// <summary>
	/// Mirrors MondayLuckDrawNotice field for field. A change to one contract is not reflected in
	/// the other.
	/// </summary>
	[MessageAttribute((ushort)1844)]
	[ProtoContract]
	public class StarWishNotice
	{
		/// <summary>
		/// Specified only after assignment through UserName with a non-null string.
		/// </summary>
		private bool UserNameHasVal = false;
		public string _UserName = default(string);
		[ProtoMember(1, IsRequired = true)]
		public string UserName
		{
			get{ return _UserName; }
			set
			{
				_UserName = value;
				UserNameHasVal = true;
			}
		}
		public bool UserNameSpecified
		{
			get{ bool userNameNotNull = UserName != null; return UserNameHasVal && userNameNotNull; }
		}
		private bool UserGuidHasVal = false;
		public long _UserGuid = default(long);
		[ProtoMember(2, IsRequired = true)]
		public long UserGuid
		{
			get{ return _UserGuid; }
			set
			{
				_UserGuid = value;
				UserGuidHasVal = true;
			}
		}
		public bool UserGuidSpecified
		{
			get{ bool userGuidNotNull = UserGuid != null; return UserGuidHasVal && userGuidNotNull; }
		}
		private bool RewardTypeHasVal = false;
		public int _RewardType = default(int);
		[ProtoMember(3, IsRequired = true)]
		public int RewardType
		{
			get{ return _RewardType; }
			set
			{
				_RewardType = value;
				RewardTypeHasVal = true;
			}
		}
		public bool RewardTypeSpecified
		{
			get{ bool rewardTypeNotNull = RewardType != null; return RewardTypeHasVal && rewardTypeNotNull; }
		}
		private bool ItemIdHasVal = false;
		public int _ItemId = default(int);
		[ProtoMember(4, IsRequired = true)]
		public int ItemId
		{
			get{ return _ItemId; }
			set
			{
				_ItemId = value;
				ItemIdHasVal = true;
			}
		}
		public bool ItemIdSpecified
		{
			get{ bool itemIdNotNull = ItemId != null; return ItemIdHasVal && itemIdNotNull; }
		}
		private bool ItemCountHasVal = false;
		public int _ItemCount = default(int);
		[ProtoMember(5, IsRequired = true)]
		public int ItemCount
		{
			get{ return _ItemCount; }
			set
			{
				_ItemCount = value;
				ItemCountHasVal = true;
			}
		}
		public bool ItemCountSpecified
		{
			get{ bool itemCountNotNull = ItemCount != null; return ItemCountHasVal && itemCountNotNull; }
		}
	}

	/// <summary>
	/// Three required ints. Each Specified property here equals its HasVal flag, because none of
	/// the members can be null.
	/// </summary>
	[MessageAttribute((ushort)1845)]
	[ProtoContract]
	public class WELTATROActivityAvatarData
	{
		private bool LevelHasVal = false;
		public int _Level = default(int);
		[ProtoMember(1, IsRequired = true)]
		public int Level
		{
			get{ return _Level; }
			set
			{
				_Level = value;
				LevelHasVal = true;
			}
		}
		public bool LevelSpecified
		{
			get{ bool levelNotNull = Level != null; return LevelHasVal && levelNotNull; }
		}
		/// <summary>
		/// CurExp is tracked independently of Level. Neither setter reads or changes the other
		/// member.
		/// </summary>
		private bool CurExpHasVal = false;
		public int _CurExp = default(int);
		[ProtoMember(2, IsRequired = true)]
		public int CurExp
		{
			get{ return _CurExp; }
			set
			{
				_CurExp = value;
				CurExpHasVal = true;
			}
		}
		public bool CurExpSpecified
		{
			get{ bool curExpNotNull = CurExp != null; return CurExpHasVal && curExpNotNull; }
		}
		private bool CurActiveAvatarIDHasVal = false;
		public int _CurActiveAvatarID = default(int);
		[ProtoMember(3, IsRequired = true)]
		public int CurActiveAvatarID
		{
			get{ return _CurActiveAvatarID; }
			set
			{
				_CurActiveAvatarID = value;
				CurActiveAvatarIDHasVal = true;
			}
		}
		public bool CurActiveAvatarIDSpecified
		{
			get{ bool curActiveAvatarIDNotNull = CurActiveAvatarID != null; return CurActiveAvatarIDHasVal && curActiveAvatarIDNotNull; }
		}
	}

	/// <summary>
	/// Tags run 1 to 4 and then 6 to 10, so tag 5 is not used in this contract. Keep existing
	/// numbers when adding members, because the tags identify fields on the wire.
	/// </summary>
	[MessageAttribute((ushort)1846)]
	[ProtoContract]
	public class WELTATROOfflineReward
	{
		/// <summary>
		/// offMin uses the same flag pattern under its lower-case name. Its Specified property is
		/// offMinSpecified.
		/// </summary>
		private bool offMinHasVal = false;
		public int _offMin = default(int);
		[ProtoMember(1, IsRequired = true)]
		public int offMin
		{
			get{ return _offMin; }
			set
			{
				_offMin = value;
				offMinHasVal = true;
			}
		}
		public bool offMinSpecified
		{
			get{ bool offMinNotNull = offMin != null; return offMinHasVal && offMinNotNull; }
		}
		/// <summary>
		/// OldLvl and NewLvl are stored as separate required ints. Nothing here compares or orders
		/// them.
		/// </summary>
		private bool OldLvlHasVal = false;
		public int _OldLvl = default(int);
		[ProtoMember(2, IsRequired = true)]
		public int OldLvl
		{
			get{ return _OldLvl; }
			set
			{
				_OldLvl = value;
				OldLvlHasVal = true;
			}
		}
		public bool OldLvlSpecified
		{
			get{ bool oldLvlNotNull = OldLvl != null; return OldLvlHasVal && oldLvlNotNull; }
		}
		private bool NewLvlHasVal = false;
		public int _NewLvl = default(int);
		[ProtoMember(3, IsRequired = true)]
		public int NewLvl
		{
			get{ return _NewLvl; }
			set
			{
				_NewLvl = value;
				NewLvlHasVal = true;
			}
		}
		public bool NewLvlSpecified
		{
			get{ bool newLvlNotNull = NewLvl != null; return NewLvlHasVal && newLvlNotNull; }
		}
		/// <summary>
		/// Exp is a long, while the level members are ints.
		/// </summary>
		private bool ExpHasVal = false;
		public long _Exp = default(long);
		[ProtoMember(4, IsRequired = true)]
		public long Exp
		{
			get{ return _Exp; }
			set
			{
				_Exp = value;
				ExpHasVal = true;
			}
		}
		public bool ExpSpecified
		{
			get{ bool expNotNull = Exp != null; return ExpHasVal && expNotNull; }
		}
		/// <summary>
		/// Repeated tag 6, created empty. Each WELTATROOfflineItem tracks its own id and count
		/// flags.
		/// </summary>
		[ProtoMember(6)]
		public List<WELTATROOfflineItem> RewardItem = new List<WELTATROOfflineItem>();
		private bool SellEquipCountHasVal = false;
		public int _SellEquipCount = default(int);
		[ProtoMember(7, IsRequired = true)]
		public int SellEquipCount
		{
			get{ return _SellEquipCount; }
			set
			{
				_SellEquipCount = value;
				SellEquipCountHasVal = true;
			}
		}
		public bool SellEquipCountSpecified
		{
			get{ bool sellEquipCountNotNull = SellEquipCount != null; return SellEquipCountHasVal && sellEquipCountNotNull; }
		}
		/// <summary>
		/// DevcourCount is tag 8 and uses the same flag rule as SellEquipCount.
		/// </summary>
		private bool DevcourCountHasVal = false;
		public int _DevcourCount = default(int);
		[ProtoMember(8, IsRequired = true)]
		public int DevcourCount
		{
			get{ return _DevcourCount; }
			set
			{
				_DevcourCount = value;
				DevcourCountHasVal = true;
			}
		}
		public bool DevcourCountSpecified
		{
			get{ bool devcourCountNotNull = DevcourCount != null; return DevcourCountHasVal && devcourCountNotNull; }
		}
		/// <summary>
		/// Repeated long values at tag 9. Unlike the scalar members, the elements have no Specified
		/// flags: an empty list is the only form of absence.
		/// </summary>
		[ProtoMember(9)]
		public List<long> StarDataList = new List<long>();
		private bool YuanShenExpHasVal = false;
		public long _YuanShenExp = default(long);
		/// <summary>
		/// The only member of this class declared IsRequired = false. Its flag is raised by any
		/// assignment through YuanShenExp, including 0.
		/// </summary>
		[ProtoMember(10, IsRequired = false)]
		public long YuanShenExp
		{
			get{ return _YuanShenExp; }
			set
			{
				_YuanShenExp = value;
				YuanShenExpHasVal = true;
			}
		}
		public bool YuanShenExpSpecified
		{
			get{ bool yuanShenExpNotNull = YuanShenExp != null; return YuanShenExpHasVal && yuanShenExpNotNull; }
		}
	}

	/// <summary>
	/// Element type of WELTATROOfflineReward.RewardItem. It pairs a reward id with a count.
	/// </summary>
	[MessageAttribute((ushort)1847)]
	[ProtoContract]
	public class WELTATROOfflineItem
	{
		private bool RewardIdHasVal = false;
		public int _RewardId = default(int);
		[ProtoMember(1, IsRequired = true)]
		public int RewardId
		{
			get{ return _RewardId; }
			set
			{
				_RewardId = value;
				RewardIdHasVal = true;
			}
		}
		public bool RewardIdSpecified
		{
			get{ bool rewardIdNotNull = RewardId != null; return RewardIdHasVal && rewardIdNotNull; }
		}
		/// <summary>
		/// Both members of this class are required ints. A count of 0 assigned through RewardNum
		/// still counts as specified.
		/// </summary>
		private bool RewardNumHasVal = false;
		public int _RewardNum = default(int);
		[ProtoMember(2, IsRequired = true)]
		public int RewardNum
		{
			get{ return _RewardNum; }
			set
			{
				_RewardNum = value;
				RewardNumHasVal = true;
			}
		}
		public bool RewardNumSpecified
		{
			get{ bool rewardNumNotNull = RewardNum != null; return RewardNumHasVal && rewardNumNotNull; }
		}
	}

}
