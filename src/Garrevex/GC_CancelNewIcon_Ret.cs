using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 取消某一功能新图标
	/// </summary>
	[MessageAttribute(1290)]
	[ProtoContract]
	public class GC_CancelNewIcon_Ret
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_CancelNewIcon_Ret()
		{
		}
	}  // public class GC_CancelNewIcon_Ret
}  // namespace Garrevex
