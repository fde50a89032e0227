/*
 * Message id 948 with one required int RewardType; RewardTypeSpecified separates an explicit
 * assignment of 0 from a value never set.
 */
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute(948)]
	[ProtoContract]
	public class CG_DrawOppoReward_Ask
	{
		private bool RewardTypeHasVal;

		public int _RewardType;

		[ProtoMember(1, IsRequired = true)]
		public int RewardType
		{
			get
			{
				return _RewardType;
			}
			set
			{
				_RewardType = value;
				RewardTypeHasVal = true;
			}
		}

		public bool RewardTypeSpecified
		{
			get
			{
				_ = RewardType;
				return RewardTypeHasVal;
			}
		}
	}
}
