/*
 * Pairs a shop item id with an integer Available count; both are required protobuf members whose
 * setters raise the flags read by the Specified properties.
 */
using ProtoBuf;
namespace Garrevex
{
	[global::MessageAttribute((ushort)2155)]
	[ProtoContract()]
	public class WELTATROFreeGiftUnit
	{
	private bool ShopItemIdHasVal = false;
		public int _ShopItemId;
		[ProtoMember(1, IsRequired = true)]
		public int ShopItemId
		{
			get { return _ShopItemId; }
			set { ShopItemIdHasVal = true; _ShopItemId = value; }
		}
	
		public bool ShopItemIdSpecified
		{
			get { object v = this.ShopItemId; return ShopItemIdHasVal;}
		}
	private bool AvailableHasVal = false;
		public int _Available;
		/// <summary>
		/// Available is stored as given; negative values are not rejected.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int Available
		{
			get { return _Available; }
			set { AvailableHasVal = true; _Available = value; }
		}
	
		public bool AvailableSpecified
		{
			get { object v = this.Available; return AvailableHasVal;}
		}
	}
}
