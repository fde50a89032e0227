using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 副官进阶
	/// </summary>
	[MessageAttribute(1278)]
	[ProtoContract]
	public class CG_LevelUpBlood
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_LevelUpBlood()
		{
		}

		/// <summary>
		/// Optional id of the officer to advance, sent only when set.
		/// </summary>
		private bool tabIdHasVal = false;
		public int _tabId;
		/// <summary>
		/// 升级副官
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
		/// False until tabId has been assigned through the setter.
		/// </summary>
		public bool tabIdSpecified
		{
		    get
		    {
                var trash = tabId;
                return  tabIdHasVal;
		    }
		}
	}  // public class CG_LevelUpBlood
}  // namespace Garrevex
