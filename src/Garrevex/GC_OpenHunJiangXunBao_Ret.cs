using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 打开寻宝界面回包
	/// </summary>
	[MessageAttribute(1260)]
	[ProtoContract]
	public class GC_OpenHunJiangXunBao_Ret
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_OpenHunJiangXunBao_Ret()
		{
		}

		/// <summary>
		/// id列表
		/// </summary>
        [ProtoMember(1, IsRequired = false)]
		public List<int> ItemIdList = new List<int>();	

		/// <summary>
		/// 道具数量列表
		/// </summary>
        [ProtoMember(2, IsRequired = false)]
		public List<int> ItemNumList = new List<int>();
	}  // public class GC_OpenHunJiangXunBao_Ret
}  // namespace Garrevex
