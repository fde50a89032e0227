/*
 * Carries a skill-learning reply made of a required int HunJiangId (field 1) and a list of skill
 * ids (field 2). HunJiangId pairs with a flag that its setter raises. The list starts empty rather
 * than null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 猎将技能ret
	/// </summary>
	[MessageAttribute(1270)]
	[ProtoContract]
	public class GC_HunJiangLearnSkill_Ret
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_HunJiangLearnSkill_Ret()
		{
		}

		private bool HunJiangIdHasVal = false;
		public int _HunJiangId;
		/// <summary>
		/// 猎将id
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int HunJiangId
		{
			set
			{
				_HunJiangId = value;
				HunJiangIdHasVal = true;
			}
			get
			{
                return  _HunJiangId;
			}
		}
		public bool HunJiangIdSpecified
		{
		    get
		    {
                // Returns true after any assignment through the property, including 0.
                var trash = HunJiangId;
                return  HunJiangIdHasVal;
		    }
		}

		/// <summary>
		/// 猎将技能id
		/// </summary>
        [ProtoMember(2, IsRequired = false)]
		public List<int> SkillList = new List<int>();
	}  // public class GC_HunJiangLearnSkill_Ret
}  // namespace Garrevex
