/*
 * Holds a guild warehouse snapshot as a protobuf-net contract. Fields 1 to 3 are repeated lists,
 * holding long values, WELTATROEquipItem entries and WELTATROGuildDonationRecord entries, and
 * field 4 is an optional flagged bool.
 */
namespace Garrevex
{
	using System.Collections.Generic;
	using ProtoBuf;
	
	
	[global::MessageAttribute(1855)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class WELTATROGuildWarehouse
	{
		
		public WELTATROGuildWarehouse()
		{
		}
		
		private bool IsAutoDeleteItemHasVal;
		public  bool _IsAutoDeleteItem;
		/// <summary>
		/// Declared first but numbered 4. Setting false still marks it present in
		/// IsAutoDeleteItemSpecified.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
		public bool IsAutoDeleteItem
		{
			get
			{
				return this._IsAutoDeleteItem;
			}
			set
			{
				this._IsAutoDeleteItem = value;
				IsAutoDeleteItemHasVal = true;
			}
		}
		
		public bool IsAutoDeleteItemSpecified
		{
			get
			{
				var pattern = IsAutoDeleteItem;
				return this.IsAutoDeleteItemHasVal;
			}
		}
		
		/// <summary>
		/// The three lists start empty and have no flags, so an empty list and an absent field read
		/// the same after deserialization.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(1)]
		public  System.Collections.Generic.List<long> DonationPlayerGuid = new System.Collections.Generic.List<long>();
		
		[ProtoBuf.ProtoMemberAttribute(2)]
		public  System.Collections.Generic.List<WELTATROEquipItem> EquipItem = new System.Collections.Generic.List<WELTATROEquipItem>();
		
		[ProtoBuf.ProtoMemberAttribute(3)]
		public  System.Collections.Generic.List<WELTATROGuildDonationRecord> GuildDonationRecord = new System.Collections.Generic.List<WELTATROGuildDonationRecord>();
		
	}
}
