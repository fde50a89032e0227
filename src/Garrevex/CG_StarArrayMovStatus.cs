using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 星盘移动记录数据
	/// </summary>
	[MessageAttribute(1293)]
	[ProtoContract]
	public class CG_StarArrayMovStatus
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_StarArrayMovStatus()
		{
		}
	}  // public class CG_StarArrayMovStatus
}  // namespace Garrevex
