/*
 * Carries three optional values: FreeCount and LeftCount as ints (fields 1 and 2) and DaliyRefresh
 * as a bool (field 3). Each has a public backing field and a private flag that only its setter
 * raises. The Specified property returns that flag, so a value counts as present once set through
 * the property, even when it equals the type default.
 */
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 猎将聚魂信息
	/// </summary>
	[MessageAttribute(1263)]
	[ProtoContract]
	public class GC_SendHunJiangJuHunInfo
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_SendHunJiangJuHunInfo()
		{
		}

		private bool FreeCountHasVal = false;
		public int _FreeCount;
		/// <summary>
		/// 猎将寻宝免费次数
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public int FreeCount
		{
			set
			{
				_FreeCount = value;
				FreeCountHasVal = true;
			}
			get
			{
                return  _FreeCount;
			}
		}
		public bool FreeCountSpecified
		{
		    get
		    {
                var trash = FreeCount;
                return  FreeCountHasVal;
		    }
		}

		private bool LeftCountHasVal = false;
		public int _LeftCount;
		/// <summary>
		/// 剩余兑换次数（货币个数）
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public int LeftCount
		{
			set
			{
				_LeftCount = value;
				LeftCountHasVal = true;
			}
			get
			{
                return  _LeftCount;
			}
		}
		public bool LeftCountSpecified
		{
		    get
		    {
                var trash = LeftCount;
                return  LeftCountHasVal;
		    }
		}
		

		private bool DaliyRefreshHasVal = false;
		/// <summary>
		/// DaliyRefresh = false still marks the field as specified, so false and unset stay
		/// distinguishable.
		/// </summary>
		public bool _DaliyRefresh;
		/// <summary>
		/// 每日刷新标识
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public bool DaliyRefresh
		{
			set
			{
				_DaliyRefresh = value;
				DaliyRefreshHasVal = true;
			}
			get
			{
                return  _DaliyRefresh;
			}
		}
		public bool DaliyRefreshSpecified
		{
		    get
		    {
                var trash = DaliyRefresh;
                return  DaliyRefreshHasVal;
		    }
		}
	}  // public class GC_SendHunJiangJuHunInfo
}  // namespace Garrevex
