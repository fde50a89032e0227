using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 副官进阶
	/// </summary>
	[MessageAttribute(1279)]
	[ProtoContract]
	public class GC_LevelUpBlood
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_LevelUpBlood()
		{
		}

		/// <summary>
		/// Uses the same officer data type as GC_UnlockNewBlood.
		/// </summary>
		private bool LevelUpDataHasVal = false;
		public WELTATRONewBloodData _LevelUpData;
		/// <summary>
		/// 副官升级数据
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public WELTATRONewBloodData LevelUpData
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
		        // Check this before reading LevelUpData, since an absent field leaves it null.
		        return LevelUpData != null && LevelUpDataHasVal;
		    }
		}
	}  // public class GC_LevelUpBlood
}  // namespace Garrevex
