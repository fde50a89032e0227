/*
 * Carries a hair-update reply with two required fields, an int HairId (field 1) and an
 * AvatarColorInfo object (field 2). HairId pairs with a flag that its setter raises.
 * HairColorInfoSpecified also needs the object to be non-null.
 */
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 更新伙伴发型信息
	/// </summary>
	[MessageAttribute(1272)]
	[ProtoContract]
	public class GC_UpdatePartnerHairInfo_Ret
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_UpdatePartnerHairInfo_Ret()
		{
		}

		private bool HairIdHasVal = false;
		public int _HairId;
		/// <summary>
		/// 当前头发id
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int HairId
		{
			set
			{
				_HairId = value;
				HairIdHasVal = true;
			}
			get
			{
                return  _HairId;
			}
		}
		public bool HairIdSpecified
		{
		    get
		    {
                var trash = HairId;
                return  HairIdHasVal;
		    }
		}

		private bool HairColorInfoHasVal = false;
		public AvatarColorInfo _HairColorInfo;
		/// <summary>
		/// 当前头发色彩信息
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public AvatarColorInfo HairColorInfo
		{
			set
			{
				_HairColorInfo = value;
				HairColorInfoHasVal = true;
			}
			get
			{
                return  _HairColorInfo;
			}
		}
		/// <summary>
		/// 检查消息对象中的对象是否初始化
		/// </summary>
		public bool HairColorInfoSpecified
		{
		    get
		    {
		        // HairColorInfo = null raises the flag, yet this still returns false, so null is
		        // treated as absent even though the member is marked required.
		        return HairColorInfo != null && HairColorInfoHasVal;
		    }
		}
	}  // public class GC_UpdatePartnerHairInfo_Ret
}  // namespace Garrevex
