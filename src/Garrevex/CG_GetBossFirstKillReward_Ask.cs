using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 领取奖励
	/// </summary>
	[MessageAttribute(1294)]
	[ProtoContract]
	public class CG_GetBossFirstKillReward_Ask
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_GetBossFirstKillReward_Ask()
		{
		}

		/// <summary>
		/// Config table id of the boss whose first-kill reward is claimed.
		/// </summary>
		private bool BossIdHasVal = false;
		public int _BossId;
		/// <summary>
		/// Boss的配置表Id
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int BossId
		{
			set
			{
				_BossId = value;
				BossIdHasVal = true;
			}
			get
			{
                return  _BossId;
			}
		}
		/// <summary>
		/// True only once BossId has been set through the property.
		/// </summary>
		public bool BossIdSpecified
		{
		    get
		    {
                var trash = BossId;
                return  BossIdHasVal;
		    }
		}
	}  // public class CG_GetBossFirstKillReward_Ask
}  // namespace Garrevex
