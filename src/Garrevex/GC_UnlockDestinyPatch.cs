using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 解锁天命星盘服装
	/// </summary>
	[MessageAttribute(1273)]
	[ProtoContract]
	public class GC_UnlockDestinyPatch
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_UnlockDestinyPatch()
		{
		}

		/// <summary>
		/// Optional nested data; it is serialized only when set and not null.
		/// </summary>
		private bool DestinyLevelUpDataHasVal = false;
		public WELTATRODestinyLevelUpData _DestinyLevelUpData;
		/// <summary>
		/// 天命星盘升级数据
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public WELTATRODestinyLevelUpData DestinyLevelUpData
		{
			set
			{
				_DestinyLevelUpData = value;
				DestinyLevelUpDataHasVal = true;
			}
			get
			{
                return  _DestinyLevelUpData;
			}
		}
		/// <summary>
		/// 检查消息对象中的对象是否初始化
		/// </summary>
		public bool DestinyLevelUpDataSpecified
		{
		    get
		    {
		        // Both conditions must hold, so assigning null leaves the field out.
		        return DestinyLevelUpData != null && DestinyLevelUpDataHasVal;
		    }
		}
	}  // public class GC_UnlockDestinyPatch
}  // namespace Garrevex
