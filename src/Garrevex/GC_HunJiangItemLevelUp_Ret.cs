using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 猎将升级回包
	/// </summary>
	[MessageAttribute(1265)]
	[ProtoContract]
	public class GC_HunJiangItemLevelUp_Ret
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_HunJiangItemLevelUp_Ret()
		{
		}

		/// <summary>
		/// A message-typed member; it counts as specified only when it has been set and is not
		/// null.
		/// </summary>
		private bool ItemHasVal = false;
		public WELTATROHunJiangItemUnit _Item;
		/// <summary>
		/// 升级结果
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public WELTATROHunJiangItemUnit Item
		{
			set
			{
				_Item = value;
				ItemHasVal = true;
			}
			get
			{
                return  _Item;
			}
		}
		/// <summary>
		/// 检查消息对象中的对象是否初始化
		/// </summary>
		public bool ItemSpecified
		{
		    get
		    {
		        // Checks for null as well as the flag, so setting Item to null keeps field 1 from
		        // being written.
		        return Item != null && ItemHasVal;
		    }
		}

		/// <summary>
		/// 升级消耗的猎将
		/// </summary>
        [ProtoMember(2, IsRequired = false)]
		public List<long> DeleteList = new List<long>();
	}  // public class GC_HunJiangItemLevelUp_Ret
}  // namespace Garrevex
