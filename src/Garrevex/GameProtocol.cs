/*
 * Declares protobuf-net message classes that hold data only and have no behaviour beyond their
 * accessors. Most members follow one pattern. The property setter stores into a public backing
 * field and raises a private flag. The matching Specified property returns that flag, and
 * protobuf-net reads it by naming convention to decide whether to write the member.
 * Reference-typed members also report unspecified while null. Repeated members are lists created
 * empty at construction, so a fresh instance never holds a null list.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

namespace Garrevex
{
#region 集市
/// <summary>
/// Holds a list of MarryShopItemData and a long ShopEndTime. The list has tag 1 and the time has
/// tag 2, so the tags fix the wire layout, not the order of the declarations below.
/// </summary>
[Message(1335)]
	[ProtoContract()]
	public class GC_MarryShopData
	{
				/// <summary>
				/// Setting this marks it specified even when the value is 0. For example,
				/// ShopEndTime = 0 writes tag 2 with value 0. An instance that never touches it
				/// writes nothing, and a reader then sees 0 with ShopEndTimeSpecified false.
				/// </summary>
				[ProtoMember(2, IsRequired = false)]
		public long ShopEndTime
		{
			get{return _ShopEndTime;}
			set
			{
				_ShopEndTime = value;
				ShopEndTimeHasVal = true;
			}
		}
		/// <summary>
		/// protobuf-net pairs this with ShopEndTime by name, so renaming one without the other
		/// breaks the pairing. It returns the flag, not a comparison with 0.
		/// </summary>
		public bool ShopEndTimeSpecified{
			get{
				object obj=ShopEndTime;
				return ShopEndTimeHasVal;
			}
		}
		/// <summary>
		/// Starts false and only the setter raises it. Nothing here clears it, so once assigned the
		/// member stays specified for the life of the instance.
		/// </summary>
		private bool ShopEndTimeHasVal=false;
		/// <summary>
		/// Public backing field. Writing _ShopEndTime directly skips the flag, so the value is not
		/// sent; assign through ShopEndTime instead.
		/// </summary>
		public long _ShopEndTime = 0;

				/// <summary>
				/// Created empty so callers can Add without a null check. Decoded items are
				/// appended to it, and an empty list puts nothing on the wire.
				/// </summary>
				[ProtoMember(1)]
		public List<MarryShopItemData> MarryShopData = new List<MarryShopItemData>();

	}
	/// <summary>
	/// Two optional ints at tags 1 and 2, each with its own flag. A request built as new
	/// CG_BuyMarryShop { TabId = 5 } writes only tag 1, because BuyCount was never set.
	/// </summary>
	[Message(1336)]
	[ProtoContract()]
	public class CG_BuyMarryShop
	{
				[ProtoMember(1, IsRequired = false)]
		public int TabId
		{
			get{return _TabId;}
			set
			{
				_TabId = value;
				TabIdHasVal = true;
			}
		}
		public bool TabIdSpecified{
			get{
				object obj=TabId;
				return TabIdHasVal;
			}
		}
		private bool TabIdHasVal=false;
		public int _TabId = 0;
				/// <summary>
				/// Uses the same flag scheme as TabId. A BuyCount set to 0 is still written, so the
				/// receiver can tell an explicit zero from an absent field through
				/// BuyCountSpecified.
				/// </summary>
				[ProtoMember(2, IsRequired = false)]
		public int BuyCount
		{
			get{return _BuyCount;}
			set
			{
				_BuyCount = value;
				BuyCountHasVal = true;
			}
		}
		public bool BuyCountSpecified{
			get{
				object obj=BuyCount;
				return BuyCountHasVal;
			}
		}
		private bool BuyCountHasVal=false;
		public int _BuyCount = 0;

	}
	/// <summary>
	/// Pairs an int Status at tag 1 with a nested MarryShopItemData at tag 2.
	/// </summary>
	[Message(1337)]
	[ProtoContract()]
	public class GC_BuyMarryShop
	{
				[ProtoMember(1, IsRequired = false)]
		public int Status
		{
			get{return _Status;}
			set
			{
				_Status = value;
				StatusHasVal = true;
			}
		}
		public bool StatusSpecified{
			get{
				object obj=Status;
				return StatusHasVal;
			}
		}
		private bool StatusHasVal=false;
		public int _Status = 0;
				[ProtoMember(2, IsRequired = false)]
		public MarryShopItemData BuyShopData
		{
			get{return _BuyShopData;}
			set
			{
				_BuyShopData = value;
				BuyShopDataHasVal = true;
			}
		}
		/// <summary>
		/// Needs both a non-null value and the flag. After BuyShopData = item and then BuyShopData
		/// = null, the flag is still true but this returns false, so tag 2 is left out instead of
		/// being written as null.
		/// </summary>
		public bool BuyShopDataSpecified{
			get{
				if(BuyShopData == null)
				{
				return false;
				}
				else
				{
				return BuyShopDataHasVal;				
				}
			}
		}
		private bool BuyShopDataHasVal=false;
		/// <summary>
		/// Starts null. A reply decoded without tag 2 leaves BuyShopData null, so test it before
		/// reading its members.
		/// </summary>
		public MarryShopItemData _BuyShopData = default(MarryShopItemData);

	}
	/// <summary>
	/// Seven optional ints at tags 1 to 7, each using the setter-raises-flag scheme. It serves as
	/// the element type of GC_MarryShopData's list and as GC_BuyMarryShop's nested item.
	/// AncientShopItemData has the same tags and types but is a separate class, so a change here
	/// does not carry over.
	/// </summary>
	[Message(1338)]
	[ProtoContract()]
	public class MarryShopItemData
	{
				[ProtoMember(1, IsRequired = false)]
		public int TabId
		{
			get{return _TabId;}
			set
			{
				_TabId = value;
				TabIdHasVal = true;
			}
		}
		public bool TabIdSpecified{
			get{
				object obj=TabId;
				return TabIdHasVal;
			}
		}
		private bool TabIdHasVal=false;
		public int _TabId = 0;
				[ProtoMember(2, IsRequired = false)]
		public int Count
		{
			get{return _Count;}
			set
			{
				_Count = value;
				CountHasVal = true;
			}
		}
		public bool CountSpecified{
			get{
				object obj=Count;
				return CountHasVal;
			}
		}
		private bool CountHasVal=false;
		public int _Count = 0;
				[ProtoMember(3, IsRequired = false)]
		public int Price
		{
			get{return _Price;}
			set
			{
				_Price = value;
				PriceHasVal = true;
			}
		}
		public bool PriceSpecified{
			get{
				object obj=Price;
				return PriceHasVal;
			}
		}
		private bool PriceHasVal=false;
		public int _Price = 0;
				/// <summary>
				/// Tag 4 is stored on its own. The class computes nothing from Price, CcurPrice or
				/// Discount; each value is kept exactly as assigned or decoded.
				/// </summary>
				[ProtoMember(4, IsRequired = false)]
		public int CcurPrice
		{
			get{return _CcurPrice;}
			set
			{
				_CcurPrice = value;
				CcurPriceHasVal = true;
			}
		}
		public bool CcurPriceSpecified{
			get{
				object obj=CcurPrice;
				return CcurPriceHasVal;
			}
		}
		private bool CcurPriceHasVal=false;
		public int _CcurPrice = 0;
				[ProtoMember(5, IsRequired = false)]
		public int Discount
		{
			get{return _Discount;}
			set
			{
				_Discount = value;
				DiscountHasVal = true;
			}
		}
		public bool DiscountSpecified{
			get{
				object obj=Discount;
				return DiscountHasVal;
			}
		}
		private bool DiscountHasVal=false;
		public int _Discount = 0;
				[ProtoMember(6, IsRequired = false)]
		public int SunCount
		{
			get{return _SunCount;}
			set
			{
				_SunCount = value;
				SunCountHasVal = true;
			}
		}
		public bool SunCountSpecified{
			get{
				object obj=SunCount;
				return SunCountHasVal;
			}
		}
		private bool SunCountHasVal=false;
		public int _SunCount = 0;
				/// <summary>
				/// A bare int with no enum or range check here, so any int value round-trips
				/// unchanged.
				/// </summary>
				[ProtoMember(7, IsRequired = false)]
		public int MoneyType
		{
			get{return _MoneyType;}
			set
			{
				_MoneyType = value;
				MoneyTypeHasVal = true;
			}
		}
		public bool MoneyTypeSpecified{
			get{
				object obj=MoneyType;
				return MoneyTypeHasVal;
			}
		}
		private bool MoneyTypeHasVal=false;
		public int _MoneyType = 0;

	}
	#endregion
	/// <summary>
	/// Has no members, so it serializes to an empty payload; only its type tells it apart.
	/// </summary>
	[Message(1339)]
	[ProtoContract()]
	public class CG_OpenMarryMission
	{
	}
	/// <summary>
	/// Bundles two nested WELTATRO objects with a bool. Each nested member is left out when it is
	/// null or was never assigned, and a reader then sees null for it.
	/// </summary>
	[Message(1340)]
	[ProtoContract()]
	public class GC_MarryMissionData
	{
				[ProtoMember(1, IsRequired = false)]
		public WELTATROMarryDailyMission MarryMissionData
		{
			get{return _MarryMissionData;}
			set
			{
				_MarryMissionData = value;
				MarryMissionDataHasVal = true;
			}
		}
		public bool MarryMissionDataSpecified{
			get{
				if(MarryMissionData == null)
				{
				return false;
				}
				else
				{
				return MarryMissionDataHasVal;				
				}
			}
		}
		private bool MarryMissionDataHasVal=false;
		public WELTATROMarryDailyMission _MarryMissionData = default(WELTATROMarryDailyMission);
				[ProtoMember(2, IsRequired = false)]
		public WELTATROMarryRewardData MarryRewardData
		{
			get{return _MarryRewardData;}
			set
			{
				_MarryRewardData = value;
				MarryRewardDataHasVal = true;
			}
		}
		public bool MarryRewardDataSpecified{
			get{
				if(MarryRewardData == null)
				{
				return false;
				}
				else
				{
				return MarryRewardDataHasVal;				
				}
			}
		}
		private bool MarryRewardDataHasVal=false;
		public WELTATROMarryRewardData _MarryRewardData = default(WELTATROMarryRewardData);
				/// <summary>
				/// Once assigned, false is still written. A reader gets false both when tag 3
				/// carried false and when it was absent, and only CheckRedSpecified tells the two
				/// apart.
				/// </summary>
				[ProtoMember(3, IsRequired = false)]
		public bool CheckRed
		{
			get{return _CheckRed;}
			set
			{
				_CheckRed = value;
				CheckRedHasVal = true;
			}
		}
		public bool CheckRedSpecified{
			get{
				object obj=CheckRed;
				return CheckRedHasVal;
			}
		}
		private bool CheckRedHasVal=false;
		public bool _CheckRed = false;
	}
	/// <summary>
	/// Its one member is marked IsRequired = true but still carries the same flag pair as the
	/// optional members in this file.
	/// </summary>
	[Message(1341)]
	[ProtoContract()]
	public class CG_ReceiveMarryReward
	{
				[ProtoMember(1, IsRequired = true)]
		public int RewardType
		{
			get{return _RewardType;}
			set
			{
				_RewardType = value;
				RewardTypeHasVal = true;
			}
		}
		public bool RewardTypeSpecified{
			get{
				object obj=RewardType;
				return RewardTypeHasVal;
			}
		}
		private bool RewardTypeHasVal=false;
		public int _RewardType = default(int);
	}
	[Message(1342)]
	[ProtoContract()]
	public class GC_ReceiveMarryReward
	{
				/// <summary>
				/// The int uses tag 2 while the list below uses tag 1, so declaration order does
				/// not match tag order.
				/// </summary>
				[ProtoMember(2, IsRequired = true)]
		public int MarryLovePoints
		{
			get{return _MarryLovePoints;}
			set
			{
				_MarryLovePoints = value;
				MarryLovePointsHasVal = true;
			}
		}
		public bool MarryLovePointsSpecified{
			get{
				object obj=MarryLovePoints;
				return MarryLovePointsHasVal;
			}
		}
		private bool MarryLovePointsHasVal=false;
		public int _MarryLovePoints = default(int);

				/// <summary>
				/// Created empty and filled by appending during decoding. An instance that is
				/// reused for a second decode therefore keeps the earlier entries as well.
				/// </summary>
				[ProtoMember(1)]
		public List<int> MarryRewardState = new List<int>();

	}
	/// <summary>
	/// Two ints marked IsRequired = true at tags 1 and 2, each with the usual flag pair. This class
	/// does not define what their numeric values mean.
	/// </summary>
	[Message(1343)]
	[ProtoContract()]
	public class GC_BackPackFullRet
	{
				[ProtoMember(1, IsRequired = true)]
		public int FunctionType
		{
			get{return _FunctionType;}
			set
			{
				_FunctionType = value;
				FunctionTypeHasVal = true;
			}
		}
		public bool FunctionTypeSpecified{
			get{
				object obj=FunctionType;
				return FunctionTypeHasVal;
			}
		}
		private bool FunctionTypeHasVal=false;
		public int _FunctionType = default(int);
				[ProtoMember(2, IsRequired = true)]
		public int AwardStatus
		{
			get{return _AwardStatus;}
			set
			{
				_AwardStatus = value;
				AwardStatusHasVal = true;
			}
		}
		public bool AwardStatusSpecified{
			get{
				object obj=AwardStatus;
				return AwardStatusHasVal;
			}
		}
		private bool AwardStatusHasVal=false;
		public int _AwardStatus = default(int);
	}
	/// <summary>
	/// Carries one optional int at tag 1. An unassigned id is omitted rather than sent as 0.
	/// </summary>
	[Message(1344)]
	[ProtoContract()]
	public class CG_RealmPractice
	{
				[ProtoMember(1, IsRequired = false)]
		public int RealmPracticeId
		{
			get{return _RealmPracticeId;}
			set
			{
				_RealmPracticeId = value;
				RealmPracticeIdHasVal = true;
			}
		}
		public bool RealmPracticeIdSpecified{
			get{
				object obj=RealmPracticeId;
				return RealmPracticeIdHasVal;
			}
		}
		private bool RealmPracticeIdHasVal=false;
		public int _RealmPracticeId = 0;
	}
	/// <summary>
	/// Repeats RealmPracticeId at the same tag 1 as the request and adds RealmPracticeLevel at tag
	/// 2, each with its own flag.
	/// </summary>
	[Message(1345)]
	[ProtoContract()]
	public class GC_RealmPractice
	{
				[ProtoMember(1, IsRequired = false)]
		public int RealmPracticeId
		{
			get{return _RealmPracticeId;}
			set
			{
				_RealmPracticeId = value;
				RealmPracticeIdHasVal = true;
			}
		}
		public bool RealmPracticeIdSpecified{
			get{
				object obj=RealmPracticeId;
				return RealmPracticeIdHasVal;
			}
		}
		private bool RealmPracticeIdHasVal=false;
		public int _RealmPracticeId = 0;
				[ProtoMember(2, IsRequired = false)]
		public int RealmPracticeLevel
		{
			get{return _RealmPracticeLevel;}
			set
			{
				_RealmPracticeLevel = value;
				RealmPracticeLevelHasVal = true;
			}
		}
		public bool RealmPracticeLevelSpecified{
			get{
				object obj=RealmPracticeLevel;
				return RealmPracticeLevelHasVal;
			}
		}
		private bool RealmPracticeLevelHasVal=false;
		public int _RealmPracticeLevel = 0;
	}
	/// <summary>
	/// Same member names, types and tags as CG_BuyMarryShop, but a distinct class carrying its own
	/// attribute number.
	/// </summary>
	[Message(1346)]
	[ProtoContract()]
	public class CG_BuyAncientSealShop
	{
				[ProtoMember(1, IsRequired = false)]
		public int TabId
		{
			get{return _TabId;}
			set
			{
				_TabId = value;
				TabIdHasVal = true;
			}
		}
		public bool TabIdSpecified{
			get{
				object obj=TabId;
				return TabIdHasVal;
			}
		}
		private bool TabIdHasVal=false;
		public int _TabId = 0;
				[ProtoMember(2, IsRequired = false)]
		public int BuyCount
		{
			get{return _BuyCount;}
			set
			{
				_BuyCount = value;
				BuyCountHasVal = true;
			}
		}
		public bool BuyCountSpecified{
			get{
				object obj=BuyCount;
				return BuyCountHasVal;
			}
		}
		private bool BuyCountHasVal=false;
		public int _BuyCount = 0;

	}
	/// <summary>
	/// Mirrors GC_BuyMarryShop with an AncientShopItemData nested at tag 2. BuyShopDataSpecified
	/// below applies the same null-or-unflagged rule.
	/// </summary>
	[Message(1347)]
	[ProtoContract()]
	public class GC_BuyAncientSealShop
	{
				[ProtoMember(1, IsRequired = false)]
		public int Status
		{
			get{return _Status;}
			set
			{
				_Status = value;
				StatusHasVal = true;
			}
		}
		public bool StatusSpecified{
			get{
				object obj=Status;
				return StatusHasVal;
			}
		}
		private bool StatusHasVal=false;
		public int _Status = 0;
				[ProtoMember(2, IsRequired = false)]
		public AncientShopItemData BuyShopData
		{
			get{return _BuyShopData;}
			set
			{
				_BuyShopData = value;
				BuyShopDataHasVal = true;
			}
		}
		public bool BuyShopDataSpecified{
			get{
				if(BuyShopData == null)
				{
				return false;
				}
				else
				{
				return BuyShopDataHasVal;				
				}
			}
		}
		private bool BuyShopDataHasVal=false;
		public AncientShopItemData _BuyShopData = default(AncientShopItemData);

	}
	/// <summary>
	/// Same seven-int layout as MarryShopItemData, tags 1 to 7. It serves as the element type of
	/// GC_AncientSealShopData's list and as GC_BuyAncientSealShop's nested item.
	/// </summary>
	[Message(1348)]
	[ProtoContract()]
	public class AncientShopItemData
	{
				[ProtoMember(1, IsRequired = false)]
		public int TabId
		{
			get{return _TabId;}
			set
			{
				_TabId = value;
				TabIdHasVal = true;
			}
		}
		public bool TabIdSpecified{
			get{
				object obj=TabId;
				return TabIdHasVal;
			}
		}
		private bool TabIdHasVal=false;
		public int _TabId = 0;
				[ProtoMember(2, IsRequired = false)]
		public int Count
		{
			get{return _Count;}
			set
			{
				_Count = value;
				CountHasVal = true;
			}
		}
		public bool CountSpecified{
			get{
				object obj=Count;
				return CountHasVal;
			}
		}
		private bool CountHasVal=false;
		public int _Count = 0;
				[ProtoMember(3, IsRequired = false)]
		public int Price
		{
			get{return _Price;}
			set
			{
				_Price = value;
				PriceHasVal = true;
			}
		}
		public bool PriceSpecified{
			get{
				object obj=Price;
				return PriceHasVal;
			}
		}
		private bool PriceHasVal=false;
		public int _Price = 0;
				[ProtoMember(4, IsRequired = false)]
		public int CcurPrice
		{
			get{return _CcurPrice;}
			set
			{
				_CcurPrice = value;
				CcurPriceHasVal = true;
			}
		}
		public bool CcurPriceSpecified{
			get{
				object obj=CcurPrice;
				return CcurPriceHasVal;
			}
		}
		private bool CcurPriceHasVal=false;
		public int _CcurPrice = 0;
				[ProtoMember(5, IsRequired = false)]
		public int Discount
		{
			get{return _Discount;}
			set
			{
				_Discount = value;
				DiscountHasVal = true;
			}
		}
		public bool DiscountSpecified{
			get{
				object obj=Discount;
				return DiscountHasVal;
			}
		}
		private bool DiscountHasVal=false;
		public int _Discount = 0;
				[ProtoMember(6, IsRequired = false)]
		public int SunCount
		{
			get{return _SunCount;}
			set
			{
				_SunCount = value;
				SunCountHasVal = true;
			}
		}
		public bool SunCountSpecified{
			get{
				object obj=SunCount;
				return SunCountHasVal;
			}
		}
		private bool SunCountHasVal=false;
		public int _SunCount = 0;
				[ProtoMember(7, IsRequired = false)]
		public int MoneyType
		{
			get{return _MoneyType;}
			set
			{
				_MoneyType = value;
				MoneyTypeHasVal = true;
			}
		}
		public bool MoneyTypeSpecified{
			get{
				object obj=MoneyType;
				return MoneyTypeHasVal;
			}
		}
		private bool MoneyTypeHasVal=false;
		public int _MoneyType = 0;

	}
	/// <summary>
	/// Mirrors GC_MarryShopData: the list is at tag 1, and ShopEndTime is at tag 2 with its flag.
	/// </summary>
	[Message(1349)]
	[ProtoContract()]
	public class GC_AncientSealShopData
	{
				[ProtoMember(2, IsRequired = false)]
		public long ShopEndTime
		{
			get{return _ShopEndTime;}
			set
			{
				_ShopEndTime = value;
				ShopEndTimeHasVal = true;
			}
		}
		public bool ShopEndTimeSpecified{
			get{
				object obj=ShopEndTime;
				return ShopEndTimeHasVal;
			}
		}
		private bool ShopEndTimeHasVal=false;
		public long _ShopEndTime = 0;

				/// <summary>
				/// Starts empty, so readers can iterate it without a null check even when the
				/// message carried no entries.
				/// </summary>
				[ProtoMember(1)]
		public List<AncientShopItemData> AncientSealShopData = new List<AncientShopItemData>();

	}
	/// <summary>
	/// Two ints, both marked IsRequired = true, at tags 1 and 2. Each still gets its flag only
	/// through its setter.
	/// </summary>
	[Message(1350)]
	[ProtoContract()]
	public class CG_SearchAncientSeal
	{
				[ProtoMember(1, IsRequired = true)]
		public int SearchType
		{
			get{return _SearchType;}
			set
			{
				_SearchType = value;
				SearchTypeHasVal = true;
			}
		}
		public bool SearchTypeSpecified{
			get{
				object obj=SearchType;
				return SearchTypeHasVal;
			}
		}
		private bool SearchTypeHasVal=false;
		public int _SearchType = default(int);
				[ProtoMember(2, IsRequired = true)]
		public int SearchLevel
		{
			get{return _SearchLevel;}
			set
			{
				_SearchLevel = value;
				SearchLevelHasVal = true;
			}
		}
		public bool SearchLevelSpecified{
			get{
				object obj=SearchLevel;
				return SearchLevelHasVal;
			}
		}
		private bool SearchLevelHasVal=false;
		public int _SearchLevel = default(int);
	}
	/// <summary>
	/// An optional nested unit at tag 1 plus two members marked required at tags 2 and 3.
	/// SearchLevel here reuses the member name from the request but sits at tag 3 instead of 2.
	/// </summary>
	[Message(1351)]
	[ProtoContract()]
	public class GC_SearchAncientSeal
	{
				[ProtoMember(1, IsRequired = false)]
		public WELTATROAncientSealUnit AncientSealUnit
		{
			get{return _AncientSealUnit;}
			set
			{
				_AncientSealUnit = value;
				AncientSealUnitHasVal = true;
			}
		}
		public bool AncientSealUnitSpecified{
			get{
				if(AncientSealUnit == null)
				{
				return false;
				}
				else
				{
				return AncientSealUnitHasVal;				
				}
			}
		}
		private bool AncientSealUnitHasVal=false;
		public WELTATROAncientSealUnit _AncientSealUnit = default(WELTATROAncientSealUnit);
				[ProtoMember(2, IsRequired = true)]
		public bool IsNextLevl
		{
			get{return _IsNextLevl;}
			set
			{
				_IsNextLevl = value;
				IsNextLevlHasVal = true;
			}
		}
		/// <summary>
		/// IsNextLevl is used as it stands. Any rename has to change this property's name too,
		/// because protobuf-net matches the two by name.
		/// </summary>
		public bool IsNextLevlSpecified{
			get{
				object obj=IsNextLevl;
				return IsNextLevlHasVal;
			}
		}
		private bool IsNextLevlHasVal=false;
		public bool _IsNextLevl = default(bool);
				[ProtoMember(3, IsRequired = true)]
		public int SearchLevel
		{
			get{return _SearchLevel;}
			set
			{
				_SearchLevel = value;
				SearchLevelHasVal = true;
			}
		}
		public bool SearchLevelSpecified{
			get{
				object obj=SearchLevel;
				return SearchLevelHasVal;
			}
		}
		private bool SearchLevelHasVal=false;
		public int _SearchLevel = default(int);
	}
	/// <summary>
	/// Has no members, so it serializes to an empty payload.
	/// </summary>
	[Message(1352)]
	[ProtoContract()]
	public class CG_OpenSearchAncientSealUI
	{
	}
	/// <summary>
	/// Holds an optional nested WELTATROAncientSealData at tag 1 and a required int LockStatus at
	/// tag 2. The same name appears at tag 1 in the lock messages further down.
	/// </summary>
	[Message(1353)]
	[ProtoContract()]
	public class GC_OpenSearchAncientSealUI
	{
				[ProtoMember(1, IsRequired = false)]
		public WELTATROAncientSealData AncientSealData
		{
			get{return _AncientSealData;}
			set
			{
				_AncientSealData = value;
				AncientSealDataHasVal = true;
			}
		}
		public bool AncientSealDataSpecified{
			get{
				if(AncientSealData == null)
				{
				return false;
				}
				else
				{
				return AncientSealDataHasVal;				
				}
			}
		}
		private bool AncientSealDataHasVal=false;
		public WELTATROAncientSealData _AncientSealData = default(WELTATROAncientSealData);
				[ProtoMember(2, IsRequired = true)]
		public int LockStatus
		{
			get{return _LockStatus;}
			set
			{
				_LockStatus = value;
				LockStatusHasVal = true;
			}
		}
		public bool LockStatusSpecified{
			get{
				object obj=LockStatus;
				return LockStatusHasVal;
			}
		}
		private bool LockStatusHasVal=false;
		public int _LockStatus = default(int);
	}
	/// <summary>
	/// Two ints marked IsRequired = true at tags 1 and 2. Each keeps its own flag, so setting one
	/// does not mark the other.
	/// </summary>
	[Message(1354)]
	[ProtoContract()]
	public class CG_RewardAncientSeal
	{
				[ProtoMember(1, IsRequired = true)]
		public int RewardLevel
		{
			get{return _RewardLevel;}
			set
			{
				_RewardLevel = value;
				RewardLevelHasVal = true;
			}
		}
		public bool RewardLevelSpecified{
			get{
				object obj=RewardLevel;
				return RewardLevelHasVal;
			}
		}
		private bool RewardLevelHasVal=false;
		public int _RewardLevel = default(int);
				[ProtoMember(2, IsRequired = true)]
		public int RewardPoint
		{
			get{return _RewardPoint;}
			set
			{
				_RewardPoint = value;
				RewardPointHasVal = true;
			}
		}
		public bool RewardPointSpecified{
			get{
				object obj=RewardPoint;
				return RewardPointHasVal;
			}
		}
		private bool RewardPointHasVal=false;
		public int _RewardPoint = default(int);
	}
	/// <summary>
	/// Carries only the nested unit. A message decoded without tag 1 leaves AncientSealUnit null
	/// and AncientSealUnitSpecified false.
	/// </summary>
	[Message(1355)]
	[ProtoContract()]
	public class GC_RewardAncientSeal
	{
				[ProtoMember(1, IsRequired = false)]
		public WELTATROAncientSealUnit AncientSealUnit
		{
			get{return _AncientSealUnit;}
			set
			{
				_AncientSealUnit = value;
				AncientSealUnitHasVal = true;
			}
		}
		public bool AncientSealUnitSpecified{
			get{
				if(AncientSealUnit == null)
				{
				return false;
				}
				else
				{
				return AncientSealUnitHasVal;				
				}
			}
		}
		private bool AncientSealUnitHasVal=false;
		public WELTATROAncientSealUnit _AncientSealUnit = default(WELTATROAncientSealUnit);
	}
	/// <summary>
	/// One required int LockStatus at tag 1. The reply class below uses the identical name, type
	/// and tag.
	/// </summary>
	[Message(1356)]
	[ProtoContract()]
	public class CG_OpenAncientSealLock
	{
				[ProtoMember(1, IsRequired = true)]
		public int LockStatus
		{
			get{return _LockStatus;}
			set
			{
				_LockStatus = value;
				LockStatusHasVal = true;
			}
		}
		public bool LockStatusSpecified{
			get{
				object obj=LockStatus;
				return LockStatusHasVal;
			}
		}
		private bool LockStatusHasVal=false;
		public int _LockStatus = default(int);
	}
	/// <summary>
	/// Same single-field shape as CG_OpenAncientSealLock, a required LockStatus at tag 1, as a
	/// separate class with its own attribute number.
	/// </summary>
	[Message(1357)]
	[ProtoContract()]
	public class GC_OpenAncientSealLock
	{
				[ProtoMember(1, IsRequired = true)]
		public int LockStatus
		{
			get{return _LockStatus;}
			set
			{
				_LockStatus = value;
				LockStatusHasVal = true;
			}
		}
		public bool LockStatusSpecified{
			get{
				object obj=LockStatus;
				return LockStatusHasVal;
			}
		}
		private bool LockStatusHasVal=false;
		public int _LockStatus = default(int);
	}
	/// <summary>
	/// One required bool at tag 1. Assigning false still raises the flag, so false is
	/// distinguishable from never set.
	/// </summary>
	[Message(1358)]
	[ProtoContract()]
	public class CG_GuildWarehouseAutoDelete
	{
				[ProtoMember(1, IsRequired = true)]
		public bool IsNeed
		{
			get{return _IsNeed;}
			set
			{
				_IsNeed = value;
				IsNeedHasVal = true;
			}
		}
		public bool IsNeedSpecified{
			get{
				object obj=IsNeed;
				return IsNeedHasVal;
			}
		}
		private bool IsNeedHasVal=false;
		public bool _IsNeed = default(bool);
	}
	/// <summary>
	/// Its only member is a WELTATROGuildWarehouse marked IsRequired = true. The Specified getter
	/// below still returns false while it is null, just as it does for the optional members.
	/// </summary>
	[Message(1359)]
	[ProtoContract()]
	public class GC_GuildWarehouseAutoDelete_Ret
	{
				[ProtoMember(1, IsRequired = true)]
		public WELTATROGuildWarehouse GuildWarehouse
		{
			get{return _GuildWarehouse;}
			set
			{
				_GuildWarehouse = value;
				GuildWarehouseHasVal = true;
			}
		}
		public bool GuildWarehouseSpecified{
			get{
				if(GuildWarehouse == null)
				{
				return false;
				}
				else
				{
				return GuildWarehouseHasVal;				
				}
			}
		}
		private bool GuildWarehouseHasVal=false;
		public WELTATROGuildWarehouse _GuildWarehouse = default(WELTATROGuildWarehouse);
	}
	[Message(1360)]
	[ProtoContract()]
	public class CG_TeamJoinRobot
	{

				/// <summary>
				/// A list of TeamMemberInfo at tag 1, created empty. An empty list writes nothing,
				/// so a reader cannot tell an empty list from an absent one.
				/// </summary>
				[ProtoMember(1)]
		public List<TeamMemberInfo> TeamMemDataList = new List<TeamMemberInfo>();

	}
	/// <summary>
	/// Three strings marked IsRequired = true at tags 1 to 3. Each Specified getter returns false
	/// for null regardless of the flag.
	/// </summary>
	[Message(1361)]
	[ProtoContract()]
	public class CG_SynchronizeInformation
	{
				[ProtoMember(1, IsRequired = true)]
		public string ClientVersion
		{
			get{return _ClientVersion;}
			set
			{
				_ClientVersion = value;
				ClientVersionHasVal = true;
			}
		}
		public bool ClientVersionSpecified{
			get{
				if(ClientVersion == null)
				{
				return false;
				}
				else
				{
				return ClientVersionHasVal;				
				}
			}
		}
		private bool ClientVersionHasVal=false;
		/// <summary>
		/// Starts null, so ClientVersionSpecified is false until a non-null string is assigned
		/// through the property.
		/// </summary>
		public string _ClientVersion = default(string);
				[ProtoMember(2, IsRequired = true)]
		public string ModelInformation
		{
			get{return _ModelInformation;}
			set
			{
				_ModelInformation = value;
				ModelInformationHasVal = true;
			}
		}
		public bool ModelInformationSpecified{
			get{
				if(ModelInformation == null)
				{
				return false;
				}
				else
				{
				return ModelInformationHasVal;				
				}
			}
		}
		private bool ModelInformationHasVal=false;
		public string _ModelInformation = default(string);
				[ProtoMember(3, IsRequired = true)]
		public string DeviceInformation
		{
			get{return _DeviceInformation;}
			set
			{
				_DeviceInformation = value;
				DeviceInformationHasVal = true;
			}
		}
		public bool DeviceInformationSpecified{
			get{
				if(DeviceInformation == null)
				{
				return false;
				}
				else
				{
				return DeviceInformationHasVal;				
				}
			}
		}
		private bool DeviceInformationHasVal=false;
		public string _DeviceInformation = default(string);
	}
	#region  斗鸡赛
	/// <summary>
	/// Has no members and serializes to an empty payload; only its type identifies it.
	/// </summary>
	[Message(1362)]
	[ProtoContract()]
	public class CG_ChickenFightMatch_Ask
	{

	}


	#endregion
	/// <summary>
	/// Two optional ints at tags 1 and 2, named FustionBaseId and FustionIndex as they stand.
	/// Setting one does not mark the other as specified.
	/// </summary>
	[Message(1363)]
	[ProtoContract()]
	public class CG_EquipFusion
	{
				[ProtoMember(1, IsRequired = false)]
		public int FustionBaseId
		{
			get{return _FustionBaseId;}
			set
			{
				_FustionBaseId = value;
				FustionBaseIdHasVal = true;
			}
		}
		public bool FustionBaseIdSpecified{
			get{
				object obj=FustionBaseId;
				return FustionBaseIdHasVal;
			}
		}
		private bool FustionBaseIdHasVal=false;
		public int _FustionBaseId = 0;
				[ProtoMember(2, IsRequired = false)]
		public int FustionIndex
		{
			get{return _FustionIndex;}
			set
			{
				_FustionIndex = value;
				FustionIndexHasVal = true;
			}
		}
		public bool FustionIndexSpecified{
			get{
				object obj=FustionIndex;
				return FustionIndexHasVal;
			}
		}
		private bool FustionIndexHasVal=false;
		public int _FustionIndex = 0;
	}
	/// <summary>
	/// Carries one nested WELTATROEquipFusionData at tag 1. A null value or an unassigned property
	/// keeps it off the wire, and a reader then sees null.
	/// </summary>
	[Message(1364)]
	[ProtoContract()]
	public class GC_EquipFusion
	{
				[ProtoMember(1, IsRequired = false)]
		public WELTATROEquipFusionData EquipFusionData
		{
			get{return _EquipFusionData;}
			set
			{
				_EquipFusionData = value;
				EquipFusionDataHasVal = true;
			}
		}
		public bool EquipFusionDataSpecified{
			get{
				if(EquipFusionData == null)
				{
				return false;
				}
				else
				{
				return EquipFusionDataHasVal;				
				}
			}
		}
		private bool EquipFusionDataHasVal=false;
		public WELTATROEquipFusionData _EquipFusionData = default(WELTATROEquipFusionData);
	}

} 
