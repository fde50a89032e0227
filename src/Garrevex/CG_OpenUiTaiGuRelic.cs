using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 打开NPC太古神殿
	/// </summary>
	[MessageAttribute(1287)]
	[ProtoContract]
	public class CG_OpenUiTaiGuRelic
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_OpenUiTaiGuRelic()
		{
		}
	}  // public class CG_OpenUiTaiGuRelic
}  // namespace Garrevex
