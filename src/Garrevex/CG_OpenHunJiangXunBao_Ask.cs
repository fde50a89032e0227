using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 请求打开猎将寻宝界面
	/// </summary>
	[MessageAttribute(1259)]
	[ProtoContract]
	public class CG_OpenHunJiangXunBao_Ask
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_OpenHunJiangXunBao_Ask()
		{
		}

		private bool PageIdHasVal = false;
		/// <summary>
		/// Set through PageId so that PageIdSpecified reports it; a direct write to _PageId leaves
		/// the flag false.
		/// </summary>
		public int _PageId;
		/// <summary>
		/// 猎将懒人页面（配置表）
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int PageId
		{
			set
			{
				_PageId = value;
				PageIdHasVal = true;
			}
			get
			{
                return  _PageId;
			}
		}
		/// <summary>
		/// Returns the HasVal flag, so a PageId of 0 assigned through the setter still goes on the
		/// wire.
		/// </summary>
		public bool PageIdSpecified
		{
		    get
		    {
                var trash = PageId;
                return  PageIdHasVal;
		    }
		}
	}  // public class CG_OpenHunJiangXunBao_Ask
}  // namespace Garrevex
