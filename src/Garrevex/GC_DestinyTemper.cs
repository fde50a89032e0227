/*
 * Carries a destiny-temper reply with four optional fields: an int Status (field 1), an int list
 * (field 2), an int TemperId (field 3) and a second int list of rolled values (field 4). Status
 * and TemperId each pair with a setter-raised flag that their Specified property returns. The two
 * lists start empty and have no flag.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 天命锤炼
	/// </summary>
	[MessageAttribute(1281)]
	[ProtoContract]
	public class GC_DestinyTemper
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_DestinyTemper()
		{
		}

		/// <summary>
		/// A Status of 0 still counts as specified once assigned, because the flag records the
		/// setter call rather than a non-zero value.
		/// </summary>
		private bool StatusHasVal = false;
		public int _Status;
		/// <summary>
		/// 返回执行成功结果:0锤炼中 1锤炼完成
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public int Status
		{
			set
			{
				_Status = value;
				StatusHasVal = true;
			}
			get
			{
                return  _Status;
			}
		}
		public bool StatusSpecified
		{
		    get
		    {
                var trash = Status;
                return  StatusHasVal;
		    }
		}

		/// <summary>
		/// 训练随机属性id
		/// </summary>
        [ProtoMember(2, IsRequired = false)]
		public List<int> DestinyTemperList = new List<int>();	

		private bool TemperIdHasVal = false;
		public int _TemperId;
		/// <summary>
		/// 返回操作随机属性id
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public int TemperId
		{
			set
			{
				_TemperId = value;
				TemperIdHasVal = true;
			}
			get
			{
                return  _TemperId;
			}
		}
		public bool TemperIdSpecified
		{
		    get
		    {
                var trash = TemperId;
                return  TemperIdHasVal;
		    }
		}
		

		/// <summary>
		/// 随机出属性值列表
		/// </summary>
        [ProtoMember(4, IsRequired = false)]
		public List<int> RandomResultList = new List<int>();
	}  // public class GC_DestinyTemper
}  // namespace Garrevex
