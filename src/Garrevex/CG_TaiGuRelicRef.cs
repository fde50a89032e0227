using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 太古神殿手动刷新
	/// </summary>
	[MessageAttribute(1288)]
	[ProtoContract]
	public class CG_TaiGuRelicRef
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_TaiGuRelicRef()
		{
		}
	}  // public class CG_TaiGuRelicRef
}  // namespace Garrevex
