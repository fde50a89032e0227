/*
 * Message id 927 with two required ints, RemainTime and AllTime. Each setter marks its own member
 * as present.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(927)]
	[ProtoContract]
	public class GC_SLBossBoxTime
	{
		private bool RemainTimeHasVal;

		public int _RemainTime;

		private bool AllTimeHasVal;

		public int _AllTime;

		[ProtoMember(1, IsRequired = true)]
		public int RemainTime
		{
			get
			{
				return _RemainTime;
			}
			set
			{
				_RemainTime = value;
				RemainTimeHasVal = true;
			}
		}

		public bool RemainTimeSpecified
		{
			get
			{
				_ = RemainTime;
				return RemainTimeHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public int AllTime
		{
			get
			{
				return _AllTime;
			}
			set
			{
				_AllTime = value;
				AllTimeHasVal = true;
			}
		}

		/// <summary>
		/// Stays false until AllTime has been assigned, independent of RemainTime.
		/// </summary>
		public bool AllTimeSpecified
		{
			get
			{
				_ = AllTime;
				return AllTimeHasVal;
			}
		}
	}
}
