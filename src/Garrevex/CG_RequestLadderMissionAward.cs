/*
 * Message id 937 with two required ints, LadderType and MissionIdx; each setter marks only its own
 * member as present.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(937)]
	[ProtoContract]
	public class CG_RequestLadderMissionAward
	{
		private bool LadderTypeHasVal;

		public int _LadderType;

		private bool MissionIdxHasVal;

		public int _MissionIdx;

		[ProtoMember(1, IsRequired = true)]
		public int LadderType
		{
			get
			{
				return _LadderType;
			}
			set
			{
				_LadderType = value;
				LadderTypeHasVal = true;
			}
		}

		public bool LadderTypeSpecified
		{
			get
			{
				_ = LadderType;
				return LadderTypeHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public int MissionIdx
		{
			get
			{
				return _MissionIdx;
			}
			set
			{
				_MissionIdx = value;
				MissionIdxHasVal = true;
			}
		}

		/// <summary>
		/// Returns false on a new instance, and true once MissionIdx has been assigned, including
		/// an assignment of 0.
		/// </summary>
		public bool MissionIdxSpecified
		{
			get
			{
				_ = MissionIdx;
				return MissionIdxHasVal;
			}
		}
	}
}
