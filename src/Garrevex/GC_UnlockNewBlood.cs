using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 天命解锁副官
	/// </summary>
	[MessageAttribute(1277)]
	[ProtoContract]
	public class GC_UnlockNewBlood
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_UnlockNewBlood()
		{
		}

		/// <summary>
		/// Optional officer data; a null value is treated as absent.
		/// </summary>
		private bool NewBloodDataHasVal = false;
		public WELTATRONewBloodData _NewBloodData;
		/// <summary>
		/// 天命副官数据
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public WELTATRONewBloodData NewBloodData
		{
			set
			{
				_NewBloodData = value;
				NewBloodDataHasVal = true;
			}
			get
			{
                return  _NewBloodData;
			}
		}
		/// <summary>
		/// 检查消息对象中的对象是否初始化
		/// </summary>
		public bool NewBloodDataSpecified
		{
		    get
		    {
		        // Checks for null so that a set-but-null value is not written.
		        return NewBloodData != null && NewBloodDataHasVal;
		    }
		}
	}  // public class GC_UnlockNewBlood
}  // namespace Garrevex
