/*
 * Describes one bonus entry as five integers, and is used by WELTATROBlackCardData.TicketBonus and
 * by both bonus lists of WELTATROTreasureHuntData. Every member follows the same pattern: the
 * setter records presence in a private flag, and the matching Specified property returns that
 * flag. On a fresh instance each flag stays false until its property is assigned, even if the
 * value assigned is 0.
 */
using ProtoBuf;
using System;
namespace Garrevex
{
	[global::MessageAttribute((ushort)2160)]
	[ProtoContract()]
	public class WELTATROBonusStatus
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
	private bool TypeHasVal = false;
		public int _Type;
		[ProtoMember(2, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set { TypeHasVal = true; _Type = value; }
		}
	
		public bool TypeSpecified
		{
			get { object v = this.Type; return TypeHasVal;}
		}
	private bool ProgressHasVal = false;
		public int _Progress;
		[ProtoMember(3, IsRequired = true)]
		public int Progress
		{
			get { return _Progress; }
			set { ProgressHasVal = true; _Progress = value; }
		}
	
		public bool ProgressSpecified
		{
			get { object v = this.Progress; return ProgressHasVal;}
		}
	private bool TargetHasVal = false;
		public int _Target;
		/// <summary>
		/// Progress and Target are separate fields; the class computes no relation between them and
		/// does not check that Progress stays within Target.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public int Target
		{
			get { return _Target; }
			set { TargetHasVal = true; _Target = value; }
		}
	
		public bool TargetSpecified
		{
			get { object v = this.Target; return TargetHasVal;}
		}
	private bool StatusHasVal = false;
		public int _Status;
		[ProtoMember(5, IsRequired = true)]
		public int Status
		{
			get { return _Status; }
			set { StatusHasVal = true; _Status = value; }
		}
	
		public bool StatusSpecified
		{
			get { object v = this.Status; return StatusHasVal;}
		}
	}
}
