using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 天命解锁副官
	/// </summary>
	[MessageAttribute(1276)]
	[ProtoContract]
	public class CG_UnlockNewBlood
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_UnlockNewBlood()
		{
		}

		/// <summary>
		/// Optional tab id of the chart whose new officer is being unlocked.
		/// </summary>
		private bool tabIdHasVal = false;
		public int _tabId;
		/// <summary>
		/// 解锁星盘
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
		/// True only once tabId has been assigned through the property.
		/// </summary>
		public bool tabIdSpecified
		{
		    get
		    {
                var trash = tabId;
                return  tabIdHasVal;
		    }
		}
	}  // public class CG_UnlockNewBlood
}  // namespace Garrevex
