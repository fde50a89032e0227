/*
 * Carries a single required int, MovType, as protobuf field 1, backed by a public field and a
 * flag.
 */
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 天命星盘移动记录数据
	/// </summary>
	[MessageAttribute(1292)]
	[ProtoContract]
	public class CG_DestinyMovStatus
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_DestinyMovStatus()
		{
		}

		/// <summary>
		/// Stays false until the setter runs, so assigning _MovType directly leaves
		/// MovTypeSpecified false.
		/// </summary>
		private bool MovTypeHasVal = false;
		public int _MovType;
		[ProtoMember(1, IsRequired = true)]
		public int MovType
		{
			set
			{
				_MovType = value;
				MovTypeHasVal = true;
			}
			get
			{
                return  _MovType;
			}
		}
		public bool MovTypeSpecified
		{
		    get
		    {
                var trash = MovType;
                return  MovTypeHasVal;
		    }
		}
	}  // public class CG_DestinyMovStatus
}  // namespace Garrevex
