/*
 * Carries two required ints, HunJiangId as field 1 and ItemId as field 2. Each is backed by a
 * public field and a private flag that its setter raises. The Specified properties return those
 * flags, so a message built by setting only one of them reports the other as unspecified.
 */
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 猎将技能学习ask
	/// </summary>
	[MessageAttribute(1269)]
	[ProtoContract]
	public class CG_HunJiangLearnSkill_Ask
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_HunJiangLearnSkill_Ask()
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
                var trash = HunJiangId;
                return  HunJiangIdHasVal;
		    }
		}

		private bool ItemIdHasVal = false;
		/// <summary>
		/// Writing _ItemId directly skips the flag, so ItemIdSpecified stays false.
		/// </summary>
		public int _ItemId;
		/// <summary>
		/// 道具id
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int ItemId
		{
			set
			{
				_ItemId = value;
				ItemIdHasVal = true;
			}
			get
			{
                return  _ItemId;
			}
		}
		public bool ItemIdSpecified
		{
		    get
		    {
                var trash = ItemId;
                return  ItemIdHasVal;
		    }
		}
	}  // public class CG_HunJiangLearnSkill_Ask
}  // namespace Garrevex
