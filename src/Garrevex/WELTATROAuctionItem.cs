/*
 * Holds one auction listing as a protobuf-net contract: tags 1–11 carry five typed object slots
 * for the listed item, plus Price, BeginTime, SellerGuid, CaredCount, State and an optional
 * Password string. Each member pairs a public backing field, a private flag and a get/set
 * property. The setter stores the value and raises the flag, and a read-only XxxSpecified property
 * reports the flag back. protobuf-net follows that naming convention, so it can tell an assigned
 * member from an untouched default. For reference-typed members the Specified check also returns
 * false while the value is null.
 */
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// <para>AuctionItem</para>
	/// </summary>
	[MessageAttribute(1878)]
	[ProtoContract()]
	public class WELTATROAuctionItem
	{
		/// <summary>
		/// Starts false and only the ComItem setter raises it. Nothing lowers it again, so it stays
		/// raised even if the slot is later set back to null; the null test below then decides.
		/// </summary>
		private bool ComItemHasVal;
		/// <summary>
		/// Public backing field: writing it directly skips the setter, so the value is kept but
		/// ComItemSpecified stays false and the member is treated as unset.
		/// </summary>
		public WELTATROComItem _ComItem;
		[ProtoMember( 1, IsRequired = false )]
		public WELTATROComItem ComItem
		{
			get
			{
				return _ComItem;
			}
			set
			{
				_ComItem = value;
				ComItemHasVal = true;
			}
		}
		public bool ComItemSpecified
		{
			get
			{
				// Null overrides the flag. Assigning null through the setter raises the flag, yet
				// this still returns false, so a null object reads as absent.
				if(this.ComItem == null)
				{
					return false;
				}
				return ComItemHasVal;
			}
		}
		private bool EquipItemHasVal;
		public WELTATROEquipItem _EquipItem;
		[ProtoMember( 2, IsRequired = false )]
		public WELTATROEquipItem EquipItem
		{
			get
			{
				return _EquipItem;
			}
			set
			{
				_EquipItem = value;
				EquipItemHasVal = true;
			}
		}
		public bool EquipItemSpecified
		{
			get
			{
				if(this.EquipItem == null)
				{
					return false;
				}
				return EquipItemHasVal;
			}
		}
		private bool PriceHasVal;
		public int _Price;
		/// <summary>
		/// Price is a value type, so its Specified check has no null test. Assigning 0 still marks
		/// it set: after Price = 0, PriceSpecified is true, while a fresh instance holding the same
		/// 0 reports false.
		/// </summary>
		[ProtoMember( 3, IsRequired = true )]
		public int Price
		{
			get
			{
				return _Price;
			}
			set
			{
				_Price = value;
				PriceHasVal = true;
			}
		}
		public bool PriceSpecified
		{
			get
			{
				return PriceHasVal;
			}
		}
		private bool BeginTimeHasVal;
		public long _BeginTime;
		[ProtoMember( 4, IsRequired = true )]
		public long BeginTime
		{
			get
			{
				return _BeginTime;
			}
			set
			{
				_BeginTime = value;
				BeginTimeHasVal = true;
			}
		}
		public bool BeginTimeSpecified
		{
			get
			{
				return BeginTimeHasVal;
			}
		}
		private bool SellerGuidHasVal;
		public long _SellerGuid;
		[ProtoMember( 5, IsRequired = true )]
		public long SellerGuid
		{
			get
			{
				return _SellerGuid;
			}
			set
			{
				_SellerGuid = value;
				SellerGuidHasVal = true;
			}
		}
		public bool SellerGuidSpecified
		{
			get
			{
				return SellerGuidHasVal;
			}
		}
		private bool CaredCountHasVal;
		public int _CaredCount;
		[ProtoMember( 6, IsRequired = false )]
		public int CaredCount
		{
			get
			{
				return _CaredCount;
			}
			set
			{
				_CaredCount = value;
				CaredCountHasVal = true;
			}
		}
		public bool CaredCountSpecified
		{
			get
			{
				return CaredCountHasVal;
			}
		}
		private bool StateHasVal;
		public int _State;
		[ProtoMember( 7, IsRequired = true )]
		public int State
		{
			get
			{
				return _State;
			}
			set
			{
				_State = value;
				StateHasVal = true;
			}
		}
		public bool StateSpecified
		{
			get
			{
				return StateHasVal;
			}
		}
		private bool BenYuanItemHasVal;
		/// <summary>
		/// ComItem, EquipItem, BenYuanItem, JieYuanItem and OldGodDiamond are separate optional
		/// slots. Nothing in the class limits how many of them are filled at once.
		/// </summary>
		public WELTATROBenYuanItemUnit _BenYuanItem;
		[ProtoMember( 8, IsRequired = false )]
		public WELTATROBenYuanItemUnit BenYuanItem
		{
			get
			{
				return _BenYuanItem;
			}
			set
			{
				_BenYuanItem = value;
				BenYuanItemHasVal = true;
			}
		}
		public bool BenYuanItemSpecified
		{
			get
			{
				if(this.BenYuanItem == null)
				{
					return false;
				}
				return BenYuanItemHasVal;
			}
		}
		private bool PasswordHasVal;
		public string _Password;
		[ProtoMember( 9, IsRequired = false )]
		public string Password
		{
			get
			{
				return _Password;
			}
			set
			{
				_Password = value;
				PasswordHasVal = true;
			}
		}
		/// <summary>
		/// A null string reads as absent. An empty string passes the null test and is reported as
		/// set once assigned.
		/// </summary>
		public bool PasswordSpecified
		{
			get
			{
				if(this.Password == null)
				{
					return false;
				}
				return PasswordHasVal;
			}
		}
		private bool JieYuanItemHasVal;
		public WELTATROJieYuanItemUnit _JieYuanItem;
		[ProtoMember( 10, IsRequired = false )]
		public WELTATROJieYuanItemUnit JieYuanItem
		{
			get
			{
				return _JieYuanItem;
			}
			set
			{
				_JieYuanItem = value;
				JieYuanItemHasVal = true;
			}
		}
		public bool JieYuanItemSpecified
		{
			get
			{
				if(this.JieYuanItem == null)
				{
					return false;
				}
				return JieYuanItemHasVal;
			}
		}
		private bool OldGodDiamondHasVal;
		public WELTATROOldGodDiamondUnit _OldGodDiamond;
		[ProtoMember( 11, IsRequired = false )]
		public WELTATROOldGodDiamondUnit OldGodDiamond
		{
			get
			{
				return _OldGodDiamond;
			}
			set
			{
				_OldGodDiamond = value;
				OldGodDiamondHasVal = true;
			}
		}
		public bool OldGodDiamondSpecified
		{
			get
			{
				if(this.OldGodDiamond == null)
				{
					return false;
				}
				return OldGodDiamondHasVal;
			}
		}
	}
}
