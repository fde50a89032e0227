/*
 * Carries a level-up request with two scalars marked required, SZIdx as an int in field 1 and Guid
 * as a long in field 2, plus a list of longs in field 3. Each scalar pairs with a flag that only
 * its setter raises, and its Specified property reports that flag. The list starts empty and
 * carries no flag.
 */
using System;

using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 猎将升级
	/// </summary>
	[MessageAttribute(1264)]
	[ProtoContract]
	public class CG_HunJiangItemLevelUp_Ask
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_HunJiangItemLevelUp_Ask()
		{
		}

		private bool SZIdxHasVal = false;
		public int _SZIdx;
		/// <summary>
		/// 升级的猎将
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int SZIdx
		{
			set
			{
				_SZIdx = value;
				SZIdxHasVal = true;
			}
			get
			{
                return  _SZIdx;
			}
		}
		public bool SZIdxSpecified
		{
		    get
		    {
                var trash = SZIdx;
                return  SZIdxHasVal;
		    }
		}
		

		private bool GuidHasVal = false;
		/// <summary>
		/// Assigning 0 still makes GuidSpecified true, because the flag records the setter call
		/// rather than a non-zero value.
		/// </summary>
		public long _Guid;
		/// <summary>
		/// 被进化猎将的guid
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public long Guid
		{
			set
			{
				_Guid = value;
				GuidHasVal = true;
			}
			get
			{
                return  _Guid;
			}
		}
		public bool GuidSpecified
		{
		    get
		    {
                var trash = Guid;
                return  GuidHasVal;
		    }
		}

		/// <summary>
		/// 材料猎将
		/// </summary>
        [ProtoMember(3, IsRequired = false)]
		public List<long> List = new List<long>();
	}  // public class CG_HunJiangItemLevelUp_Ask
}  // namespace Garrevex
