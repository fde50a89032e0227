using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 太古神殿购买ask
	/// </summary>
	[MessageAttribute(1285)]
	[ProtoContract]
	public class CG_BuyTaiGuRelic
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_BuyTaiGuRelic()
		{
		}

		/// <summary>
		/// Optional index of the purchase, sent only when set.
		/// </summary>
		private bool TabIdHasVal = false;
		public int _TabId;
		/// <summary>
		/// 购买索引
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public int TabId
		{
			set
			{
				_TabId = value;
				TabIdHasVal = true;
			}
			get
			{
                return  _TabId;
			}
		}
		/// <summary>
		/// False until TabId has been assigned, even when it would be 0.
		/// </summary>
		public bool TabIdSpecified
		{
		    get
		    {
                var trash = TabId;
                return  TabIdHasVal;
		    }
		}
	}  // public class CG_BuyTaiGuRelic
}  // namespace Garrevex
