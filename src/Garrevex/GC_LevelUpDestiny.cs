using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 天命进阶
	/// </summary>
	[MessageAttribute(1275)]
	[ProtoContract]
	public class GC_LevelUpDestiny
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_LevelUpDestiny()
		{
		}

		/// <summary>
		/// Optional level-up result; a message can arrive without it.
		/// </summary>
		private bool LevelUpDataHasVal = false;
		public WELTATRODestinyLevelUpData _LevelUpData;
		/// <summary>
		/// 天命星盘升级数据
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public WELTATRODestinyLevelUpData LevelUpData
		{
			set
			{
				_LevelUpData = value;
				LevelUpDataHasVal = true;
			}
			get
			{
                return  _LevelUpData;
			}
		}
		/// <summary>
		/// 检查消息对象中的对象是否初始化
		/// </summary>
		public bool LevelUpDataSpecified
		{
		    get
		    {
		        // False when the data is null or was never set, so check this before reading
		        // LevelUpData.
		        return LevelUpData != null && LevelUpDataHasVal;
		    }
		}
	}  // public class GC_LevelUpDestiny
}  // namespace Garrevex
