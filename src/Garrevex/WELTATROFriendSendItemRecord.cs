/*
 * Records sends as three required protobuf-net members, Guid, SendDay and SendCount, each with the
 * setter-raised flag and XxxSpecified property. WELTATROFriend keeps a list of these under tag 4.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	[MessageAttribute(1871)]
	[ProtoContract()]
	public class WELTATROFriendSendItemRecord
	{
		private bool GuidHasVal;
		public long _Guid;
		[ProtoMember( 1, IsRequired = true )]
		public long Guid
		{
			get
			{
				return _Guid;
			}
			set
			{
				_Guid = value;
				GuidHasVal = true;
			}
		}
		public bool GuidSpecified
		{
			get
			{
				return GuidHasVal;
			}
		}
		private bool SendDayHasVal;
		public int _SendDay;
		[ProtoMember( 2, IsRequired = true )]
		public int SendDay
		{
			get
			{
				return _SendDay;
			}
			set
			{
				_SendDay = value;
				SendDayHasVal = true;
			}
		}
		public bool SendDaySpecified
		{
			get
			{
				return SendDayHasVal;
			}
		}
		private bool SendCountHasVal;
		/// <summary>
		/// SendCount is not tied to SendDay here; nothing resets it when SendDay changes.
		/// </summary>
		public int _SendCount;
		[ProtoMember( 3, IsRequired = true )]
		public int SendCount
		{
			get
			{
				return _SendCount;
			}
			set
			{
				_SendCount = value;
				SendCountHasVal = true;
			}
		}
		public bool SendCountSpecified
		{
			get
			{
				return SendCountHasVal;
			}
		}
	}
}
