/*
 * Message 1401 carries five fields. Only RetType in field 3 is marked required. The others are
 * optional: two ints, a WELTATROEquipItem object and a WELTATROStarWishBottleData object. Each
 * setter raises its own flag for the matching Specified property.
 */
using ProtoBuf;

namespace Garrevex
{
	//摇奖结果返回
	[global::MessageAttribute((ushort)1401)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_StarWishGetBottleReward_Ret
	{
		
		private bool ItemIdHasVal;
		public int _ItemId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int ItemId
		{
			get { return _ItemId; }
			set { _ItemId = value; ItemIdHasVal = true; }
		}
		public bool ItemIdSpecified => ItemId != null && ItemIdHasVal;
		
		private bool ItemCountHasVal;
		public int _ItemCount;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int ItemCount
		{
			get { return _ItemCount; }
			set { _ItemCount = value; ItemCountHasVal = true; }
		}
		public bool ItemCountSpecified => ItemCount != null && ItemCountHasVal;
		
		/// <summary>
		/// RetType is the one field here marked IsRequired = true.
		/// </summary>
		private bool RetTypeHasVal;
		public int _RetType;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int RetType
		{
			get { return _RetType; }
			set { _RetType = value; RetTypeHasVal = true; }
		}
		public bool RetTypeSpecified => RetType != null && RetTypeHasVal;
		
		/// <summary>
		/// EquipItem is a reference, so EquipItemSpecified needs the setter to have run and a
		/// non-null value.
		/// </summary>
		private bool EquipItemHasVal;
		public WELTATROEquipItem _EquipItem;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
		public WELTATROEquipItem EquipItem
		{
			get { return _EquipItem; }
			set { _EquipItem = value; EquipItemHasVal = true; }
		}
		public bool EquipItemSpecified => EquipItem != null && EquipItemHasVal;
		
		/// <summary>
		/// Works like EquipItem: assigning null through the setter raises the flag, but
		/// SingleStarWishBottleDataSpecified stays false.
		/// </summary>
		private bool SingleStarWishBottleDataHasVal;
		public WELTATROStarWishBottleData _SingleStarWishBottleData;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
		public WELTATROStarWishBottleData SingleStarWishBottleData
		{
			get { return _SingleStarWishBottleData; }
			set { _SingleStarWishBottleData = value; SingleStarWishBottleDataHasVal = true; }
		}
		public bool SingleStarWishBottleDataSpecified => SingleStarWishBottleData != null && SingleStarWishBottleDataHasVal;
	}
}
