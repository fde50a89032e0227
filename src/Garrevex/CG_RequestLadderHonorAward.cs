/*
 * Message id 938 with two required ints, LadderType and AwardIdx, each tracked by its own presence
 * flag.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(938)]
	[ProtoContract]
	public class CG_RequestLadderHonorAward
	{
		private bool LadderTypeHasVal;

		public int _LadderType;

		private bool AwardIdxHasVal;

		public int _AwardIdx;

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

		/// <summary>
		/// Setting AwardIdx leaves LadderTypeSpecified untouched; each flag follows only its own
		/// setter.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int AwardIdx
		{
			get
			{
				return _AwardIdx;
			}
			set
			{
				_AwardIdx = value;
				AwardIdxHasVal = true;
			}
		}

		public bool AwardIdxSpecified
		{
			get
			{
				_ = AwardIdx;
				return AwardIdxHasVal;
			}
		}
	}
}
