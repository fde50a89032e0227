using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 首杀点赞
	/// </summary>
	[MessageAttribute(1296)]
	[ProtoContract]
	public class CG_BossFirstKillLike_Ask
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CG_BossFirstKillLike_Ask()
		{
		}

		/// <summary>
		/// Id of the boss event being liked; it is required on the wire.
		/// </summary>
		private bool BossIdHasVal = false;
		public int _BossId;
		/// <summary>
		/// 点赞的Boss活动id
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int BossId
		{
			set
			{
				_BossId = value;
				BossIdHasVal = true;
			}
			get
			{
                return  _BossId;
			}
		}
		/// <summary>
		/// True only after BossId has been assigned, a value of 0 included.
		/// </summary>
		public bool BossIdSpecified
		{
		    get
		    {
                var trash = BossId;
                return  BossIdHasVal;
		    }
		}
	}  // public class CG_BossFirstKillLike_Ask
}  // namespace Garrevex
