/*
 * Defines protobuf-net message classes, each with a distinct MessageAttribute number from 892
 * through 923, mostly paired by name as an _Ask and a _Ret. Every single-valued member follows one
 * pattern. Its property setter stores the value in a public backing field and raises a private
 * HasVal flag. A read-only XSpecified property, derived from that flag, is what protobuf-net's
 * Specified naming convention consults when deciding whether to write the member. Repeated members
 * are List fields created empty at construction with no flag, so an empty list adds nothing to the
 * payload. Six classes declare no members at all, and no code here touches a stream.
 */
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///充值验证请求
	///</summary>
	[global::MessageAttribute(892)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_PaymentVerify_Ask
	{
		/// <summary>
		/// Assigned only by the ProductId setter and never cleared, so once any value goes through
		/// the property, even null, this flag stays true for the life of the instance.
		/// </summary>
		private bool ProductIdHasVal;
		///<summary>
		///商品ID
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public string ProductId
		{
			// Reading returns the backing field as stored and never changes the presence flag.
			get { return this._ProductId; }
			// This setter is the only way to mark ProductId present. The store and the flag must
			// stay together or ProductIdSpecified will disagree with the value held.
			set {
				this._ProductId = value;
				this.ProductIdHasVal = true; 
			}
		}
		/// <summary>
		/// Writing this public field directly stores the value without touching ProductIdHasVal, so
		/// ProductIdSpecified stays false and the string is treated as absent.
		/// </summary>
		public string _ProductId;
		/// <summary>
		/// Needs both a non-null value and the flag. ProductId = null through the setter leaves the
		/// flag true but makes this false, while ProductId = "" reports true because only null is
		/// excluded.
		/// </summary>
		public bool ProductIdSpecified { get { return ProductId != null && ProductIdHasVal; } }
	
	
		private bool OrderIdHasVal;
		///<summary>
		///订单ID
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public string OrderId
		{
			get { return this._OrderId; }
			set {
				this._OrderId = value;
				this.OrderIdHasVal = true; 
			}
		}
		/// <summary>
		/// OrderId is tag 2 in this request but tag 3 in GC_PaymentVerify_Ret; tag numbers belong
		/// to each class, so matching names do not share a wire position.
		/// </summary>
		public string _OrderId;
		public bool OrderIdSpecified { get { return OrderId != null && OrderIdHasVal; } }
	
	
		private bool ReceiptDataHasVal;
		///<summary>
		///平台凭证
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public string ReceiptData
		{
			// Optional in this class, unlike ProductId and OrderId; an instance that never assigns
			// it keeps ReceiptDataSpecified false while _ReceiptData reads null.
			get { return this._ReceiptData; }
			set {
				this._ReceiptData = value;
				this.ReceiptDataHasVal = true; 
			}
		}
		/// <summary>
		/// Like the other backing fields, a direct write here skips the flag, so the receipt text
		/// would be held but reported absent.
		/// </summary>
		public string _ReceiptData;
		public bool ReceiptDataSpecified { get { return ReceiptData != null && ReceiptDataHasVal; } }
	
	
		private bool PlatformIdHasVal;
		///<summary>
		///平台ID
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int PlatformId
		{
			get { return this._PlatformId; }
			set {
				this._PlatformId = value;
				this.PlatformIdHasVal = true; 
			}
		}
		/// <summary>
		/// Reads 0 when never assigned, which by value alone cannot be told apart from an explicit
		/// 0; PlatformIdSpecified is what separates the two.
		/// </summary>
		public int _PlatformId;
		/// <summary>
		/// A value type has no null test, so presence is the flag alone: PlatformId = 0 set through
		/// the property reports true, letting a deliberate zero be written.
		/// </summary>
		public bool PlatformIdSpecified { get { var dummy_value = PlatformId;  return PlatformIdHasVal; } } 
		
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///充值验证应答
	///</summary>
	[global::MessageAttribute(893)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_PaymentVerify_Ret
	{
		/// <summary>
		/// A freshly constructed reply holds Result 0 with this flag false; it becomes true only
		/// after the Result setter runs.
		/// </summary>
		private bool ResultHasVal;
		///<summary>
		///1成功0失败
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Result
		{
			get { return this._Result; }
			set {
				this._Result = value;
				this.ResultHasVal = true; 
			}
		}
		public int _Result;
		public bool ResultSpecified
        { 
			// Reports the flag only, so an explicit Result = 0 counts as present even though it
			// equals the field's default.
			get { var dummy_value = this.Result;  return ResultHasVal; }
		}
	
	
		private bool ProductIdHasVal;
		///<summary>
		///商品ID
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public string ProductId
		{
			get { return this._ProductId; }
			set {
				this._ProductId = value;
				this.ProductIdHasVal = true; 
			}
		}
		/// <summary>
		/// ProductId is tag 2 in this reply and tag 1 in CG_PaymentVerify_Ask, so copying between
		/// the two classes must go by property, not by tag.
		/// </summary>
		public string _ProductId;
		public bool ProductIdSpecified { get { return ProductId != null && ProductIdHasVal; } }
	
	
		private bool OrderIdHasVal;
		///<summary>
		///订单ID
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public string OrderId
		{
			get { return this._OrderId; }
			set {
				this._OrderId = value;
				this.OrderIdHasVal = true; 
			}
		}
		/// <summary>
		/// Direct writes here bypass OrderIdHasVal, leaving OrderIdSpecified false even when the
		/// string is non-null.
		/// </summary>
		public string _OrderId;
		public bool OrderIdSpecified { get { return OrderId != null && OrderIdHasVal; } }
	
	
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///领取充值活动资金
	///</summary>
	[global::MessageAttribute(894)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_RechargeAndConsumeActivity_Ask
	{
		private bool BaseIdHasVal;
		///<summary>
		///活动类型
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int BaseId
		{
			get { return this._BaseId; }
			set {
				this._BaseId = value;
				this.BaseIdHasVal = true; 
			}
		}
		public int _BaseId;
		/// <summary>
		/// BaseId and RewardId are both required but flagged independently: a request that assigns
		/// only BaseId reports RewardIdSpecified false.
		/// </summary>
		public bool BaseIdSpecified { get { var dummy_value = BaseId;  return BaseIdHasVal; } } 
		private bool RewardIdHasVal;
		///<summary>
		///活动ID
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int RewardId
		{
			get { return this._RewardId; }
			set {
				this._RewardId = value;
				this.RewardIdHasVal = true; 
			}
		}
		/// <summary>
		/// RewardId is tag 2; assigning it any int, including 0 or negatives, marks it present
		/// since nothing here checks the range.
		/// </summary>
		public int _RewardId;
		public bool RewardIdSpecified { get { var dummy_value = RewardId;  return RewardIdHasVal; } } 
		
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///领取充值活动资金
	///</summary>
	[global::MessageAttribute(895)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_RechargeAndConsumeActivity_Ret
	{
		private bool TypeHasVal;
		///<summary>
		///活动类型
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Type
		{
			get { return this._Type; }
			set {
				this._Type = value;
				this.TypeHasVal = true; 
			}
		}
		/// <summary>
		/// Type is this reply's only member, so an instance whose Type never went through the
		/// setter carries no present member.
		/// </summary>
		public int _Type;
		public bool TypeSpecified { get { var dummy_value = Type;  return TypeHasVal; } } 
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///2019/03/09 兑换宝箱
	///</summary>
	[global::MessageAttribute(896)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_ExchangeTreasure_Ask
	{
		private bool ExchangeIndexHasVal;
		///<summary>
		///兑换宝箱序号
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int ExchangeIndex
		{
			get { return this._ExchangeIndex; }
			set {
				this._ExchangeIndex = value;
				this.ExchangeIndexHasVal = true; 
			}
		}
		/// <summary>
		/// No bounds check exists here; ExchangeIndex = -1 is stored and flagged like any other
		/// value.
		/// </summary>
		public int _ExchangeIndex;
		/// <summary>
		/// ExchangeIndex = 0 set through the property marks the member present, because only the
		/// flag is consulted.
		/// </summary>
		public bool ExchangeIndexSpecified { get { var dummy_value = ExchangeIndex;  return ExchangeIndexHasVal; } } 
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///2019/03/09 兑换宝箱
	///</summary>
	[global::MessageAttribute(897)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ExchangeTreasure_Ret
	{
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///2019/03/09 翻倍宝藏
	///</summary>
	[global::MessageAttribute(898)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_DoubleTreasure_Ask
	{
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///2019/03/09 翻倍宝藏
	///</summary>
	[global::MessageAttribute(899)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_DoubleTreasure_Ret
	{
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///查看消耗型道具
	///</summary>
	[global::MessageAttribute(900)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_CheckConsumptionItem
	{
		private bool GuidIdHasVal;
		///<summary>
		///唯一id
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long GuidId
		{
			get { return this._GuidId; }
			set {
				this._GuidId = value;
				this.GuidIdHasVal = true; 
			}
		}
		/// <summary>
		/// A 64-bit id: values beyond the int range are kept intact because both the field and the
		/// property are long.
		/// </summary>
		public long _GuidId;
		/// <summary>
		/// An untouched instance reads GuidId 0 but reports absent; a GuidId explicitly set to 0
		/// reports present.
		/// </summary>
		public bool GuidIdSpecified { get { var dummy_value = GuidId;  return GuidIdHasVal; } } 
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///显示场景引导特效
	///</summary>
	[global::MessageAttribute(901)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ShowScencGuidEffect
	{
		///<summary>
		///特效id
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public List<int> EffectIds = new List<int>();
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///移除场景引导特效
	///</summary>
	[global::MessageAttribute(902)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_RemoveScencGuidEffect
	{
		///<summary>
		///特效id
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public List<int> EffectIds = new List<int>();
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///统一的行为日志打点协议
	///</summary>
	[global::MessageAttribute(903)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_PrintBehaviorLog
	{
		private bool LogIdHasVal;
		///<summary>
		///日志类型
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int LogId
		{
			get { return this._LogId; }
			set {
				this._LogId = value;
				this.LogIdHasVal = true; 
			}
		}
		public int _LogId;
		/// <summary>
		/// LogId is required and Param optional, and both use the flag-only rule, so Param = 0
		/// assigned on purpose is still reported present.
		/// </summary>
		public bool LogIdSpecified { get { var dummy_value = LogId;  return LogIdHasVal; } } 
	
	
		private bool ParamHasVal;
		///<summary>
		///参数
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int Param
		{
			get { return this._Param; }
			set {
				this._Param = value;
				this.ParamHasVal = true; 
			}
		}
		/// <summary>
		/// Left unassigned, _Param reads 0 while ParamSpecified stays false, which keeps an omitted
		/// parameter distinct from a zero one.
		/// </summary>
		public int _Param;
		public bool ParamSpecified { get { var dummy_value = Param;  return ParamHasVal; } } 
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///2019/05/07 限时抢购
	///</summary>
	[global::MessageAttribute(904)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_XianShiQiangGou_Ret
	{
		private bool IndexHasVal;
		///<summary>
		///序号
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Index
		{
			get { return this._Index; }
			set {
				this._Index = value;
				this.IndexHasVal = true; 
			}
		}
		public int _Index;
		/// <summary>
		/// Index is the only flagged member here. ItemIdList and ItemCountList below are filled
		/// separately, and nothing in this class keeps them the same length, so a reader pairing
		/// them by position must check both counts.
		/// </summary>
		public bool IndexSpecified { get { var dummy_value = Index;  return IndexHasVal; } } 
	
	
		///<summary>
		///奖品ids
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public List<int> ItemIdList = new List<int>();
	
		///<summary>
		///道具数量
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		public List<int> ItemCountList = new List<int>();
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///请求走一个抢购协议
	///</summary>
	[global::MessageAttribute(905)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_XianShiQiangGou_Ask
	{
		private bool IndexHasVal;
		///<summary>
		///限时抢购序号
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Index
		{
			get { return this._Index; }
			set {
				this._Index = value;
				this.IndexHasVal = true; 
			}
		}
		/// <summary>
		/// Same tag and type as Index in GC_XianShiQiangGou_Ret, though the two classes carry
		/// different MessageAttribute numbers: 905 here and 904 there.
		/// </summary>
		public int _Index;
		public bool IndexSpecified { get { var dummy_value = Index;  return IndexHasVal; } } 
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///请求走玩限时活动
	///</summary>
	[global::MessageAttribute(906)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_TimeLimitActivity_Ask
	{
		private bool TimeLimitActivityIdHasVal;
		///<summary>
		///限时活动id
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int TimeLimitActivityId
		{
			get { return this._TimeLimitActivityId; }
			set {
				this._TimeLimitActivityId = value;
				this.TimeLimitActivityIdHasVal = true; 
			}
		}
		public int _TimeLimitActivityId;
		/// <summary>
		/// Only the activity id is required; SelectIndex, BuyNum and ReqType are optional, and each
		/// reports presence through its own flag.
		/// </summary>
		public bool TimeLimitActivityIdSpecified { get { var dummy_value = TimeLimitActivityId;  return TimeLimitActivityIdHasVal; } } 
	
	
		private bool SelectIndexHasVal;
		///<summary>
		///下标
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int SelectIndex
		{
			get { return this._SelectIndex; }
			set {
				this._SelectIndex = value;
				this.SelectIndexHasVal = true; 
			}
		}
		public int _SelectIndex;
		/// <summary>
		/// SelectIndex = 0 set through the property is distinct from unset, because the flag, not
		/// the number, decides presence.
		/// </summary>
		public bool SelectIndexSpecified { get { var dummy_value = SelectIndex;  return SelectIndexHasVal; } } 
	
	
		private bool BuyNumHasVal;
		///<summary>
		///购买数量
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public int BuyNum
		{
			get { return this._BuyNum; }
			set {
				this._BuyNum = value;
				this.BuyNumHasVal = true; 
			}
		}
		/// <summary>
		/// No range check: a zero or negative BuyNum is stored and flagged like any other value.
		/// </summary>
		public int _BuyNum;
		public bool BuyNumSpecified { get { var dummy_value = BuyNum;  return BuyNumHasVal; } } 
	
	
		private bool ReqTypeHasVal;
		///<summary>
		///请求类型
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
		public int ReqType
		{
			get { return this._ReqType; }
			set {
				this._ReqType = value;
				this.ReqTypeHasVal = true; 
			}
		}
		public int _ReqType;
		/// <summary>
		/// Once ReqType is set through the property, it stays present; nothing in this class resets
		/// the flag to false.
		/// </summary>
		public bool ReqTypeSpecified { get { var dummy_value = ReqType;  return ReqTypeHasVal; } } 
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///限时活动
	///</summary>
	[global::MessageAttribute(907)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_TimeLimitActivity_Ret
	{
		private bool RetTypeHasVal;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int RetType
		{
			get { return this._RetType; }
			set {
				this._RetType = value;
				this.RetTypeHasVal = true; 
			}
		}
		public int _RetType;
		/// <summary>
		/// RetType is optional and carries no doc comment; an unset reply reads 0 here and reports
		/// absent.
		/// </summary>
		public bool RetTypeSpecified { get { var dummy_value = RetType;  return RetTypeHasVal; } } 
	
	
		private bool SubTypeHasVal;
		///<summary>
		///返回类型，0排行1商品2抽奖，
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int SubType
		{
			get { return this._SubType; }
			set {
				this._SubType = value;
				this.SubTypeHasVal = true; 
			}
		}
		public int _SubType;
		/// <summary>
		/// Flag-only check, so a SubType of 0 assigned through the property still reports present,
		/// even though it equals the default.
		/// </summary>
		public bool SubTypeSpecified { get { var dummy_value = SubType;  return SubTypeHasVal; } } 
	
	
		///<summary>
		///排行信息
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		public List<WELTATRORankActPlayerData> m_RankActData = new List<WELTATRORankActPlayerData>();
	
		///<summary>
		///当前商品
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public List<WELTATRORandomShopData> m_ShopInfo = new List<WELTATRORandomShopData>();
	
		///<summary>
		///可购商品
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public List<WELTATRORandomShopData> m_PurInfo = new List<WELTATRORandomShopData>();
	
		///<summary>
		///限时库存
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(6)]
		public List<WELTATRORandomShopData> m_LimitItem = new List<WELTATRORandomShopData>();
	
		///<summary>
		///限时库存
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(7)]
		public List<int> m_CurLimit = new List<int>();
	
		///<summary>
		///幸运转盘抽奖奖励物品
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(8)]
		public List<LuckyRollItem> m_RollItem = new List<LuckyRollItem>();
	
		/// <summary>
		/// The six List members above, tags 3 to 8, have no flags and start empty. A reply that
		/// only sets SubType still holds empty lists for every other view, and none of them is
		/// written. m_LimitItem and m_CurLimit have different element types, and nothing ties their
		/// lengths together.
		/// </summary>
		private bool ActTypeHasVal;
		///<summary>
		///玩法类型
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false)]
		public int ActType
		{
			get { return this._ActType; }
			set {
				this._ActType = value;
				this.ActTypeHasVal = true; 
			}
		}
		public int _ActType;
		/// <summary>
		/// ActType uses tag 9, the highest in this class; any new member needs a tag number not
		/// already used above.
		/// </summary>
		public bool ActTypeSpecified { get { var dummy_value = ActType;  return ActTypeHasVal; } } 
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///请求坐骑/羽翼/尾巴信息
	///</summary>
	[global::MessageAttribute(908)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_ActivityAvatar_Ask
	{
		private bool TypeHasVal;
		///<summary>
		///1坐骑2羽翼3尾巴
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Type
		{
			get { return this._Type; }
			set {
				this._Type = value;
				this.TypeHasVal = true; 
			}
		}
		public int _Type;
		/// <summary>
		/// Type is required and ModelId optional, so a request may carry Type alone with
		/// ModelIdSpecified false.
		/// </summary>
		public bool TypeSpecified { get { var dummy_value = Type;  return TypeHasVal; } } 
	
	
		private bool ModelIdHasVal;
		///<summary>
		///模型Id
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int ModelId
		{
			get { return this._ModelId; }
			set {
				this._ModelId = value;
				this.ModelIdHasVal = true; 
			}
		}
		public int _ModelId;
		/// <summary>
		/// An unset ModelId reads 0 from _ModelId; only ModelIdSpecified shows whether that 0 was
		/// sent.
		/// </summary>
		public bool ModelIdSpecified { get { var dummy_value = ModelId;  return ModelIdHasVal; } } 
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///回复坐骑/羽翼/尾巴信息
	///</summary>
	[global::MessageAttribute(909)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ActivityAvatar_Ret
	{
		private bool TypeHasVal;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Type
		{
			get { return this._Type; }
			set {
				this._Type = value;
				this.TypeHasVal = true; 
			}
		}
		public int _Type;
		/// <summary>
		/// Type is required and has no doc comment; it is flagged independently of the three
		/// optional ints after it.
		/// </summary>
		public bool TypeSpecified { get { var dummy_value = Type;  return TypeHasVal; } } 
	
	
		private bool LevelHasVal;
		///<summary>
		///等级
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int Level
		{
			get { return this._Level; }
			set {
				this._Level = value;
				this.LevelHasVal = true; 
			}
		}
		public int _Level;
		public bool LevelSpecified { get { var dummy_value = Level;  return LevelHasVal; } } 
	
	
		private bool ExpHasVal;
		///<summary>
		///经验值
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public int Exp
		{
			get { return this._Exp; }
			set {
				this._Exp = value;
				this.ExpHasVal = true; 
			}
		}
		public int _Exp;
		/// <summary>
		/// Level and Exp are separate optional members; either can be present without the other,
		/// and nothing links their values.
		/// </summary>
		public bool ExpSpecified { get { var dummy_value = Exp;  return ExpHasVal; } } 
	
	
		private bool CurActiveAvatarIDHasVal;
		///<summary>
		///激活Avatar,-1则无
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
		public int CurActiveAvatarID
		{
			get { return this._CurActiveAvatarID; }
			set {
				this._CurActiveAvatarID = value;
				this.CurActiveAvatarIDHasVal = true; 
			}
		}
		/// <summary>
		/// An unset member also reads 0 here, so 0 and the -1 named in the doc comment above both
		/// occur as plain values.
		/// </summary>
		public int _CurActiveAvatarID;
		/// <summary>
		/// Check this before treating _CurActiveAvatarID as an avatar id, since an unset member
		/// reads 0 rather than -1.
		/// </summary>
		public bool CurActiveAvatarIDSpecified { get { var dummy_value = CurActiveAvatarID;  return CurActiveAvatarIDHasVal; } } 
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///天梯匹配
	///</summary>
	[global::MessageAttribute(910)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_LadderMatch_Ask
	{
		private bool OptTypeHasVal;
		///<summary>
		///操作类型1发起匹配请求2放弃匹配3获取挂机信息
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int OptType
		{
			get { return this._OptType; }
			set {
				this._OptType = value;
				this.OptTypeHasVal = true; 
			}
		}
		public int _OptType;
		/// <summary>
		/// OptType is required here while GuestSession is optional, so a request can carry OptType
		/// alone.
		/// </summary>
		public bool OptTypeSpecified { get { var dummy_value = OptType;  return OptTypeHasVal; } } 
	
	
		private bool GuestSessionHasVal;
		///<summary>
		///当前挂机ID
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public string GuestSession
		{
			get { return this._GuestSession; }
			set {
				this._GuestSession = value;
				this.GuestSessionHasVal = true; 
			}
		}
		public string _GuestSession;
		/// <summary>
		/// Null and never-assigned both report false, since a string member needs a non-null value
		/// as well as the flag.
		/// </summary>
		public bool GuestSessionSpecified { get { return GuestSession != null && GuestSessionHasVal; } }
	
	
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///天梯匹配回包
	///</summary>
	[global::MessageAttribute(911)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_LadderMatch_Ret
	{
		private bool OptTypeHasVal;
		///<summary>
		///操作类型1发起匹配请求2放弃匹配3挂机信息
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int OptType
		{
			get { return this._OptType; }
			set {
				this._OptType = value;
				this.OptTypeHasVal = true; 
			}
		}
		public int _OptType;
		public bool OptTypeSpecified { get { var dummy_value = OptType;  return OptTypeHasVal; } } 
	
	
		private bool GuestSessionHasVal;
		///<summary>
		///当前挂机ID
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public string GuestSession
		{
			get { return this._GuestSession; }
			set {
				this._GuestSession = value;
				this.GuestSessionHasVal = true; 
			}
		}
		public string _GuestSession;
		/// <summary>
		/// An empty GuestSession assigned through the property reports present; only null or an
		/// untouched member report absent.
		/// </summary>
		public bool GuestSessionSpecified { get { return GuestSession != null && GuestSessionHasVal; } }
	
	
		private bool RoundHasVal;
		///<summary>
		///挂机相关:当前波数
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public int Round
		{
			get { return this._Round; }
			set {
				this._Round = value;
				this.RoundHasVal = true; 
			}
		}
		public int _Round;
		public bool RoundSpecified { get { var dummy_value = Round;  return RoundHasVal; } } 
	
	
		private bool RoundEndTimeHasVal;
		///<summary>
		///HP奖励倒计时结束时间
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
		public long RoundEndTime
		{
			get { return this._RoundEndTime; }
			set {
				this._RoundEndTime = value;
				this.RoundEndTimeHasVal = true; 
			}
		}
		public long _RoundEndTime;
		/// <summary>
		/// RoundEndTime and StartTime are 64-bit values whose units this class does not fix; each
		/// is present or absent on its own.
		/// </summary>
		public bool RoundEndTimeSpecified { get { var dummy_value = RoundEndTime;  return RoundEndTimeHasVal; } } 
	
	
		private bool CurHpHasVal;
		///<summary>
		///当前HP拥有数量
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
		public long CurHp
		{
			get { return this._CurHp; }
			set {
				this._CurHp = value;
				this.CurHpHasVal = true; 
			}
		}
		public long _CurHp;
		/// <summary>
		/// CurHp and HpMax are independent optional members; nothing here keeps CurHp at or below
		/// HpMax.
		/// </summary>
		public bool CurHpSpecified { get { var dummy_value = CurHp;  return CurHpHasVal; } } 
	
	
		private bool HpMaxHasVal;
		///<summary>
		///Hp上限
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
		public long HpMax
		{
			get { return this._HpMax; }
			set {
				this._HpMax = value;
				this.HpMaxHasVal = true; 
			}
		}
		public long _HpMax;
		public bool HpMaxSpecified { get { var dummy_value = HpMax;  return HpMaxHasVal; } } 
	
	
		private bool StartTimeHasVal;
		///<summary>
		///所在波开始时间
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false)]
		public long StartTime
		{
			get { return this._StartTime; }
			set {
				this._StartTime = value;
				this.StartTimeHasVal = true; 
			}
		}
		public long _StartTime;
		public bool StartTimeSpecified { get { var dummy_value = StartTime;  return StartTimeHasVal; } } 
	
	
		private bool CurLingGangHasVal;
		///<summary>
		///当前灵缸拥有数量
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false)]
		public long CurLingGang
		{
			get { return this._CurLingGang; }
			set {
				this._CurLingGang = value;
				this.CurLingGangHasVal = true; 
			}
		}
		public long _CurLingGang;
		/// <summary>
		/// CurLingGang and MaxLingGang are paired only by name; the class enforces no relation
		/// between the two values.
		/// </summary>
		public bool CurLingGangSpecified { get { var dummy_value = CurLingGang;  return CurLingGangHasVal; } } 
	
	
		private bool MaxLingGangHasVal;
		///<summary>
		///灵缸上限
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false)]
		public long MaxLingGang
		{
			get { return this._MaxLingGang; }
			set {
				this._MaxLingGang = value;
				this.MaxLingGangHasVal = true; 
			}
		}
		public long _MaxLingGang;
		public bool MaxLingGangSpecified { get { var dummy_value = MaxLingGang;  return MaxLingGangHasVal; } } 
	
	
		private bool IsLingGangCDHasVal;
		///<summary>
		///是否灵缸CD
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false)]
		public bool IsLingGangCD
		{
			get { return this._IsLingGangCD; }
			set {
				this._IsLingGangCD = value;
				this.IsLingGangCDHasVal = true; 
			}
		}
		public bool _IsLingGangCD;
		/// <summary>
		/// A bool member still needs the flag: IsLingGangCD = false set through the property
		/// reports present, while an untouched instance also reads false but reports absent.
		/// </summary>
		public bool IsLingGangCDSpecified { get { var dummy_value = IsLingGangCD;  return IsLingGangCDHasVal; } } 
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///天星宝阁
	///</summary>
	[global::MessageAttribute(912)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_OpenTianXingBaoGe_Ask
	{
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///天星宝阁
	///</summary>
	[global::MessageAttribute(913)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_OpenTianXingBaoGe_Ret
	{
		///<summary>
		///抽奖记录
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public List<WELTATROTianXingBaoGeRecord> Record = new List<WELTATROTianXingBaoGeRecord>();
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///鉴宝
	///</summary>
	[global::MessageAttribute(914)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_JianBao_Ask
	{
		private bool RequestTypeHasVal;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int RequestType
		{
			get { return this._RequestType; }
			set {
				this._RequestType = value;
				this.RequestTypeHasVal = true; 
			}
		}
		public int _RequestType;
		/// <summary>
		/// RequestType is the only member of this request, is required and carries no doc comment;
		/// an explicit 0 reports present.
		/// </summary>
		public bool RequestTypeSpecified { get { var dummy_value = RequestType;  return RequestTypeHasVal; } } 
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///鉴宝
	///</summary>
	[global::MessageAttribute(915)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_JianBao_Ret
	{
		private bool TypeHasVal;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Type
		{
			get { return this._Type; }
			set {
				this._Type = value;
				this.TypeHasVal = true; 
			}
		}
		public int _Type;
		public bool TypeSpecified { get { var dummy_value = Type;  return TypeHasVal; } } 
	
	
		private bool ItemIdHasVal;
		///<summary>
		///奖励Id
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int ItemId
		{
			get { return this._ItemId; }
			set {
				this._ItemId = value;
				this.ItemIdHasVal = true; 
			}
		}
		public int _ItemId;
		/// <summary>
		/// Type, ItemId and ItemCount are all required but flagged separately, so a reply with only
		/// ItemId assigned reports the other two absent.
		/// </summary>
		public bool ItemIdSpecified { get { var dummy_value = ItemId;  return ItemIdHasVal; } } 
	
	
		private bool ItemCountHasVal;
		///<summary>
		///奖励数量
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int ItemCount
		{
			get { return this._ItemCount; }
			set {
				this._ItemCount = value;
				this.ItemCountHasVal = true; 
			}
		}
		public int _ItemCount;
		/// <summary>
		/// ItemCount accepts any int; zero or negative counts are stored and flagged without
		/// checks.
		/// </summary>
		public bool ItemCountSpecified { get { var dummy_value = ItemCount;  return ItemCountHasVal; } } 
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///奇缘宝阁界面
	///</summary>
	[global::MessageAttribute(916)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_OpenQiYuanBaoGe_Ask
	{
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///奇缘宝阁界面
	///</summary>
	[global::MessageAttribute(917)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_OpenQiYuanBaoGe_Ret
	{
		///<summary>
		///大奖池抽奖记录
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public List<WELTATRORewardDrop> QiYuanBaoGeBigRecord = new List<WELTATRORewardDrop>();
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///奇缘宝阁
	///</summary>
	[global::MessageAttribute(918)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_QiYuanBaoGe_Ask
	{
		private bool RequestTypeHasVal;
		///<summary>
		///抽奖类型
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int RequestType
		{
			get { return this._RequestType; }
			set {
				this._RequestType = value;
				this.RequestTypeHasVal = true; 
			}
		}
		public int _RequestType;
		/// <summary>
		/// RequestType is required and is the class's only member; any int assigned through the
		/// property, including 0, reports present.
		/// </summary>
		public bool RequestTypeSpecified { get { var dummy_value = RequestType;  return RequestTypeHasVal; } } 
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///奇缘宝阁
	///</summary>
	[global::MessageAttribute(919)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_QiYuanBaoGe_Ret
	{
		private bool ResultHasVal;
		///<summary>
		///抽奖结果
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Result
		{
			get { return this._Result; }
			set {
				this._Result = value;
				this.ResultHasVal = true; 
			}
		}
		public int _Result;
		public bool ResultSpecified
        { 
			// Reports the flag alone, so a reply built with an explicit Result of 0 still carries
			// Result.
			get { var dummy_value = this.Result;  return ResultHasVal; }
		}
	
	
	
		///<summary>
		///结果
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public List<int> ItemId = new List<int>();
	
		///<summary>
		///结果
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		public List<int> ItemCount = new List<int>();
	
		/// <summary>
		/// The ItemId and ItemCount lists above are filled separately and are paired only by
		/// position; nothing here checks that their counts match.
		/// </summary>
		private bool QiYuanBaoGeFreeEndTimeHasVal;
		///<summary>
		///免费次数结束时间
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
		public long QiYuanBaoGeFreeEndTime
		{
			get { return this._QiYuanBaoGeFreeEndTime; }
			set {
				this._QiYuanBaoGeFreeEndTime = value;
				this.QiYuanBaoGeFreeEndTimeHasVal = true; 
			}
		}
		public long _QiYuanBaoGeFreeEndTime;
		/// <summary>
		/// An optional 64-bit time value: an unset reply reads 0 here but reports absent, so 0
		/// alone does not mean the field was sent.
		/// </summary>
		public bool QiYuanBaoGeFreeEndTimeSpecified { get { var dummy_value = QiYuanBaoGeFreeEndTime;  return QiYuanBaoGeFreeEndTimeHasVal; } } 
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///请求分配的单一订单号
	///</summary>
	[global::MessageAttribute(920)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_RechargeOrderId_Ask
	{
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///请求分配的单一订单号返回
	///</summary>
	[global::MessageAttribute(921)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_RechargeOrderId_Ret
	{
		private bool OrderIdHasVal;
		///<summary>
		///订单号
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public string OrderId
		{
			get { return this._OrderId; }
			set {
				this._OrderId = value;
				this.OrderIdHasVal = true; 
			}
		}
		public string _OrderId;
		/// <summary>
		/// OrderId is the only member of this reply. An empty string assigned through the property
		/// reports present, but null does not.
		/// </summary>
		public bool OrderIdSpecified { get { return OrderId != null && OrderIdHasVal; } }
	
	
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///10011暗殿大乱斗
	///</summary>
	[global::MessageAttribute(922)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_SyncFestivalBossData
	{
		///<summary>
		///暗殿大乱斗场景内boss怪数据
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public List<WELTATROSceneBossInfo> BossData = new List<WELTATROSceneBossInfo>();
	}
}
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using Garrevex;
	using global::ProtoBuf;
	
	///<summary>
	///换门派请求
	///</summary>
	[global::MessageAttribute(923)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_ChangeMenPai_Ask
	{
		private bool MenPaiHasVal;
		///<summary>
		///目标门派
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int MenPai
		{
			get { return this._MenPai; }
			set {
				this._MenPai = value;
				this.MenPaiHasVal = true; 
			}
		}
		public int _MenPai;
		/// <summary>
		/// MenPai, ItemGuid and Sex are required and flag-only, so an explicit 0 for any of them
		/// reports present.
		/// </summary>
		public bool MenPaiSpecified { get { var dummy_value = MenPai;  return MenPaiHasVal; } } 
	
	
		private bool ItemGuidHasVal;
		///<summary>
		///道具guid
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public long ItemGuid
		{
			get { return this._ItemGuid; }
			set {
				this._ItemGuid = value;
				this.ItemGuidHasVal = true; 
			}
		}
		public long _ItemGuid;
		/// <summary>
		/// ItemGuid is 64-bit, matching GuidId in GC_CheckConsumptionItem in type, which keeps ids
		/// beyond the int range intact.
		/// </summary>
		public bool ItemGuidSpecified { get { var dummy_value = ItemGuid;  return ItemGuidHasVal; } } 
	
	
		private bool KneadFaceFinalDataHasVal;
		///<summary>
		///捏脸数据
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public WELTATROKneadFaceFinalData KneadFaceFinalData
		{
			get { return this._KneadFaceFinalData; }
			set {
				this._KneadFaceFinalData = value;
				this.KneadFaceFinalDataHasVal = true; 
			}
		}
		/// <summary>
		/// Writing this field directly stores the nested object without raising the flag, so
		/// KneadFaceFinalDataSpecified stays false.
		/// </summary>
		public WELTATROKneadFaceFinalData _KneadFaceFinalData;
		/// <summary>
		/// A nested message held by reference follows the string rule: assigning null through the
		/// property leaves it absent even though the flag is set.
		/// </summary>
		public bool KneadFaceFinalDataSpecified { get { return KneadFaceFinalData != null && KneadFaceFinalDataHasVal; } }
	
	
		private bool SexHasVal;
		///<summary>
		///性别
		///</summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int Sex
		{
			get { return this._Sex; }
			set {
				this._Sex = value;
				this.SexHasVal = true; 
			}
		}
		public int _Sex;
		/// <summary>
		/// Sex is tag 4 and required, after the optional tag 3; tag order follows declaration
		/// order, not whether a member is required.
		/// </summary>
		public bool SexSpecified { get { var dummy_value = Sex;  return SexHasVal; } } 
	}
}
