/*
 * Stores one draw result as a prize integer, a 64-bit time value and an integer cost, each with a
 * presence flag raised by its setter.
 */
using ProtoBuf;
namespace Garrevex
{
	/// <summary>
	/// Message id 2162. This is one entry of Records in WELTATROJuBaoPenData.
	/// </summary>
	[global::MessageAttribute((ushort)2162)]
	[ProtoContract()]
	public class WELTATRODrawPrizeRecord
	{
	private bool PrizeHasVal = false;
		public int _Prize;
		[ProtoMember(1, IsRequired = true)]
		public int Prize
		{
			get { return _Prize; }
			set { PrizeHasVal = true; _Prize = value; }
		}
	
		public bool PrizeSpecified
		{
			get { object v = this.Prize; return PrizeHasVal;}
		}
	private bool TimeHasVal = false;
		public long _Time;
		/// <summary>
		/// Time is a long that the class neither converts nor validates.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public long Time
		{
			get { return _Time; }
			set { TimeHasVal = true; _Time = value; }
		}
	
		public bool TimeSpecified
		{
			get { object v = this.Time; return TimeHasVal;}
		}
	private bool CostHasVal = false;
		public int _Cost;
		/// <summary>
		/// A cost of 0 assigned through the property still counts as specified.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public int Cost
		{
			get { return _Cost; }
			set { CostHasVal = true; _Cost = value; }
		}
	
		public bool CostSpecified
		{
			get { object v = this.Cost; return CostHasVal;}
		}
	}
}
