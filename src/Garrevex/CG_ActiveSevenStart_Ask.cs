using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 开服七天领取奖励
	/// </summary>
	[MessageAttribute(1298)]
	[ProtoContract]
	public class CG_ActiveSevenStart_Ask
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_ActiveSevenStart_Ask()
		{
		}

		/// <summary>
		/// Optional tab table id of the launch event reward to claim.
		/// </summary>
		private bool tabIdHasVal = false;
		public int _tabId;
		/// <summary>
		/// 领取活动id tab表
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public int tabId
		{
			set
			{
				_tabId = value;
				tabIdHasVal = true;
			}
			get
			{
                return  _tabId;
			}
		}
		/// <summary>
		/// False until tabId has been set, so an unset id is not sent.
		/// </summary>
		public bool tabIdSpecified
		{
		    get
		    {
                var trash = tabId;
                return  tabIdHasVal;
		    }
		}
	}  // public class CG_ActiveSevenStart_Ask
}  // namespace Garrevex
