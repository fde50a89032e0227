using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 取消某一功能新图标
	/// </summary>
	[MessageAttribute(1289)]
	[ProtoContract]
	public class CG_CancelNewIcon_Ask
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_CancelNewIcon_Ask()
		{
		}

		/// <summary>
		/// Required id of the main feature whose new-feature icon is cleared.
		/// </summary>
		private bool MFIdHasVal = false;
		public int _MFId;
		/// <summary>
		/// 主功能Id如 军团，赛马
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int MFId
		{
			set
			{
				_MFId = value;
				MFIdHasVal = true;
			}
			get
			{
                return  _MFId;
			}
		}
		/// <summary>
		/// True only once MFId has been assigned through the setter.
		/// </summary>
		public bool MFIdSpecified
		{
		    get
		    {
                var trash = MFId;
                return  MFIdHasVal;
		    }
		}
	}  // public class CG_CancelNewIcon_Ask
}  // namespace Garrevex
