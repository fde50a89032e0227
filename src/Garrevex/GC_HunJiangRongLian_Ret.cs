using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 猎将熔炼ret
	/// </summary>
	[MessageAttribute(1267)]
	[ProtoContract]
	public class GC_HunJiangRongLian_Ret
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_HunJiangRongLian_Ret()
		{
		}

		/// <summary>
		/// 所有熔炼道具id
		/// </summary>
        [ProtoMember(1, IsRequired = false)]
		public List<int> ItemIdList = new List<int>();	
	}  // public class GC_HunJiangRongLian_Ret
}  // namespace Garrevex
