/*
 * Carries two optional ints, HunJiangXunBaoValue (field 1) and HunJiangXunBaoAdvanceValue (field
 * 2), each with a private flag that only its setter raises. Their Specified properties return
 * those flags, so a sender can set one value and leave the other out of the message.
 */
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 猎将寻宝值 
	/// </summary>
	[MessageAttribute(1261)]
	[ProtoContract]
	public class GC_SendHunJiangXunBaoValue
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_SendHunJiangXunBaoValue()
		{
		}

		private bool HunJiangXunBaoValueHasVal = false;
		public int _HunJiangXunBaoValue;
		/// <summary>
		/// 猎将寻宝值 
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public int HunJiangXunBaoValue
		{
			set
			{
				_HunJiangXunBaoValue = value;
				HunJiangXunBaoValueHasVal = true;
			}
			get
			{
                return  _HunJiangXunBaoValue;
			}
		}
		public bool HunJiangXunBaoValueSpecified
		{
		    get
		    {
                var trash = HunJiangXunBaoValue;
                return  HunJiangXunBaoValueHasVal;
		    }
		}

		/// <summary>
		/// This flag is independent of the first: setting HunJiangXunBaoValue alone leaves
		/// HunJiangXunBaoAdvanceValueSpecified false.
		/// </summary>
		private bool HunJiangXunBaoAdvanceValueHasVal = false;
		/// <summary>
		/// Nothing here ties this value numerically to HunJiangXunBaoValue.
		/// </summary>
		public int _HunJiangXunBaoAdvanceValue;
		/// <summary>
		/// 猎将寻宝预览值    
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public int HunJiangXunBaoAdvanceValue
		{
			set
			{
				_HunJiangXunBaoAdvanceValue = value;
				HunJiangXunBaoAdvanceValueHasVal = true;
			}
			get
			{
                return  _HunJiangXunBaoAdvanceValue;
			}
		}
		public bool HunJiangXunBaoAdvanceValueSpecified
		{
		    get
		    {
                var trash = HunJiangXunBaoAdvanceValue;
                return  HunJiangXunBaoAdvanceValueHasVal;
		    }
		}
	}  // public class GC_SendHunJiangXunBaoValue
}  // namespace Garrevex
