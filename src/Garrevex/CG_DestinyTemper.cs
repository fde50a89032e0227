/*
 * Carries a destiny-temper request with two optional ints, TemperId as field 1 and Auto as field
 * 2. Each value has a flag that only its setter raises, and its Specified property returns that
 * flag. A field therefore counts as present once it has been assigned, whatever its value.
 */
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 天命锤炼
	/// </summary>
	[MessageAttribute(1280)]
	[ProtoContract]
	public class CG_DestinyTemper
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_DestinyTemper()
		{
		}

		private bool TemperIdHasVal = false;
		public int _TemperId;
		/// <summary>
		/// 操作随机属性id
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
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
		

		private bool AutoHasVal = false;
		/// <summary>
		/// Auto is an int, not a bool, and nothing here limits it to 0 or 1.
		/// </summary>
		public int _Auto;
		/// <summary>
		/// 是否自动锤炼
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public int Auto
		{
			set
			{
				_Auto = value;
				AutoHasVal = true;
			}
			get
			{
                return  _Auto;
			}
		}
		public bool AutoSpecified
		{
		    get
		    {
                var trash = Auto;
                return  AutoHasVal;
		    }
		}
	}  // public class CG_DestinyTemper
}  // namespace Garrevex
