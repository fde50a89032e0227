/*
 * Holds the protobuf-net message classes for a group of activity features: free gifts, treasure
 * hunts, a BlackCard shop, JuBaoPen, prayer, suit resonance, privileges, suit activation and
 * upgrade, a cleanup exchange and lottery draws, plus a kick notice and a store-coin notice. Each
 * class carries a ProtoContract and a Message number. Every scalar member follows one scheme: a
 * public backing field, a property whose setter also raises a private HasVal flag, and a Specified
 * property that reports that flag, so a receiver can tell an assigned value from a default. Every
 * list member is created empty at construction and has no flag.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{

		///<summary>
		///免费礼包，服务端给客户端，只限于还在礼包维持时间车一次性发送的全部id
		///</summary>
		[Message(1731)]
		[ProtoContract]
		public class GC_FreeGift_Ret
		{
			/// <summary>
			/// GiftList is created empty, so it is never null after construction, and a reply with
			/// no gift entries still reads as an empty list. An empty repeated field adds no bytes
			/// to the encoded message.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
			public System.Collections.Generic.List<global::Garrevex.WELTATROFreeGiftUnit> GiftList = new System.Collections.Generic.List<global::Garrevex.WELTATROFreeGiftUnit>();

			
	}


		///<summary>
		///请求密宝
		///</summary>
		[Message(1732)]
		[ProtoContract]
		public class CG_TreasureHunt_Ask
		{
						
			/// <summary>
			/// Only the Action setter raises this flag, and nothing here clears it. Once any value
			/// has been assigned, even 0, ActionSpecified stays true for the life of the object.
			/// </summary>
			bool ActionHasVal = false;
			/// <summary>
			/// This backing field is public, so writing _Action directly changes the value without
			/// raising ActionHasVal. ActionSpecified would then still report false.
			/// </summary>
			public int _Action = default(int);
			///<summary>
			///密宝活动编号
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Action
			{
				get { return _Action; }
				// The flag is raised on every assignment, whatever the value. For example, setting
				// Action to 0 leaves the value equal to its default but makes ActionSpecified
				// true, which is how an explicit zero is told apart from a field never set.
				set { _Action = value;ActionHasVal = true; }
			}
			/// <summary>
			/// Uses the protobuf-net pattern in which a bool member named XSpecified reports
			/// whether member X holds a value to be written.
			/// </summary>
			public bool ActionSpecified
			{
				get
				{
					// Reading the property here does not change the result; the answer comes only
					// from ActionHasVal.
					var unused = this.Action;
					return ActionHasVal;
				}
			} 
			
						
			/// <summary>
			/// Param has its own flag, independent of Action's. A request can therefore report
			/// ActionSpecified true and ParamSpecified false, while Param still reads 0.
			/// </summary>
			bool ParamHasVal = false;
			public int _Param = default(int);
			///<summary>
			///类型参数
			///</summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public int Param
			{
				get { return _Param; }
				// As with Action, any assignment through this setter, including 0 or a negative
				// number, marks Param as specified.
				set { _Param = value;ParamHasVal = true; }
			}
			public bool ParamSpecified
			{
				get
				{
					var unused = this.Param;
					return ParamHasVal;
				}
			} 
			
	}


		///<summary>
		///返回密宝数据
		///</summary>
		[Message(1733)]
		[ProtoContract]
		public class GC_TreasureHunt_Ret
		{
						
			/// <summary>
			/// Result takes tag 1 here, so Action and Param move to tags 2 and 3. This reply
			/// therefore does not share tag numbers with CG_TreasureHunt_Ask, even though both
			/// carry fields with the same names.
			/// </summary>
			bool ResultHasVal = false;
			public int _Result = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Result
			{
				get { return _Result; }
				set { _Result = value;ResultHasVal = true; }
			}
			public bool ResultSpecified
			{
				get
				{
					var unused = this.Result;
					return ResultHasVal;
				}
			} 
			
						
			bool ActionHasVal = false;
			public int _Action = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public int Action
			{
				get { return _Action; }
				set { _Action = value;ActionHasVal = true; }
			}
			public bool ActionSpecified
			{
				get
				{
					var unused = this.Action;
					return ActionHasVal;
				}
			} 
			
						
			bool ParamHasVal = false;
			public int _Param = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
			public int Param
			{
				get { return _Param; }
				set { _Param = value;ParamHasVal = true; }
			}
			public bool ParamSpecified
			{
				get
				{
					var unused = this.Param;
					return ParamHasVal;
				}
			} 
			
						
			bool DataHasVal = false;
			/// <summary>
			/// This member is a reference type, so it starts as null rather than an empty instance.
			/// It stays null until the Data setter or deserialization assigns it.
			/// </summary>
			public global::Garrevex.WELTATROTreasureHuntData _Data = default(global::Garrevex.WELTATROTreasureHuntData);
			[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
			public global::Garrevex.WELTATROTreasureHuntData Data
			{
				get { return _Data; }
				set { _Data = value;DataHasVal = true; }
			}
			public bool DataSpecified
			{
				get
				{
					// Unlike the int members, both conditions must hold here. Assigning null still
					// raises DataHasVal but makes DataSpecified false, so a null Data is treated
					// as absent.
					return this.Data != null && DataHasVal;
				}
			} 
			
	}


		///<summary>
		///请求神秘商店（BlackCard）数据
		///</summary>
		[Message(1734)]
		[ProtoContract]
		public class CG_BlackCard_Ask
		{
						
			/// <summary>
			/// Same Action and Param flag scheme as the treasure hunt request, at tags 1 and 2,
			/// with an optional string added at tag 3.
			/// </summary>
			bool ActionHasVal = false;
			public int _Action = default(int);
			///<summary>
			///神秘商店活动编号
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Action
			{
				get { return _Action; }
				set { _Action = value;ActionHasVal = true; }
			}
			public bool ActionSpecified
			{
				get
				{
					var unused = this.Action;
					return ActionHasVal;
				}
			} 
			
						
			bool ParamHasVal = false;
			public int _Param = default(int);
			///<summary>
			///类型参数
			///</summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public int Param
			{
				get { return _Param; }
				set { _Param = value;ParamHasVal = true; }
			}
			public bool ParamSpecified
			{
				get
				{
					var unused = this.Param;
					return ParamHasVal;
				}
			} 
			
						
			/// <summary>
			/// ParamString is the one optional scalar in this request (IsRequired = false). Because
			/// it is a string, its Specified check also rejects null.
			/// </summary>
			bool ParamStringHasVal = false;
			public string _ParamString = default(string);
			[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
			public string ParamString
			{
				get { return _ParamString; }
				set { _ParamString = value;ParamStringHasVal = true; }
			}
			public bool ParamStringSpecified
			{
				get
				{
					// Example: a fresh object gives false; after ParamString = null it is still
					// false; after a non-null assignment it becomes true.
					return this.ParamString != null && ParamStringHasVal;
				}
			} 
			
	}


		///<summary>
		///返回神秘商店（BlackCard）数据
		///</summary>
		[Message(1735)]
		[ProtoContract]
		public class GC_BlackCard_Ret
		{
						
			/// <summary>
			/// Same layout as GC_TreasureHunt_Ret minus Result, so here Action is tag 1, Param tag
			/// 2 and Data tag 3.
			/// </summary>
			bool ActionHasVal = false;
			public int _Action = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Action
			{
				get { return _Action; }
				set { _Action = value;ActionHasVal = true; }
			}
			public bool ActionSpecified
			{
				get
				{
					var unused = this.Action;
					return ActionHasVal;
				}
			} 
			
						
			bool ParamHasVal = false;
			public int _Param = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public int Param
			{
				get { return _Param; }
				set { _Param = value;ParamHasVal = true; }
			}
			public bool ParamSpecified
			{
				get
				{
					var unused = this.Param;
					return ParamHasVal;
				}
			} 
			
						
			bool DataHasVal = false;
			/// <summary>
			/// Starts null. GC_BlackCard_Ret reports DataSpecified true only after a non-null
			/// WELTATROBlackCardData has been assigned through Data.
			/// </summary>
			public global::Garrevex.WELTATROBlackCardData _Data = default(global::Garrevex.WELTATROBlackCardData);
			[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
			public global::Garrevex.WELTATROBlackCardData Data
			{
				get { return _Data; }
				set { _Data = value;DataHasVal = true; }
			}
			public bool DataSpecified
			{
				get
				{
					return this.Data != null && DataHasVal;
				}
			} 
			
	}


		///<summary>
		///使用聚宝盆
		///</summary>
		[Message(1736)]
		[ProtoContract]
		public class CG_JuBaoPen_Ask
		{
						
			/// <summary>
			/// Single-field request whose whole body is the Action value at tag 1. An unassigned
			/// Action reads 0 but is reported as not specified.
			/// </summary>
			bool ActionHasVal = false;
			public int _Action = default(int);
			///<summary>
			///类型编号
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Action
			{
				get { return _Action; }
				set { _Action = value;ActionHasVal = true; }
			}
			public bool ActionSpecified
			{
				get
				{
					var unused = this.Action;
					return ActionHasVal;
				}
			} 
			
	}


		///<summary>
		///消耗聚宝盆
		///</summary>
		[Message(1737)]
		[ProtoContract]
		public class GC_JuBaoPen_Ret
		{
						
			bool ActionHasVal = false;
			public int _Action = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Action
			{
				get { return _Action; }
				set { _Action = value;ActionHasVal = true; }
			}
			public bool ActionSpecified
			{
				get
				{
					var unused = this.Action;
					return ActionHasVal;
				}
			} 
			
						
			bool DataHasVal = false;
			/// <summary>
			/// Data is declared required at tag 2 yet starts null. DataSpecified turns true only
			/// after a non-null assignment.
			/// </summary>
			public global::Garrevex.WELTATROJuBaoPenData _Data = default(global::Garrevex.WELTATROJuBaoPenData);
			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public global::Garrevex.WELTATROJuBaoPenData Data
			{
				get { return _Data; }
				set { _Data = value;DataHasVal = true; }
			}
			public bool DataSpecified
			{
				get
				{
					return this.Data != null && DataHasVal;
				}
			} 
			
						
			/// <summary>
			/// Draw is optional (IsRequired = false), so a reply may carry only Action and Data.
			/// Readers should check DrawSpecified, which is false both when Draw was never assigned
			/// and when it was set to null.
			/// </summary>
			bool DrawHasVal = false;
			public global::Garrevex.WELTATRODrawPrizeRecord _Draw = default(global::Garrevex.WELTATRODrawPrizeRecord);
			///<summary>
			///抽奖记录
			///</summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
			public global::Garrevex.WELTATRODrawPrizeRecord Draw
			{
				get { return _Draw; }
				set { _Draw = value;DrawHasVal = true; }
			}
			public bool DrawSpecified
			{
				get
				{
					return this.Draw != null && DrawHasVal;
				}
			} 
			
	}


		///<summary>
		///聚宝盆大奖纪录
		///</summary>
		[Message(1738)]
		[ProtoContract]
		public class GC_JuBaoPenGrandPrize_Ret
		{
			/// <summary>
			/// Records holds the entries at tag 1. A message with no records reads back as the
			/// empty list created here, so callers can iterate without a null check.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
			public System.Collections.Generic.List<global::Garrevex.WELTATROJuBaoPenPrizeRecord> Records = new System.Collections.Generic.List<global::Garrevex.WELTATROJuBaoPenPrizeRecord>();

			
	}


		///<summary>
		///app踢出通知
		///</summary>
		[Message(1739)]
		[ProtoContract]
		public class GC_KickMe_Ret
		{
						
			/// <summary>
			/// The lower-case name is the C# member name only; the wire format depends on tag 1,
			/// not on the name.
			/// </summary>
			bool reasonHasVal = false;
			public string _reason = default(string);
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public string reason
			{
				get { return _reason; }
				set { _reason = value;reasonHasVal = true; }
			}
			public bool reasonSpecified
			{
				get
				{
					// reasonSpecified is false until a non-null string has been assigned through
					// reason.
					return this.reason != null && reasonHasVal;
				}
			} 
			
	}


		///<summary>
		///购买元宝后发
		///</summary>
		[Message(1740)]
		[ProtoContract]
		public class GC_GetStoreCoin_Ret
		{
						
			/// <summary>
			/// The members sit at tags 1 to 5, each with its own flag. A receiver can therefore see
			/// which of Product, Sum, Amount, Type and Currency were actually assigned, rather than
			/// trusting zeros.
			/// </summary>
			bool ProductHasVal = false;
			public int _Product = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Product
			{
				get { return _Product; }
				set { _Product = value;ProductHasVal = true; }
			}
			public bool ProductSpecified
			{
				get
				{
					var unused = this.Product;
					return ProductHasVal;
				}
			} 
			
						
			bool SumHasVal = false;
			public int _Sum = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public int Sum
			{
				get { return _Sum; }
				set { _Sum = value;SumHasVal = true; }
			}
			public bool SumSpecified
			{
				get
				{
					var unused = this.Sum;
					return SumHasVal;
				}
			} 
			
						
			/// <summary>
			/// Amount and Sum are separate flagged ints. This class does not compute either from
			/// the other, so each must be assigned on its own.
			/// </summary>
			bool AmountHasVal = false;
			public int _Amount = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
			public int Amount
			{
				get { return _Amount; }
				set { _Amount = value;AmountHasVal = true; }
			}
			public bool AmountSpecified
			{
				get
				{
					var unused = this.Amount;
					return AmountHasVal;
				}
			} 
			
						
			bool TypeHasVal = false;
			public int _Type = default(int);
			[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
			public int Type
			{
				get { return _Type; }
				set { _Type = value;TypeHasVal = true; }
			}
			public bool TypeSpecified
			{
				get
				{
					var unused = this.Type;
					return TypeHasVal;
				}
			} 
			
						
			/// <summary>
			/// Currency is the one string in this reply, so its Specified check adds a null test
			/// that the four int members do not need.
			/// </summary>
			bool CurrencyHasVal = false;
			public string _Currency = default(string);
			[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
			public string Currency
			{
				get { return _Currency; }
				set { _Currency = value;CurrencyHasVal = true; }
			}
			public bool CurrencySpecified
			{
				get
				{
					return this.Currency != null && CurrencyHasVal;
				}
			} 
			
	}


		///<summary>
		///领取玩家首次登录奖励
		///</summary>
		[Message(1741)]
		[ProtoContract]
		public class CG_GetFirstLoginReward
		{
	}


		/// <summary>
		/// The empty class above has no members and encodes as an empty body, leaving its Message
		/// number as its only distinguishing data. GC_ActivityTimeInfo below carries just the Data
		/// list at tag 1, created empty.
		/// </summary>
		[Message(1742)]
		[ProtoContract]
		public class GC_ActivityTimeInfo
		{
						///<summary>
			///活动时间信息
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
			public System.Collections.Generic.List<global::Garrevex.ActivityTimeInfo> Data = new System.Collections.Generic.List<global::Garrevex.ActivityTimeInfo>();

			
	}


		///<summary>
		///祈福
		///</summary>
		[Message(1743)]
		[ProtoContract]
		public class CG_ActivityPray_Ask
		{
						
			/// <summary>
			/// Action, ActivityId and Param are each required and separately flagged. The
			/// documented codes for Action (1, 2) and Param (1 to 3) are not checked in this class,
			/// so any int can be assigned and sent.
			/// </summary>
			bool ActionHasVal = false;
			public int _Action = default(int);
			///<summary>
			///活动类型编号 1:低级祈福，2:高级祈福
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Action
			{
				get { return _Action; }
				set { _Action = value;ActionHasVal = true; }
			}
			public bool ActionSpecified
			{
				get
				{
					var unused = this.Action;
					return ActionHasVal;
				}
			} 
			
						
			/// <summary>
			/// ActivityId sits between Action and Param at tag 2, so Param here is tag 3, unlike
			/// the activity requests where Param is tag 2.
			/// </summary>
			bool ActivityIdHasVal = false;
			public int _ActivityId = default(int);
			///<summary>
			///活动id
			///</summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public int ActivityId
			{
				get { return _ActivityId; }
				set { _ActivityId = value;ActivityIdHasVal = true; }
			}
			public bool ActivityIdSpecified
			{
				get
				{
					var unused = this.ActivityId;
					return ActivityIdHasVal;
				}
			} 
			
						
			bool ParamHasVal = false;
			public int _Param = default(int);
			///<summary>
			///参数 （1：次数，2：时间，3：充值）
			///</summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
			public int Param
			{
				get { return _Param; }
				set { _Param = value;ParamHasVal = true; }
			}
			public bool ParamSpecified
			{
				get
				{
					var unused = this.Param;
					return ParamHasVal;
				}
			} 
			
	}


		///<summary>
		///返回祈福信息
		///</summary>
		[Message(1744)]
		[ProtoContract]
		public class GC_ActivityPray_Ret
		{
						
			/// <summary>
			/// The reply repeats the request's three flagged ints at the same tags 1 to 3, then
			/// adds item lists, goods and a record.
			/// </summary>
			bool ActionHasVal = false;
			public int _Action = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Action
			{
				get { return _Action; }
				set { _Action = value;ActionHasVal = true; }
			}
			public bool ActionSpecified
			{
				get
				{
					var unused = this.Action;
					return ActionHasVal;
				}
			} 
			
						
			bool ActivityIdHasVal = false;
			public int _ActivityId = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public int ActivityId
			{
				get { return _ActivityId; }
				set { _ActivityId = value;ActivityIdHasVal = true; }
			}
			public bool ActivityIdSpecified
			{
				get
				{
					var unused = this.ActivityId;
					return ActivityIdHasVal;
				}
			} 
			
						
			bool ParamHasVal = false;
			public int _Param = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
			public int Param
			{
				get { return _Param; }
				set { _Param = value;ParamHasVal = true; }
			}
			public bool ParamSpecified
			{
				get
				{
					var unused = this.Param;
					return ParamHasVal;
				}
			} 
			
						///<summary>
			///item id
			///</summary>
			[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
			public System.Collections.Generic.List<int> ItemId = new System.Collections.Generic.List<int>();
						///<summary>
			///item 个数
			///</summary>
			[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
			public System.Collections.Generic.List<int> ItemNum = new System.Collections.Generic.List<int>();
						
			/// <summary>
			/// ItemId and ItemNum above are two separate lists at tags 4 and 5. Nothing in this
			/// class ties their lengths together, so any pairing by position is up to the code that
			/// fills and reads them.
			/// </summary>
			bool RecordDataHasVal = false;
			/// <summary>
			/// RecordData uses tag 7, while BuyGoods below uses tag 6. The tag numbers, not
			/// declaration order, identify each field in the encoded message.
			/// </summary>
			public global::Garrevex.WELTATROPrayRecordData _RecordData = default(global::Garrevex.WELTATROPrayRecordData);
			///<summary>
			///祈福记录
			///</summary>
			[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
			public global::Garrevex.WELTATROPrayRecordData RecordData
			{
				get { return _RecordData; }
				set { _RecordData = value;RecordDataHasVal = true; }
			}
			public bool RecordDataSpecified
			{
				get
				{
					// Same null-and-flag rule as the other reference members: assigning null
					// leaves RecordDataHasVal true but returns false here.
					return this.RecordData != null && RecordDataHasVal;
				}
			} 
			
						///<summary>
			///购买商品
			///</summary>
			[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
			public System.Collections.Generic.List<global::Garrevex.WELTATROGoodInfo> BuyGoods = new System.Collections.Generic.List<global::Garrevex.WELTATROGoodInfo>();

			
	}


		///<summary>
		///套装共鸣信息
		///</summary>
		[Message(1745)]
		[ProtoContract]
		public class CG_MaiDianSuit_Ask
		{
						
			/// <summary>
			/// This request's four members reappear at the same tags 1 to 4 in GC_MaiDianSuit_Ret,
			/// which adds Data at tag 5. The documented MaiDian codes 1 to 7 are not enforced here.
			/// </summary>
			bool MaiDianHasVal = false;
			public int _MaiDian = default(int);
			///<summary>
			///1诛仙 2苦境，3普通，4金色，5玛雅，6黑，7至尊
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int MaiDian
			{
				get { return _MaiDian; }
				set { _MaiDian = value;MaiDianHasVal = true; }
			}
			public bool MaiDianSpecified
			{
				get
				{
					var unused = this.MaiDian;
					return MaiDianHasVal;
				}
			} 
			
						
			bool ActionHasVal = false;
			public int _Action = default(int);
			///<summary>
			///1 获取详细信息 
			///</summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public int Action
			{
				get { return _Action; }
				set { _Action = value;ActionHasVal = true; }
			}
			public bool ActionSpecified
			{
				get
				{
					var unused = this.Action;
					return ActionHasVal;
				}
			} 
			
						
			bool SuitIdHasVal = false;
			public int _SuitId = default(int);
			///<summary>
			///其具体某个套装id
			///</summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
			public int SuitId
			{
				get { return _SuitId; }
				set { _SuitId = value;SuitIdHasVal = true; }
			}
			public bool SuitIdSpecified
			{
				get
				{
					var unused = this.SuitId;
					return SuitIdHasVal;
				}
			} 
			
						
			/// <summary>
			/// Param has no documented meaning in this class; like the others, it counts as
			/// specified once assigned, even to 0.
			/// </summary>
			bool ParamHasVal = false;
			public int _Param = default(int);
			[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
			public int Param
			{
				get { return _Param; }
				set { _Param = value;ParamHasVal = true; }
			}
			public bool ParamSpecified
			{
				get
				{
					var unused = this.Param;
					return ParamHasVal;
				}
			} 
			
	}


		///<summary>
		///套装共鸣返回
		///</summary>
		[Message(1746)]
		[ProtoContract]
		public class GC_MaiDianSuit_Ret
		{
						
			bool MaiDianHasVal = false;
			public int _MaiDian = default(int);
			///<summary>
			///1诛仙 2苦境，3普通，4金色，5玛雅，6黑，7至尊
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int MaiDian
			{
				get { return _MaiDian; }
				set { _MaiDian = value;MaiDianHasVal = true; }
			}
			public bool MaiDianSpecified
			{
				get
				{
					var unused = this.MaiDian;
					return MaiDianHasVal;
				}
			} 
			
						
			bool ActionHasVal = false;
			public int _Action = default(int);
			///<summary>
			///1 获取详细信息 
			///</summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public int Action
			{
				get { return _Action; }
				set { _Action = value;ActionHasVal = true; }
			}
			public bool ActionSpecified
			{
				get
				{
					var unused = this.Action;
					return ActionHasVal;
				}
			} 
			
						
			bool SuitIdHasVal = false;
			public int _SuitId = default(int);
			///<summary>
			///其具体某个套装id
			///</summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
			public int SuitId
			{
				get { return _SuitId; }
				set { _SuitId = value;SuitIdHasVal = true; }
			}
			public bool SuitIdSpecified
			{
				get
				{
					var unused = this.SuitId;
					return SuitIdHasVal;
				}
			} 
			
						
			bool ParamHasVal = false;
			public int _Param = default(int);
			[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
			public int Param
			{
				get { return _Param; }
				set { _Param = value;ParamHasVal = true; }
			}
			public bool ParamSpecified
			{
				get
				{
					var unused = this.Param;
					return ParamHasVal;
				}
			} 
			
						
			/// <summary>
			/// Data at tag 5 is the only member the reply adds over the request. It is null until
			/// assigned.
			/// </summary>
			bool DataHasVal = false;
			public global::Garrevex.WELTATROMaiDianData _Data = default(global::Garrevex.WELTATROMaiDianData);
			[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
			public global::Garrevex.WELTATROMaiDianData Data
			{
				get { return _Data; }
				set { _Data = value;DataHasVal = true; }
			}
			public bool DataSpecified
			{
				get
				{
					return this.Data != null && DataHasVal;
				}
			} 
			
	}


		///<summary>
		///特权，1月卡，2周卡
		///</summary>
		[Message(1747)]
		[ProtoContract]
		public class CG_Privilege_Ask
		{
						
			/// <summary>
			/// The documented Action code 10 is the only one named here. The class accepts and
			/// flags any int.
			/// </summary>
			bool ActionHasVal = false;
			public int _Action = default(int);
			///<summary>
			///10 获取当前类型的特权信息
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Action
			{
				get { return _Action; }
				set { _Action = value;ActionHasVal = true; }
			}
			public bool ActionSpecified
			{
				get
				{
					var unused = this.Action;
					return ActionHasVal;
				}
			} 
			
						
			/// <summary>
			/// Param at tag 2 is flagged apart from Action. A request built with only Action set
			/// reports ParamSpecified false while Param still holds 0.
			/// </summary>
			bool ParamHasVal = false;
			public int _Param = default(int);
			///<summary>
			///当前礼包Id
			///</summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public int Param
			{
				get { return _Param; }
				set { _Param = value;ParamHasVal = true; }
			}
			public bool ParamSpecified
			{
				get
				{
					var unused = this.Param;
					return ParamHasVal;
				}
			} 
			
	}


		///<summary>
		///特权返回
		///</summary>
		[Message(1748)]
		[ProtoContract]
		public class GC_Privilege_Ret
		{
						
			bool ActionHasVal = false;
			public int _Action = default(int);
			///<summary>
			///10 获取特权信息返回
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Action
			{
				get { return _Action; }
				set { _Action = value;ActionHasVal = true; }
			}
			public bool ActionSpecified
			{
				get
				{
					var unused = this.Action;
					return ActionHasVal;
				}
			} 
			
						
			/// <summary>
			/// Param keeps tag 2 as in the request. The two lists that follow, PrivilegeList and
			/// DailyGift at tags 3 and 4, start empty and have no Specified check.
			/// </summary>
			bool ParamHasVal = false;
			public int _Param = default(int);
			///<summary>
			///当前礼包Id
			///</summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public int Param
			{
				get { return _Param; }
				set { _Param = value;ParamHasVal = true; }
			}
			public bool ParamSpecified
			{
				get
				{
					var unused = this.Param;
					return ParamHasVal;
				}
			} 
			
						///<summary>
			///月卡周卡剩余时间
			///</summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
			public System.Collections.Generic.List<global::Garrevex.WELTATROPrivilegeUnit> PrivilegeList = new System.Collections.Generic.List<global::Garrevex.WELTATROPrivilegeUnit>();
						///<summary>
			///直购的每日的礼包信息
			///</summary>
			[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
			public System.Collections.Generic.List<global::Garrevex.WELTATRODirectPurchaseDailyGift> DailyGift = new System.Collections.Generic.List<global::Garrevex.WELTATRODirectPurchaseDailyGift>();

			
	}


		///<summary>
		///无双激活
		///</summary>
		[Message(1749)]
		[ProtoContract]
		public class CG_ActiveSuit_Ask
		{
						
			/// <summary>
			/// Single flagged int at tag 1. An unassigned Id still reads 0, but IdSpecified stays
			/// false.
			/// </summary>
			bool IdHasVal = false;
			public int _Id = default(int);
			///<summary>
			///档位
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Id
			{
				get { return _Id; }
				set { _Id = value;IdHasVal = true; }
			}
			public bool IdSpecified
			{
				get
				{
					var unused = this.Id;
					return IdHasVal;
				}
			} 
			
	}


		///<summary>
		///返回无双激活信息
		///</summary>
		[Message(1750)]
		[ProtoContract]
		public class GC_ActiveSuit_Ret
		{
						
			/// <summary>
			/// This reply shares the WELTATROWuShuangSuit payload type with GC_RongYaoStarUpdate_Ret.
			/// </summary>
			bool DataHasVal = false;
			/// <summary>
			/// Null until assigned. DataSpecified requires both a non-null value and a prior
			/// assignment through Data.
			/// </summary>
			public global::Garrevex.WELTATROWuShuangSuit _Data = default(global::Garrevex.WELTATROWuShuangSuit);
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public global::Garrevex.WELTATROWuShuangSuit Data
			{
				get { return _Data; }
				set { _Data = value;DataHasVal = true; }
			}
			public bool DataSpecified
			{
				get
				{
					return this.Data != null && DataHasVal;
				}
			} 
			
	}


		///<summary>
		///请求血龙魂展示界面信息
		///</summary>
		[Message(1751)]
		[ProtoContract]
		public class CG_BloodLongHunShow_Ask
		{
						
			/// <summary>
			/// Request and reply in this pair each carry a lone Id at tag 1, with identical flag
			/// handling.
			/// </summary>
			bool IdHasVal = false;
			public int _Id = default(int);
			///<summary>
			///1 某一阶段筹值信息
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Id
			{
				get { return _Id; }
				set { _Id = value;IdHasVal = true; }
			}
			public bool IdSpecified
			{
				get
				{
					var unused = this.Id;
					return IdHasVal;
				}
			} 
			
	}


		///<summary>
		///请求血龙魂展示界面信息返回
		///</summary>
		[Message(1752)]
		[ProtoContract]
		public class GC_BloodLongHunShow_Ret
		{
						
			/// <summary>
			/// Id here is the reply's own field. Nothing in this class copies it from the request,
			/// so it is marked specified only when assigned.
			/// </summary>
			bool IdHasVal = false;
			public int _Id = default(int);
			///<summary>
			///阶段等级
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Id
			{
				get { return _Id; }
				set { _Id = value;IdHasVal = true; }
			}
			public bool IdSpecified
			{
				get
				{
					var unused = this.Id;
					return IdHasVal;
				}
			} 
			
	}


		///<summary>
		///请求灭世之戟升级
		///</summary>
		[Message(1753)]
		[ProtoContract]
		public class CG_RongYaoStarUpdate_Ask
		{
						
			/// <summary>
			/// Id has no summary. Like the other single-field requests, its body is one flagged int
			/// at tag 1.
			/// </summary>
			bool IdHasVal = false;
			public int _Id = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Id
			{
				get { return _Id; }
				set { _Id = value;IdHasVal = true; }
			}
			public bool IdSpecified
			{
				get
				{
					var unused = this.Id;
					return IdHasVal;
				}
			} 
			
	}


		///<summary>
		///返回灭世之戟升级
		///</summary>
		[Message(1754)]
		[ProtoContract]
		public class GC_RongYaoStarUpdate_Ret
		{
						
			bool DataHasVal = false;
			public global::Garrevex.WELTATROWuShuangSuit _Data = default(global::Garrevex.WELTATROWuShuangSuit);
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public global::Garrevex.WELTATROWuShuangSuit Data
			{
				get { return _Data; }
				set { _Data = value;DataHasVal = true; }
			}
			public bool DataSpecified
			{
				get
				{
					// Setting Data to null after a real value leaves DataHasVal true but makes
					// this return false.
					return this.Data != null && DataHasVal;
				}
			} 
			
	}


		///<summary>
		///石君清理请求
		///</summary>
		[Message(1755)]
		[ProtoContract]
		public class CG_JianBaoGe_Ask
		{
						
			/// <summary>
			/// RequestType is the only member. The value noted as 1 is not enforced, so any int is
			/// accepted and flagged.
			/// </summary>
			bool RequestTypeHasVal = false;
			public int _RequestType = default(int);
			///<summary>
			///1
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int RequestType
			{
				get { return _RequestType; }
				set { _RequestType = value;RequestTypeHasVal = true; }
			}
			public bool RequestTypeSpecified
			{
				get
				{
					var unused = this.RequestType;
					return RequestTypeHasVal;
				}
			} 
			
	}


		///<summary>
		///石君清理回复
		///</summary>
		[Message(1756)]
		[ProtoContract]
		public class GC_JianBaoGe_Ret
		{
						
			/// <summary>
			/// Result is flagged at tag 1. ItemId and ItemCount below are separate lists at tags 2
			/// and 3, and this class keeps no link between their lengths.
			/// </summary>
			bool ResultHasVal = false;
			public int _Result = default(int);
			///<summary>
			///1 成功
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Result
			{
				get { return _Result; }
				set { _Result = value;ResultHasVal = true; }
			}
			public bool ResultSpecified
			{
				get
				{
					var unused = this.Result;
					return ResultHasVal;
				}
			} 
			
						///<summary>
			///获得石君清理包回复物品id
			///</summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
			public System.Collections.Generic.List<int> ItemId = new System.Collections.Generic.List<int>();
						///<summary>
			///获得石君清理包回复物品数量
			///</summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
			public System.Collections.Generic.List<int> ItemCount = new System.Collections.Generic.List<int>();

			
	}


		///<summary>
		///灭世之戟抽卡
		///</summary>
		[Message(1757)]
		[ProtoContract]
		public class CG_RongYaoLottery_Ask
		{
						
			/// <summary>
			/// Type and RequestType are independent codes at tags 1 and 2. For example, per their
			/// notes, a ten-draw of the second kind sets Type 2 and RequestType 2, and both
			/// Specified properties then report true.
			/// </summary>
			bool TypeHasVal = false;
			public int _Type = default(int);
			///<summary>
			///抽卡类型 1幸运抽卡，2极限王
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int Type
			{
				get { return _Type; }
				set { _Type = value;TypeHasVal = true; }
			}
			public bool TypeSpecified
			{
				get
				{
					var unused = this.Type;
					return TypeHasVal;
				}
			} 
			
						
			bool RequestTypeHasVal = false;
			public int _RequestType = default(int);
			///<summary>
			///1单抽 2十连抽
			///</summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public int RequestType
			{
				get { return _RequestType; }
				set { _RequestType = value;RequestTypeHasVal = true; }
			}
			public bool RequestTypeSpecified
			{
				get
				{
					var unused = this.RequestType;
					return RequestTypeHasVal;
				}
			} 
			
	}
}
