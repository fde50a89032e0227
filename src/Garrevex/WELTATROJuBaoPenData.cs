/*
 * Aggregates one activity's state: an id, a recharge amount, a draw counter, an optional group and
 * a Records list of WELTATRODrawPrizeRecord entries. Each scalar has a presence flag raised by its
 * setter, and Records starts empty.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Garrevex
{
	[global::MessageAttribute((ushort)2163)]
	[ProtoContract()]
	public class WELTATROJuBaoPenData
	{
	private bool ActivityIdHasVal = false;
		public int _ActivityId;
		[ProtoMember(1, IsRequired = true)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { ActivityIdHasVal = true; _ActivityId = value; }
		}
	
		public bool ActivityIdSpecified
		{
			get { object v = this.ActivityId; return ActivityIdHasVal;}
		}
	private bool RechargeYuanBaoHasVal = false;
		public int _RechargeYuanBao;
		[ProtoMember(2, IsRequired = true)]
		public int RechargeYuanBao
		{
			get { return _RechargeYuanBao; }
			set { RechargeYuanBaoHasVal = true; _RechargeYuanBao = value; }
		}
	
		public bool RechargeYuanBaoSpecified
		{
			get { object v = this.RechargeYuanBao; return RechargeYuanBaoHasVal;}
		}
	private bool DrawTimesHasVal = false;
		public int _DrawTimes;
		[ProtoMember(3, IsRequired = true)]
		public int DrawTimes
		{
			get { return _DrawTimes; }
			set { DrawTimesHasVal = true; _DrawTimes = value; }
		}
	
		public bool DrawTimesSpecified
		{
			get { object v = this.DrawTimes; return DrawTimesHasVal;}
		}
	
		[ProtoMember(4)]
		public List<WELTATRODrawPrizeRecord> Records = new List<WELTATRODrawPrizeRecord>();
	private bool GroupHasVal = false;
		public int _Group;
		/// <summary>
		/// Group is the only member marked IsRequired = false; if field 5 is absent from the input
		/// the setter never runs, leaving Group at 0 and GroupSpecified false.
		/// </summary>
		[ProtoMember(5, IsRequired = false)]
		public int Group
		{
			get { return _Group; }
			set { GroupHasVal = true; _Group = value; }
		}
	
		public bool GroupSpecified
		{
			get { object v = this.Group; return GroupHasVal;}
		}
	}
}
