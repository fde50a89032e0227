/*
 * Carries a smelting request with four fields: a required int Type (field 1), two int lists of
 * item ids and counts (fields 2 and 3), and an optional bool IsPatch (field 4). Each scalar pairs
 * with a flag raised by its setter and reported by its Specified property. The lists start empty
 * and carry no such flag, and nothing here checks that their lengths match.
 */
using System;

using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 猎将熔炼ask
	/// </summary>
	[MessageAttribute(1266)]
	[ProtoContract]
	public class CG_HunJiangRongLian_Ask
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_HunJiangRongLian_Ask()
		{
		}

		private bool TypeHasVal = false;
		/// <summary>
		/// The setter accepts any int, so the range of types listed in the doc comment is not
		/// enforced here.
		/// </summary>
		public int _Type;
		/// <summary>
		/// 熔炼类型 1装备碎片币  2猎将币  3魂力值    
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int Type
		{
			set
			{
				_Type = value;
				TypeHasVal = true;
			}
			get
			{
                return  _Type;
			}
		}
		public bool TypeSpecified
		{
		    get
		    {
                var trash = Type;
                return  TypeHasVal;
		    }
		}

		/// <summary>
		/// 所有熔炼道具id
		/// </summary>
        [ProtoMember(2, IsRequired = false)]
		public List<int> ItemIdList = new List<int>();	

		/// <summary>
		/// 所有道具数量
		/// </summary>
        [ProtoMember(3, IsRequired = false)]
		public List<int> ItemCountList = new List<int>();

		private bool IsPatchHasVal = false;
		/// <summary>
		/// False is a real value here: IsPatch = false sets IsPatchSpecified true, while leaving it
		/// unset does not.
		/// </summary>
		public bool _IsPatch;
		/// <summary>
		/// 是否是碎片
		/// </summary>
		[ProtoMember(4, IsRequired = false)]
		public bool IsPatch
		{
			set
			{
				_IsPatch = value;
				IsPatchHasVal = true;
			}
			get
			{
                return  _IsPatch;
			}
		}
		public bool IsPatchSpecified
		{
		    get
		    {
                var trash = IsPatch;
                return  IsPatchHasVal;
		    }
		}
	}  // public class CG_HunJiangRongLian_Ask
}  // namespace Garrevex
