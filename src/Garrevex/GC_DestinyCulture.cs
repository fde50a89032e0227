using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 天命培养
	/// </summary>
	[MessageAttribute(1283)]
	[ProtoContract]
	public class GC_DestinyCulture
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_DestinyCulture()
		{
		}

		/// <summary>
		/// Despite its name, holds the result code: 0 means still cultivating, 1 means complete.
		/// </summary>
		private bool CultureIdHasVal = false;
		public int _CultureId;
		/// <summary>
		/// 返回执行成功结果:0培养中 1培养完成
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
		/// <summary>
		/// False when field 1 was absent; a default of 0 would otherwise read as "still
		/// cultivating".
		/// </summary>
		public bool CultureIdSpecified
		{
		    get
		    {
                var trash = CultureId;
                return  CultureIdHasVal;
		    }
		}

		/// <summary>
		/// 培养随机属性列表
		/// </summary>
        [ProtoMember(2, IsRequired = false)]
		public List<int> DestinyCultureList = new List<int>();
	}  // public class GC_DestinyCulture
}  // namespace Garrevex
