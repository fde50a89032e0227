/*
 * Holds one table's state as seven required integers and a BoxStatus integer list. Each integer
 * follows the shared pattern: the property setter raises a private flag, the Specified property
 * returns it, and assigning the public underscore field directly leaves the flag false. BoxStatus
 * starts empty and is declared with tag 8 between tags 5 and 6. This does not affect encoding,
 * because members are matched by tag number.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Garrevex
{
	[global::MessageAttribute((ushort)2146)]
	[ProtoContract()]
	public class WELTATROTianJiBaoGeData
	{
	private bool TableIDHasVal = false;
		public int _TableID;
		[ProtoMember(1, IsRequired = true)]
		public int TableID
		{
			get { return _TableID; }
			set { TableIDHasVal = true; _TableID = value; }
		}
	
		public bool TableIDSpecified
		{
			get { object v = this.TableID; return TableIDHasVal;}
		}
	private bool ResetTimesHasVal = false;
		public int _ResetTimes;
		/// <summary>
		/// ResetTimes, Confirm, CurrentSet and RefreshDay are stored as given with no range checks;
		/// for example, ResetTimes = -1 through the setter is kept and reported as specified.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int ResetTimes
		{
			get { return _ResetTimes; }
			set { ResetTimesHasVal = true; _ResetTimes = value; }
		}
	
		public bool ResetTimesSpecified
		{
			get { object v = this.ResetTimes; return ResetTimesHasVal;}
		}
	private bool ConfirmHasVal = false;
		public int _Confirm;
		[ProtoMember(3, IsRequired = true)]
		public int Confirm
		{
			get { return _Confirm; }
			set { ConfirmHasVal = true; _Confirm = value; }
		}
	
		public bool ConfirmSpecified
		{
			get { object v = this.Confirm; return ConfirmHasVal;}
		}
	private bool CurrentSetHasVal = false;
		public int _CurrentSet;
		[ProtoMember(4, IsRequired = true)]
		public int CurrentSet
		{
			get { return _CurrentSet; }
			set { CurrentSetHasVal = true; _CurrentSet = value; }
		}
	
		public bool CurrentSetSpecified
		{
			get { object v = this.CurrentSet; return CurrentSetHasVal;}
		}
	private bool RefreshDayHasVal = false;
		public int _RefreshDay;
		[ProtoMember(5, IsRequired = true)]
		public int RefreshDay
		{
			get { return _RefreshDay; }
			set { RefreshDayHasVal = true; _RefreshDay = value; }
		}
	
		public bool RefreshDaySpecified
		{
			get { object v = this.RefreshDay; return RefreshDayHasVal;}
		}
	
		[ProtoMember(8)]
		public List<int> BoxStatus = new List<int>();
	private bool PrizeItemHasVal = false;
		public int _PrizeItem;
		[ProtoMember(6, IsRequired = true)]
		public int PrizeItem
		{
			get { return _PrizeItem; }
			set { PrizeItemHasVal = true; _PrizeItem = value; }
		}
	
		public bool PrizeItemSpecified
		{
			get { object v = this.PrizeItem; return PrizeItemHasVal;}
		}
	private bool PrizePositionHasVal = false;
		public int _PrizePosition;
		/// <summary>
		/// PrizePosition and PrizeItem are independent values; nothing checks that PrizePosition
		/// indexes into BoxStatus.
		/// </summary>
		[ProtoMember(7, IsRequired = true)]
		public int PrizePosition
		{
			get { return _PrizePosition; }
			set { PrizePositionHasVal = true; _PrizePosition = value; }
		}
	
		public bool PrizePositionSpecified
		{
			get { object v = this.PrizePosition; return PrizePositionHasVal;}
		}
	}
}
