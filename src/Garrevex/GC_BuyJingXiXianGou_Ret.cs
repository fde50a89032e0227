/*
 * Message id 946 with two required ints, Id and Result. Each one has a private flag that its
 * setter turns on and its Specified property reports.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(946)]
	[ProtoContract]
	public class GC_BuyJingXiXianGou_Ret
	{
		private bool IdHasVal;

		public int _Id;

		private bool ResultHasVal;

		public int _Result;

		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return _Id;
			}
			set
			{
				_Id = value;
				IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				_ = Id;
				return IdHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}
			set
			{
				_Result = value;
				ResultHasVal = true;
			}
		}

		/// <summary>
		/// Because int defaults to 0, only this flag shows whether Result was actually assigned.
		/// </summary>
		public bool ResultSpecified
		{
			get
			{
				_ = Result;
				return ResultHasVal;
			}
		}
	}
}
