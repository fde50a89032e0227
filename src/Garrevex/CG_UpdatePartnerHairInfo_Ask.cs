using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 更新伙伴发型信息
	/// </summary>
	[MessageAttribute(1271)]
	[ProtoContract]
	public class CG_UpdatePartnerHairInfo_Ask
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_UpdatePartnerHairInfo_Ask()
		{
		}
	}  // public class CG_UpdatePartnerHairInfo_Ask
}  // namespace Garrevex
