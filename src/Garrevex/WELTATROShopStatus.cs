/*
 * Tracks one shop entry by id with two integers, Sold and Soldout, and is listed in
 * WELTATROTreasureHuntData.ShopBonus.
 */
using ProtoBuf;
namespace Garrevex
{
	[global::MessageAttribute((ushort)2156)]
	[ProtoContract()]
	public class WELTATROShopStatus
	{
	private bool IdHasVal = false;
		public int _Id;
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set { IdHasVal = true; _Id = value; }
		}
	
		public bool IdSpecified
		{
			get { object v = this.Id; return IdHasVal;}
		}
	private bool SoldHasVal = false;
		public int _Sold;
		[ProtoMember(2, IsRequired = true)]
		public int Sold
		{
			get { return _Sold; }
			set { SoldHasVal = true; _Sold = value; }
		}
	
		public bool SoldSpecified
		{
			get { object v = this.Sold; return SoldHasVal;}
		}
	private bool SoldoutHasVal = false;
		public int _Soldout;
		/// <summary>
		/// Soldout is an int rather than a bool and is not derived from Sold; it holds whatever was
		/// assigned or decoded.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public int Soldout
		{
			get { return _Soldout; }
			set { SoldoutHasVal = true; _Soldout = value; }
		}
	
		public bool SoldoutSpecified
		{
			get { object v = this.Soldout; return SoldoutHasVal;}
		}
	}
}
