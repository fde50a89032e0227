using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 首杀点赞
	/// </summary>
	[MessageAttribute(1297)]
	[ProtoContract]
	public class GC_BossFirstKillLike_Ret
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_BossFirstKillLike_Ret()
		{
		}
	}  // public class GC_BossFirstKillLike_Ret
}  // namespace Garrevex
