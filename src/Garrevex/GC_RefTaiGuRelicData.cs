using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 太古神殿信息
	/// </summary>
	[MessageAttribute(1284)]
	[ProtoContract]
	public class GC_RefTaiGuRelicData
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_RefTaiGuRelicData()
		{
		}

		/// <summary>
		/// Tagged 2 even though it is declared first; the list below uses tag 1.
		/// </summary>
		private bool RefStatusHasVal = false;
		public int _RefStatus;
		/// <summary>
		/// 刷新操作状态 : 0未刷新 1刷新成功
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public int RefStatus
		{
			set
			{
				_RefStatus = value;
				RefStatusHasVal = true;
			}
			get
			{
                return  _RefStatus;
			}
		}
		/// <summary>
		/// Refresh status codes: 0 means not refreshed, 1 means the refresh succeeded.
		/// </summary>
		public bool RefStatusSpecified
		{
		    get
		    {
                var trash = RefStatus;
                return  RefStatusHasVal;
		    }
		}

		/// <summary>
		/// 太古神殿列表
		/// </summary>
        [ProtoMember(1, IsRequired = false)]
		public List<RelicShopData> RelicShopDataList = new List<RelicShopData>();
	}  // public class GC_RefTaiGuRelicData
}  // namespace Garrevex
