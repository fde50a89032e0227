/*
 * Carries one required int, FunctionBaseId (field 1), whose Specified property reports whether the
 * setter has run.
 */
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 显示某一功能新图标
	/// </summary>
	[MessageAttribute(1291)]
	[ProtoContract]
	public class GC_ShowNewIcon
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_ShowNewIcon()
		{
		}

		/// <summary>
		/// Only the setter sets this flag, so FunctionBaseId = 0 still counts as specified, while a
		/// fresh instance does not.
		/// </summary>
		private bool FunctionBaseIdHasVal = false;
		public int _FunctionBaseId;
		/// <summary>
		/// 功能BaseId
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int FunctionBaseId
		{
			set
			{
				_FunctionBaseId = value;
				FunctionBaseIdHasVal = true;
			}
			get
			{
                return  _FunctionBaseId;
			}
		}
		public bool FunctionBaseIdSpecified
		{
		    get
		    {
                var trash = FunctionBaseId;
                return  FunctionBaseIdHasVal;
		    }
		}
	}  // public class GC_ShowNewIcon
}  // namespace Garrevex
