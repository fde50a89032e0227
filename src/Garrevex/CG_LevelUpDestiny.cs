using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 天命进阶
	/// </summary>
	[MessageAttribute(1274)]
	[ProtoContract]
	public class CG_LevelUpDestiny
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_LevelUpDestiny()
		{
		}

		/// <summary>
		/// Optional id of the chart to advance; without the setter it is not sent.
		/// </summary>
		private bool tabIdHasVal = false;
		public int _tabId;
		/// <summary>
		/// 进阶星盘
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
		/// False means tabId was never set, not that the tab is 0.
		/// </summary>
		public bool tabIdSpecified
		{
		    get
		    {
                var trash = tabId;
                return  tabIdHasVal;
		    }
		}
	}  // public class CG_LevelUpDestiny
}  // namespace Garrevex
