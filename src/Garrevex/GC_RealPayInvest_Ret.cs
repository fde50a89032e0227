/*
 * Protobuf-net message with a required OptType and three optional ints. Each setter stores its
 * value and raises a private flag, and each Specified property returns that flag. protobuf-net
 * reads Specified properties by naming convention.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

namespace Garrevex
{
	[global::MessageAttribute((ushort)1812)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_RealPayInvest_Ret
	{
		/// <summary>
		/// Flags start false, so a new message reports nothing as specified until the setters run;
		/// writing the public backing fields directly leaves the flags false.
		/// </summary>
		private bool OptTypeHasVal;
		public int _OptType;
		private bool RealPayInvestStartTimeHasVal;
		public int _RealPayInvestStartTime;
		private bool RealPayInvestTagsHasVal;
		public int _RealPayInvestTags;
		private bool RealPayResidueInvestDaysHasVal;
		public int _RealPayResidueInvestDays;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int OptType
		{
			get { return _OptType; }
			set { _OptType = value; OptTypeHasVal = true; }
		}
		public bool OptTypeSpecified
		{
			get { var tmp = OptType; return OptTypeHasVal; }
		}
		/// <summary>
		/// Members 2 to 4 are optional, so their flags tell a 0 that was assigned apart from the
		/// default 0 of a field that was never set.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int RealPayInvestStartTime
		{
			get { return _RealPayInvestStartTime; }
			set { _RealPayInvestStartTime = value; RealPayInvestStartTimeHasVal = true; }
		}
		public bool RealPayInvestStartTimeSpecified
		{
			get { var tmp = RealPayInvestStartTime; return RealPayInvestStartTimeHasVal; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public int RealPayInvestTags
		{
			get { return _RealPayInvestTags; }
			set { _RealPayInvestTags = value; RealPayInvestTagsHasVal = true; }
		}
		public bool RealPayInvestTagsSpecified
		{
			get { var tmp = RealPayInvestTags; return RealPayInvestTagsHasVal; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
		public int RealPayResidueInvestDays
		{
			get { return _RealPayResidueInvestDays; }
			set { _RealPayResidueInvestDays = value; RealPayResidueInvestDaysHasVal = true; }
		}
		public bool RealPayResidueInvestDaysSpecified
		{
			get { var tmp = RealPayResidueInvestDays; return RealPayResidueInvestDaysHasVal; }
		}
	}
}
