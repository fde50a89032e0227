/*
 * Aggregates one player's friend data for protobuf-net. Four repeated lists sit under tags 1, 3, 4
 * and 5, and byte, count and week members sit under tag 2 and tags 6–11. The scalar members use
 * the setter-raised flag and XxxSpecified property. The lists are created empty at construction
 * and have no Specified property.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	[MessageAttribute(1870)]
	[ProtoContract()]
	public class WELTATROFriend
	{
		private bool FriendCountHasVal;
		/// <summary>
		/// FriendCount is a byte array, so its Specified check also treats null as absent. An empty
		/// array is non-null and counts as set once assigned.
		/// </summary>
		public byte[] _FriendCount;
		[ProtoMember( 2, IsRequired = true )]
		public byte[] FriendCount
		{
			get
			{
				return _FriendCount;
			}
			set
			{
				_FriendCount = value;
				FriendCountHasVal = true;
			}
		}
		public bool FriendCountSpecified
		{
			get
			{
				if(this.FriendCount == null)
				{
					return false;
				}
				return FriendCountHasVal;
			}
		}
		private bool WeekReceiveCountHasVal;
		public int _WeekReceiveCount;
		/// <summary>
		/// The week and history counters are plain ints. Nothing in this class resets them or
		/// compares them with LastReceiveWeekTime or LastSendWeekTime.
		/// </summary>
		[ProtoMember( 6, IsRequired = true )]
		public int WeekReceiveCount
		{
			get
			{
				return _WeekReceiveCount;
			}
			set
			{
				_WeekReceiveCount = value;
				WeekReceiveCountHasVal = true;
			}
		}
		public bool WeekReceiveCountSpecified
		{
			get
			{
				return WeekReceiveCountHasVal;
			}
		}
		private bool WeekSendCountHasVal;
		public int _WeekSendCount;
		[ProtoMember( 7, IsRequired = true )]
		public int WeekSendCount
		{
			get
			{
				return _WeekSendCount;
			}
			set
			{
				_WeekSendCount = value;
				WeekSendCountHasVal = true;
			}
		}
		public bool WeekSendCountSpecified
		{
			get
			{
				return WeekSendCountHasVal;
			}
		}
		/// <summary>
		/// Tags, not declaration order, place members on the wire; Recents has tag 5 but is
		/// declared last. Reordering members therefore changes nothing, but renumbering a tag
		/// changes how already encoded data is read.
		/// </summary>
		[ProtoMember(1)]
		public List<WELTATROFriendUnit> Friends = new List<WELTATROFriendUnit>();
		[ProtoMember(3)]
		public List<WELTATROOtherFriendUnit> OtherFirendGuid = new List<WELTATROOtherFriendUnit>();
		[ProtoMember(4)]
		public List<WELTATROFriendSendItemRecord> SendItemRecord = new List<WELTATROFriendSendItemRecord>();
		private bool LastReceiveWeekTimeHasVal;
		public int _LastReceiveWeekTime;
		[ProtoMember( 8, IsRequired = true )]
		public int LastReceiveWeekTime
		{
			get
			{
				return _LastReceiveWeekTime;
			}
			set
			{
				_LastReceiveWeekTime = value;
				LastReceiveWeekTimeHasVal = true;
			}
		}
		public bool LastReceiveWeekTimeSpecified
		{
			get
			{
				return LastReceiveWeekTimeHasVal;
			}
		}
		private bool LastSendWeekTimeHasVal;
		public int _LastSendWeekTime;
		[ProtoMember( 9, IsRequired = true )]
		public int LastSendWeekTime
		{
			get
			{
				return _LastSendWeekTime;
			}
			set
			{
				_LastSendWeekTime = value;
				LastSendWeekTimeHasVal = true;
			}
		}
		public bool LastSendWeekTimeSpecified
		{
			get
			{
				return LastSendWeekTimeHasVal;
			}
		}
		private bool HistoryReceiveCountHasVal;
		public int _HistoryReceiveCount;
		[ProtoMember( 10, IsRequired = true )]
		public int HistoryReceiveCount
		{
			get
			{
				return _HistoryReceiveCount;
			}
			set
			{
				_HistoryReceiveCount = value;
				HistoryReceiveCountHasVal = true;
			}
		}
		public bool HistoryReceiveCountSpecified
		{
			get
			{
				return HistoryReceiveCountHasVal;
			}
		}
		private bool HistorySendCountHasVal;
		public int _HistorySendCount;
		[ProtoMember( 11, IsRequired = true )]
		public int HistorySendCount
		{
			get
			{
				return _HistorySendCount;
			}
			set
			{
				_HistorySendCount = value;
				HistorySendCountHasVal = true;
			}
		}
		public bool HistorySendCountSpecified
		{
			get
			{
				return HistorySendCountHasVal;
			}
		}
		/// <summary>
		/// Recents holds full WELTATROFriendMember profiles, while Friends wraps the same type
		/// inside WELTATROFriendUnit together with extra per-friend values.
		/// </summary>
		[ProtoMember(5)]
		public List<WELTATROFriendMember> Recents = new List<WELTATROFriendMember>();
	}
}
