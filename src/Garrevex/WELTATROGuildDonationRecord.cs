/*
 * Holds one donation entry with these members: an int item type, a long OptData, a player name, an
 * int operation type, a nested WELTATROEquipItem at field 5 and an optional item count at field 6.
 * Setting a member through its property raises its private flag, and the matching Specified
 * property reports that flag. The name and the nested item also count as absent while null.
 * Entries are collected in the list of the warehouse contract defined later.
 */
namespace Garrevex
{
	using ProtoBuf;
	
	
	/// <summary>
	/// Message 1856. One entry of the donation record list carried by WELTATROGuildWarehouse field 3.
	/// </summary>
	[global::MessageAttribute(1856)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class WELTATROGuildDonationRecord
	{
		
		public WELTATROGuildDonationRecord()
		{
		}
		
		private bool ItemTypeHasVal;
		public  int _ItemType;
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int ItemType
		{
			get
			{
				return this._ItemType;
			}
			set
			{
				this._ItemType = value;
				ItemTypeHasVal = true;
			}
		}
		
		public bool ItemTypeSpecified
		{
			get
			{
				var pattern = ItemType;
				return this.ItemTypeHasVal;
			}
		}
		
		private bool OptDataHasVal;
		/// <summary>
		/// Public backing field. Writing _OptData directly leaves OptDataSpecified false.
		/// </summary>
		public  long _OptData;
		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public long OptData
		{
			get
			{
				return this._OptData;
			}
			set
			{
				this._OptData = value;
				OptDataHasVal = true;
			}
		}
		
		public bool OptDataSpecified
		{
			get
			{
				var pattern = OptData;
				return this.OptDataHasVal;
			}
		}
		
		private bool OptPlayerNameHasVal;
		public  string _OptPlayerName;
		[ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public string OptPlayerName
		{
			get
			{
				return this._OptPlayerName;
			}
			set
			{
				this._OptPlayerName = value;
				OptPlayerNameHasVal = true;
			}
		}
		
		public bool OptPlayerNameSpecified
		{
			get
			{
				return this.OptPlayerName != null && this.OptPlayerNameHasVal;
			}
		}
		
		private bool OptTypeHasVal;
		public  int _OptType;
		[ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int OptType
		{
			get
			{
				return this._OptType;
			}
			set
			{
				this._OptType = value;
				OptTypeHasVal = true;
			}
		}
		
		public bool OptTypeSpecified
		{
			get
			{
				var pattern = OptType;
				return this.OptTypeHasVal;
			}
		}
		
		private bool EquipItemHasVal;
		/// <summary>
		/// Only the reference is stored, so the record shares the WELTATROEquipItem it was given.
		/// EquipItem = null raises the flag, but EquipItemSpecified still returns false.
		/// </summary>
		public  WELTATROEquipItem _EquipItem;
		[ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public WELTATROEquipItem EquipItem
		{
			get
			{
				return this._EquipItem;
			}
			set
			{
				this._EquipItem = value;
				EquipItemHasVal = true;
			}
		}
		
		public bool EquipItemSpecified
		{
			get
			{
				return this.EquipItem != null && this.EquipItemHasVal;
			}
		}
		
		private bool ItemNumHasVal;
		public  int _ItemNum;
		/// <summary>
		/// ItemNum is the only optional member. A record built without setting it holds 0 and
		/// reports ItemNumSpecified false, so a missing count can be told apart from an explicit 0.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
		public int ItemNum
		{
			get
			{
				return this._ItemNum;
			}
			set
			{
				this._ItemNum = value;
				ItemNumHasVal = true;
			}
		}
		
		public bool ItemNumSpecified
		{
			get
			{
				var pattern = ItemNum;
				return this.ItemNumHasVal;
			}
		}
		
	}
}
