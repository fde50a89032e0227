/*
 * Carries two required values, an int FreeCount (field 1) and a long LastFreeTime (field 2). Each
 * pairs with a flag that its setter raises and its Specified property returns.
 */
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// 免费猎将寻宝次数
	/// </summary>
	[MessageAttribute(1262)]
	[ProtoContract]
	public class GC_SendHunJiangXunBaoFreeCount
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public GC_SendHunJiangXunBaoFreeCount()
		{
		}

		/// <summary>
		/// Assigning through the property raises this flag; assigning _FreeCount directly does not.
		/// </summary>
		private bool FreeCountHasVal = false;
		public int _FreeCount;
		/// <summary>
		/// 免费猎将寻宝次数
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int FreeCount
		{
			set
			{
				_FreeCount = value;
				FreeCountHasVal = true;
			}
			get
			{
                return  _FreeCount;
			}
		}
		public bool FreeCountSpecified
		{
		    get
		    {
                var trash = FreeCount;
                return  FreeCountHasVal;
		    }
		}

		private bool LastFreeTimeHasVal = false;
		/// <summary>
		/// A long with no unit stated in this code, and nothing here converts or checks it.
		/// </summary>
		public long _LastFreeTime;
		/// <summary>
		/// 上次免费寻宝时间
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public long LastFreeTime
		{
			set
			{
				_LastFreeTime = value;
				LastFreeTimeHasVal = true;
			}
			get
			{
                return  _LastFreeTime;
			}
		}
		public bool LastFreeTimeSpecified
		{
		    get
		    {
                var trash = LastFreeTime;
                return  LastFreeTimeHasVal;
		    }
		}
	}  // public class GC_SendHunJiangXunBaoFreeCount
}  // namespace Garrevex
