/*
 * Records another player in the friend data. It holds a required Guid and Time under tags 1 and 2,
 * plus an optional embedded WELTATROFriendMember under tag 3, each stored through the
 * setter-raised flag and XxxSpecified property. WELTATROFriend keeps a list of these under tag 3,
 * in the field named OtherFirendGuid.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	[MessageAttribute(1872)]
	[ProtoContract()]
	public class WELTATROOtherFriendUnit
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
		private bool TimeHasVal;
		public long _Time;
		[ProtoMember( 2, IsRequired = true )]
		public long Time
		{
			get
			{
				return _Time;
			}
			set
			{
				_Time = value;
				TimeHasVal = true;
			}
		}
		public bool TimeSpecified
		{
			get
			{
				return TimeHasVal;
			}
		}
		private bool OtherFriendMemberHasVal;
		/// <summary>
		/// Optional profile, reported absent while null, so a unit may carry only Guid and Time.
		/// </summary>
		public WELTATROFriendMember _OtherFriendMember;
		[ProtoMember( 3, IsRequired = false )]
		public WELTATROFriendMember OtherFriendMember
		{
			get
			{
				return _OtherFriendMember;
			}
			set
			{
				_OtherFriendMember = value;
				OtherFriendMemberHasVal = true;
			}
		}
		public bool OtherFriendMemberSpecified
		{
			get
			{
				if(this.OtherFriendMember == null)
				{
					return false;
				}
				return OtherFriendMemberHasVal;
			}
		}
	}
}
