/*
 * Describes one player's profile for the friend messages: twelve members under protobuf-net tags
 * 1–12, each marked IsRequired = true. Each member is stored through the same setter-raised flag
 * and XxxSpecified property as the other contracts. WELTATROFriendUnit, WELTATROOtherFriendUnit
 * and WELTATROFriendOfflineMsgUnit all embed this type, so changing its tags changes all three
 * messages.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	[MessageAttribute(1874)]
	[ProtoContract()]
	public class WELTATROFriendMember
	{
		private bool GuidHasVal;
		/// <summary>
		/// A stored 0 is a legal value. Only GuidSpecified separates an assigned 0 from an
		/// identifier that was never set.
		/// </summary>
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
		private bool NameHasVal;
		/// <summary>
		/// Name and Guildname are the only reference members here, so theirs are the only Specified
		/// checks that also test for null.
		/// </summary>
		public string _Name;
		[ProtoMember( 2, IsRequired = true )]
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
				NameHasVal = true;
			}
		}
		public bool NameSpecified
		{
			get
			{
				if(this.Name == null)
				{
					return false;
				}
				return NameHasVal;
			}
		}
		private bool LevelHasVal;
		public int _Level;
		[ProtoMember( 3, IsRequired = true )]
		public int Level
		{
			get
			{
				return _Level;
			}
			set
			{
				_Level = value;
				LevelHasVal = true;
			}
		}
		public bool LevelSpecified
		{
			get
			{
				return LevelHasVal;
			}
		}
		private bool MenpaiHasVal;
		public int _Menpai;
		[ProtoMember( 4, IsRequired = true )]
		public int Menpai
		{
			get
			{
				return _Menpai;
			}
			set
			{
				_Menpai = value;
				MenpaiHasVal = true;
			}
		}
		public bool MenpaiSpecified
		{
			get
			{
				return MenpaiHasVal;
			}
		}
		private bool PortraitHasVal;
		public int _Portrait;
		[ProtoMember( 5, IsRequired = true )]
		public int Portrait
		{
			get
			{
				return _Portrait;
			}
			set
			{
				_Portrait = value;
				PortraitHasVal = true;
			}
		}
		public bool PortraitSpecified
		{
			get
			{
				return PortraitHasVal;
			}
		}
		private bool GuildIdHasVal;
		public long _GuildId;
		[ProtoMember( 6, IsRequired = true )]
		public long GuildId
		{
			get
			{
				return _GuildId;
			}
			set
			{
				_GuildId = value;
				GuildIdHasVal = true;
			}
		}
		public bool GuildIdSpecified
		{
			get
			{
				return GuildIdHasVal;
			}
		}
		private bool isOnlineHasVal;
		/// <summary>
		/// Assigning false raises the flag, so isOnlineSpecified separates an explicit offline
		/// value from one that was never set. Renaming the property also requires renaming
		/// isOnlineSpecified, because protobuf-net pairs them by name.
		/// </summary>
		public bool _isOnline;
		[ProtoMember( 7, IsRequired = true )]
		public bool isOnline
		{
			get
			{
				return _isOnline;
			}
			set
			{
				_isOnline = value;
				isOnlineHasVal = true;
			}
		}
		public bool isOnlineSpecified
		{
			get
			{
				return isOnlineHasVal;
			}
		}
		private bool ObjIdHasVal;
		public int _ObjId;
		[ProtoMember( 8, IsRequired = true )]
		public int ObjId
		{
			get
			{
				return _ObjId;
			}
			set
			{
				_ObjId = value;
				ObjIdHasVal = true;
			}
		}
		public bool ObjIdSpecified
		{
			get
			{
				return ObjIdHasVal;
			}
		}
		private bool CombatValueHasVal;
		public long _CombatValue;
		[ProtoMember( 9, IsRequired = true )]
		public long CombatValue
		{
			get
			{
				return _CombatValue;
			}
			set
			{
				_CombatValue = value;
				CombatValueHasVal = true;
			}
		}
		public bool CombatValueSpecified
		{
			get
			{
				return CombatValueHasVal;
			}
		}
		/// <summary>
		/// ReamlLevel is used as spelled. Its Specified companion must keep exactly the same prefix
		/// for protobuf-net to pair them.
		/// </summary>
		private bool ReamlLevelHasVal;
		public int _ReamlLevel;
		[ProtoMember( 10, IsRequired = true )]
		public int ReamlLevel
		{
			get
			{
				return _ReamlLevel;
			}
			set
			{
				_ReamlLevel = value;
				ReamlLevelHasVal = true;
			}
		}
		public bool ReamlLevelSpecified
		{
			get
			{
				return ReamlLevelHasVal;
			}
		}
		private bool GuildnameHasVal;
		public string _Guildname;
		[ProtoMember( 11, IsRequired = true )]
		public string Guildname
		{
			get
			{
				return _Guildname;
			}
			set
			{
				_Guildname = value;
				GuildnameHasVal = true;
			}
		}
		public bool GuildnameSpecified
		{
			get
			{
				if(this.Guildname == null)
				{
					return false;
				}
				return GuildnameHasVal;
			}
		}
		private bool SexHasVal;
		public int _Sex;
		[ProtoMember( 12, IsRequired = true )]
		public int Sex
		{
			get
			{
				return _Sex;
			}
			set
			{
				_Sex = value;
				SexHasVal = true;
			}
		}
		public bool SexSpecified
		{
			get
			{
				return SexHasVal;
			}
		}
	}
}
