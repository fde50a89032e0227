/*
 * Holds protobuf-net messages for raising a god item's component level and for compounding items
 * by formula: one level-up result, plus two request and reply pairs in which a request names a
 * formula and the reply lists the resulting long guids. Each scalar member raises a private HasVal
 * flag in its setter and exposes it through a Specified property. Each list member starts empty,
 * so a reply with no results reads back as an empty list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{

		///<summary>
		///给客户端返回玩家祭拜极品神器的结果
		///</summary>
		[Message(1726)]
		[ProtoContract]
		public class GC_OldGodDiamondLevelUp_Ret
		{
						
			/// <summary>
			/// GodId, Component, Index and Level are flagged independently at tags 1 to 4, so each
			/// can be checked on its own for whether it was assigned.
			/// </summary>
			bool GodIdHasVal = false;
			public int _GodId = default(int);
			///<summary>
			///神器ID
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int GodId
			{
				get { return _GodId; }
				set { _GodId = value;GodIdHasVal = true; }
			}
			public bool GodIdSpecified
			{
				get
				{
					var unused = this.GodId;
					return GodIdHasVal;
				}
			} 
			
						
			/// <summary>
			/// The documented codes 0 to 2 are not checked in this class; any int is stored and
			/// flagged.
			/// </summary>
			bool ComponentHasVal = false;
			public int _Component = default(int);
			///<summary>
			///神器部件（0:本源 1:符文 2:神格）
			///</summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public int Component
			{
				get { return _Component; }
				set { _Component = value;ComponentHasVal = true; }
			}
			public bool ComponentSpecified
			{
				get
				{
					var unused = this.Component;
					return ComponentHasVal;
				}
			} 
			
						
			bool IndexHasVal = false;
			/// <summary>
			/// This class stores Index as given. Under the rule noted below, a god-part Index of 11
			/// would be above 8 and map to attribute 11 - 9 = 2.
			/// </summary>
			public int _Index = default(int);
			///<summary>
			///如果ComponentType是GodType，则Index超过8时为神格属性品质，使用Index-9得出神格属性
			///</summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
			public int Index
			{
				get { return _Index; }
				set { _Index = value;IndexHasVal = true; }
			}
			public bool IndexSpecified
			{
				get
				{
					var unused = this.Index;
					return IndexHasVal;
				}
			} 
			
						
			bool LevelHasVal = false;
			public int _Level = default(int);
			///<summary>
			///该部件新等级
			///</summary>
			[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
			public int Level
			{
				get { return _Level; }
				set { _Level = value;LevelHasVal = true; }
			}
			public bool LevelSpecified
			{
				get
				{
					var unused = this.Level;
					return LevelHasVal;
				}
			} 
			
	}


		/// <summary>
		/// Request half of the item compound pair: a flagged FormulaId at tag 1 and an optional
		/// list of source guids at tag 2.
		/// </summary>
		[Message(1727)]
		[ProtoContract]
		public class CG_OldGodItemCompound_Ask
		{
						
			bool FormulaIdHasVal = false;
			public int _FormulaId = default(int);
			///<summary>
			///批量合成公式ID
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int FormulaId
			{
				get { return _FormulaId; }
				set { _FormulaId = value;FormulaIdHasVal = true; }
			}
			public bool FormulaIdSpecified
			{
				get
				{
					var unused = this.FormulaId;
					return FormulaIdHasVal;
				}
			} 
			
						///<summary>
			///批量合成原材料的唯一id
			///</summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
			public System.Collections.Generic.List<long> GuidList = new System.Collections.Generic.List<long>();

			
	}


		/// <summary>
		/// Reply to the item compound request, holding only a list of long guids at tag 1. When
		/// there are no results the list is empty and writes no field.
		/// </summary>
		[Message(1728)]
		[ProtoContract]
		public class GC_OldGodItemCompound_Ret
		{
						///<summary>
			///合成后的装备id
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
			public System.Collections.Generic.List<long> GuidList = new System.Collections.Generic.List<long>();

			
	}


		///<summary>
		///1.通过进阶（可以勾选提示）；2.通过材料合成(可以勾选提示）
		///</summary>
		[Message(1729)]
		[ProtoContract]
		public class CG_OldGodDiamondCompound_Ask
		{
						
			bool FormulaIdHasVal = false;
			public int _FormulaId = default(int);
			///<summary>
			///批量合成公式ID
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public int FormulaId
			{
				get { return _FormulaId; }
				set { _FormulaId = value;FormulaIdHasVal = true; }
			}
			public bool FormulaIdSpecified
			{
				get
				{
					var unused = this.FormulaId;
					return FormulaIdHasVal;
				}
			} 
			
						
			/// <summary>
			/// IsAll is flagged like the ints. Assigning false still makes IsAllSpecified true,
			/// which separates an explicit false from a field never set.
			/// </summary>
			bool IsAllHasVal = false;
			public bool _IsAll = default(bool);
			///<summary>
			///是否全部合成
			///</summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
			public bool IsAll
			{
				get { return _IsAll; }
				set { _IsAll = value;IsAllHasVal = true; }
			}
			public bool IsAllSpecified
			{
				get
				{
					var unused = this.IsAll;
					return IsAllHasVal;
				}
			} 
			
	}


		/// <summary>
		/// Like GC_OldGodItemCompound_Ret, this is a single guid list at tag 1, created empty.
		/// </summary>
		[Message(1730)]
		[ProtoContract]
		public class GC_OldGodDiamondCompound_Ret
		{
						///<summary>
			///合成后的装备的guid
			///</summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
			public System.Collections.Generic.List<long> GuidList = new System.Collections.Generic.List<long>();

			
	}
}
