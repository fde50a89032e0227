/*
 * Carries a treasure-hunt reply with six fields: a required int XunBaoType (field 1), two int
 * lists of item ids and counts (fields 2 and 3), a required int AddTreasureMoney (field 4), a list
 * of WELTATROEquipItem (field 5) and a required int TreasureValue (field 6). Each int pairs with a
 * private flag that only its setter raises, and its Specified property reports that flag. The
 * three lists start empty and have no flag.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 猎将寻宝ret
	/// </summary>
	[MessageAttribute(1258)]
	[ProtoContract]
	public class GC_HunJiangXunBao_Ret
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_HunJiangXunBao_Ret()
		{
		}

		/// <summary>
		/// 寻宝类型 1免费 2 符石
		/// </summary>
		private bool XunBaoTypeHasVal = false;
		/// <summary>
		/// The setter accepts any int, not only the two types the doc comment names.
		/// </summary>
		public int _XunBaoType;
		/// <summary>
		/// 寻宝类型 1免费 2 符石
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int XunBaoType
		{
			set
			{
				_XunBaoType = value;
				XunBaoTypeHasVal = true;
			}
			get
			{
                return  _XunBaoType;
			}
		}
		public bool XunBaoTypeSpecified
		{
		    get
		    {
                var trash = XunBaoType;
                return  XunBaoTypeHasVal;
		    }
		}

		/// <summary>
		/// 道具id
		/// </summary>
        [ProtoMember(2, IsRequired = false)]
		public List<int> ItemId = new List<int>();	

		/// <summary>
		/// 道具num
		/// </summary>
        [ProtoMember(3, IsRequired = false)]
		public List<int> ItemCount = new List<int>();
		

		private bool AddTreasureMoneyHasVal = false;
		public int _AddTreasureMoney;
		/// <summary>
		/// 加的寻宝值（翻倍前的）
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public int AddTreasureMoney
		{
			set
			{
				_AddTreasureMoney = value;
				AddTreasureMoneyHasVal = true;
			}
			get
			{
                return  _AddTreasureMoney;
			}
		}
		public bool AddTreasureMoneySpecified
		{
		    get
		    {
                var trash = AddTreasureMoney;
                return  AddTreasureMoneyHasVal;
		    }
		}
		
		/// <summary>
		/// 战魂
		/// </summary>
        [ProtoMember(5, IsRequired = false)]
		public List<WELTATROEquipItem> EquipItem = new List<WELTATROEquipItem>();
		

		private bool TreasureValueHasVal = false;
		/// <summary>
		/// Assigned separately from AddTreasureMoney; nothing here derives one from the other.
		/// </summary>
		public int _TreasureValue;
		/// <summary>
		/// 寻宝值
		/// </summary>
		[ProtoMember(6, IsRequired = true)]
		public int TreasureValue
		{
			set
			{
				_TreasureValue = value;
				TreasureValueHasVal = true;
			}
			get
			{
                return  _TreasureValue;
			}
		}
		/// <summary>
		/// Returns true after any assignment through the property, including 0.
		/// </summary>
		public bool TreasureValueSpecified
		{
		    get
		    {
                var trash = TreasureValue;
                return  TreasureValueHasVal;
		    }
		}
	}  // public class GC_HunJiangXunBao_Ret
}  // namespace Garrevex
