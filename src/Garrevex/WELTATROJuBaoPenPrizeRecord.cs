/*
 * Records one prize event with a 64-bit id, a name string, a 64-bit time, a prize integer and a
 * cost integer, each marked required by its ProtoMember attribute. Presence is tracked per member
 * by a private flag that only the property setter raises.
 */
using ProtoBuf;
using System;
namespace Garrevex
{
	[global::MessageAttribute((ushort)2161)]
	[ProtoContract()]
	public class WELTATROJuBaoPenPrizeRecord
	{
	private bool GuidHasVal = false;
		public long _Guid;
		/// <summary>
		/// Inside this class the name Guid refers to this long property, not to System.Guid, even
		/// though the file imports System.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set { GuidHasVal = true; _Guid = value; }
		}
	
		public bool GuidSpecified
		{
			get { object v = this.Guid; return GuidHasVal;}
		}
	private bool NameHasVal = false;
		public string _Name;
		[ProtoMember(2, IsRequired = true)]
		public string Name
		{
			get { return _Name; }
			set { NameHasVal = true; _Name = value; }
		}
	
		public bool NameSpecified
		{
			// Name needs both a non-null value and a raised flag, so Name = null makes
			// NameSpecified false even though the setter ran.
			get { object v = this.Name; return Name != null && NameHasVal;}
		}
	private bool TimeHasVal = false;
		public long _Time;
		[ProtoMember(3, IsRequired = true)]
		public long Time
		{
			get { return _Time; }
			set { TimeHasVal = true; _Time = value; }
		}
	
		public bool TimeSpecified
		{
			get { object v = this.Time; return TimeHasVal;}
		}
	private bool PrizeHasVal = false;
		public int _Prize;
		[ProtoMember(4, IsRequired = true)]
		public int Prize
		{
			get { return _Prize; }
			set { PrizeHasVal = true; _Prize = value; }
		}
	
		public bool PrizeSpecified
		{
			get { object v = this.Prize; return PrizeHasVal;}
		}
	private bool CostHasVal = false;
		public int _Cost;
		[ProtoMember(5, IsRequired = true)]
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
