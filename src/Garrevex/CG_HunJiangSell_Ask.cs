using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 猎将出售
	/// </summary>
	[MessageAttribute(1268)]
	[ProtoContract]
	public class CG_HunJiangSell_Ask
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_HunJiangSell_Ask()
		{
		}

		/// <summary>
		/// 出售列表
		/// </summary>
        [ProtoMember(1, IsRequired = false)]
		public List<long> SellList = new List<long>();
	}  // public class CG_HunJiangSell_Ask
}  // namespace Garrevex
