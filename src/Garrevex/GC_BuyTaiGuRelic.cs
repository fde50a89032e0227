/*
 * Carries a purchase reply with two optional fields, an int Status (field 1) and a RelicShopData
 * object (field 2). Status pairs with a flag that its setter raises. ShopDataSpecified needs both
 * that flag and a non-null object.
 */
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 太古神殿购买ret
	/// </summary>
	[MessageAttribute(1286)]
	[ProtoContract]
	public class GC_BuyTaiGuRelic
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_BuyTaiGuRelic()
		{
		}

		private bool StatusHasVal = false;
		public int _Status;
		/// <summary>
		/// 购买执行操作状态 : 0未成功购买 1购买成功
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public int Status
		{
			set
			{
				_Status = value;
				StatusHasVal = true;
			}
			get
			{
                return  _Status;
			}
		}
		public bool StatusSpecified
		{
		    get
		    {
                var trash = Status;
                return  StatusHasVal;
		    }
		}

		private bool ShopDataHasVal = false;
		public RelicShopData _ShopData;
		/// <summary>
		/// 购买成功结果数据
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public RelicShopData ShopData
		{
			set
			{
				_ShopData = value;
				ShopDataHasVal = true;
			}
			get
			{
                return  _ShopData;
			}
		}
		/// <summary>
		/// 检查消息对象中的对象是否初始化
		/// </summary>
		public bool ShopDataSpecified
		{
		    get
		    {
		        // Both checks are needed: ShopData = null still raises the flag, yet this returns
		        // false, so a null object is treated as absent.
		        return ShopData != null && ShopDataHasVal;
		    }
		}
	}  // public class GC_BuyTaiGuRelic
}  // namespace Garrevex
