/*
 * Carries a destiny-culture request with two optional int fields, CultureId as protobuf field 1
 * and CultureIndex as field 2. Each value pairs with a private flag that only its setter raises,
 * and the matching Specified property returns that flag, so protobuf-net writes only the fields
 * that were assigned.
 */
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 天命培养
	/// </summary>
	[MessageAttribute(1282)]
	[ProtoContract]
	public class CG_DestinyCulture
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_DestinyCulture()
		{
		}

		private bool CultureIdHasVal = false;
		public int _CultureId;
		/// <summary>
		/// 培养随机属性id
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public int CultureId
		{
			set
			{
				_CultureId = value;
				CultureIdHasVal = true;
			}
			get
			{
                return  _CultureId;
			}
		}
		public bool CultureIdSpecified
		{
		    get
		    {
                var trash = CultureId;
                // An explicit 0 still counts: new CG_DestinyCulture { CultureIndex = 0 } gives
                // CultureIndexSpecified true and CultureIdSpecified false.
                return  CultureIdHasVal;
		    }
		}
		

		private bool CultureIndexHasVal = false;
		public int _CultureIndex;
		/// <summary>
		/// 选择随机属性id
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public int CultureIndex
		{
			set
			{
				_CultureIndex = value;
				CultureIndexHasVal = true;
			}
			get
			{
                return  _CultureIndex;
			}
		}
		public bool CultureIndexSpecified
		{
		    get
		    {
                var trash = CultureIndex;
                return  CultureIndexHasVal;
		    }
		}
	}  // public class CG_DestinyCulture
}  // namespace Garrevex
