/*
 * Wraps one friend entry for protobuf-net. It combines an embedded WELTATROFriendMember with
 * FriendPoint, Type, Group, IsVerif, DayTime and DayFriendPoint in tags 1–7, all marked IsRequired
 * = true. WELTATROFriend holds a list of these under tag 1. Members follow the setter-raised flag
 * and XxxSpecified pattern.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	[MessageAttribute(1873)]
	[ProtoContract()]
	public class WELTATROFriendUnit
	{
		private bool MemberHasVal;
		/// <summary>
		/// Member is the only reference member, so MemberSpecified is the only check here that also
		/// tests for null. A unit without a profile reports it absent even though tag 1 is marked
		/// required.
		/// </summary>
		public WELTATROFriendMember _Member;
		[ProtoMember( 1, IsRequired = true )]
		public WELTATROFriendMember Member
		{
			get
			{
				return _Member;
			}
			set
			{
				_Member = value;
				MemberHasVal = true;
			}
		}
		public bool MemberSpecified
		{
			get
			{
				if(this.Member == null)
				{
					return false;
				}
				return MemberHasVal;
			}
		}
		private bool FriendPointHasVal;
		public int _FriendPoint;
		[ProtoMember( 2, IsRequired = true )]
		public int FriendPoint
		{
			get
			{
				return _FriendPoint;
			}
			set
			{
				_FriendPoint = value;
				FriendPointHasVal = true;
			}
		}
		public bool FriendPointSpecified
		{
			get
			{
				return FriendPointHasVal;
			}
		}
		private bool TypeHasVal;
		public int _Type;
		[ProtoMember( 3, IsRequired = true )]
		public int Type
		{
			get
			{
				return _Type;
			}
			set
			{
				_Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified
		{
			get
			{
				return TypeHasVal;
			}
		}
		private bool GroupHasVal;
		public int _Group;
		[ProtoMember( 4, IsRequired = true )]
		public int Group
		{
			get
			{
				return _Group;
			}
			set
			{
				_Group = value;
				GroupHasVal = true;
			}
		}
		public bool GroupSpecified
		{
			get
			{
				return GroupHasVal;
			}
		}
		private bool IsVerifHasVal;
		/// <summary>
		/// Assigning false raises the flag, so IsVerifSpecified is true for an explicit false.
		/// </summary>
		public bool _IsVerif;
		[ProtoMember( 5, IsRequired = true )]
		public bool IsVerif
		{
			get
			{
				return _IsVerif;
			}
			set
			{
				_IsVerif = value;
				IsVerifHasVal = true;
			}
		}
		public bool IsVerifSpecified
		{
			get
			{
				return IsVerifHasVal;
			}
		}
		private bool DayTimeHasVal;
		/// <summary>
		/// DayTime and DayFriendPoint are independent ints. This class never resets DayFriendPoint
		/// when DayTime changes, and never bounds it by FriendPoint.
		/// </summary>
		public int _DayTime;
		[ProtoMember( 6, IsRequired = true )]
		public int DayTime
		{
			get
			{
				return _DayTime;
			}
			set
			{
				_DayTime = value;
				DayTimeHasVal = true;
			}
		}
		public bool DayTimeSpecified
		{
			get
			{
				return DayTimeHasVal;
			}
		}
		private bool DayFriendPointHasVal;
		public int _DayFriendPoint;
		[ProtoMember( 7, IsRequired = true )]
		public int DayFriendPoint
		{
			get
			{
				return _DayFriendPoint;
			}
			set
			{
				_DayFriendPoint = value;
				DayFriendPointHasVal = true;
			}
		}
		public bool DayFriendPointSpecified
		{
			get
			{
				return DayFriendPointHasVal;
			}
		}
	}
}
