using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 领取奖励
	/// </summary>
	[MessageAttribute(1295)]
	[ProtoContract]
	public class GC_GetBossFirstKillReward_Ret
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_GetBossFirstKillReward_Ret()
		{
		}

		/// <summary>
		/// Result codes: 0 means the claim failed, 1 means it succeeded.
		/// </summary>
		private bool RetTypeHasVal = false;
		public int _RetType;
		/// <summary>
		/// 0 领取失败 1领取成功
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int RetType
		{
			set
			{
				_RetType = value;
				RetTypeHasVal = true;
			}
			get
			{
                return  _RetType;
			}
		}
		/// <summary>
		/// False when RetType was absent, so a default of 0 reads as a failed claim.
		/// </summary>
		public bool RetTypeSpecified
		{
		    get
		    {
                var trash = RetType;
                return  RetTypeHasVal;
		    }
		}
	}  // public class GC_GetBossFirstKillReward_Ret
}  // namespace Garrevex
