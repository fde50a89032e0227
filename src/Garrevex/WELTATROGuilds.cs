/*
 * Declares protobuf-net contracts numbered 1848 to 1850 that use the same assigned-flag pattern
 * for every scalar member. WELTATROGuilds is a container holding two serial numbers, a list of
 * WELTATROGuildData, a single WELTATROGuildBattle object and a list of GuildOfflineTemItems.
 * GuildOfflineRecord holds one guild's id, name, position, scene instance, level values and a
 * WELTATROGuildAlert object. GuildOfflineTemItems pairs a player id with a list of item ids.
 */
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
namespace Garrevex
{
	[MessageAttribute((ushort)1848)]
	[ProtoContract]
	public class WELTATROGuilds
	{
		/// <summary>
		/// Only the GuildSerial setter raises this flag. Writing the public _GuildSerial field
		/// leaves GuildSerialSpecified false.
		/// </summary>
		private bool GuildSerialHasVal = false;
		public int _GuildSerial = default(int);
		[ProtoMember(1, IsRequired = true)]
		public int GuildSerial
		{
			get{ return _GuildSerial; }
			set
			{
				_GuildSerial = value;
				GuildSerialHasVal = true;
			}
		}
		public bool GuildSerialSpecified
		{
			get{ bool guildSerialNotNull = GuildSerial != null; return GuildSerialHasVal && guildSerialNotNull; }
		}
		/// <summary>
		/// Repeated tag 2, created empty so callers can add entries without first creating the
		/// list.
		/// </summary>
		[ProtoMember(2)]
		public List<WELTATROGuildData> GuildList = new List<WELTATROGuildData>();
		private bool GuildBattleHasVal = false;
		/// <summary>
		/// GuildBattle is a reference type, so GuildBattleSpecified needs both a setter call and a
		/// non-null object. Assigning null keeps the flag true but reports unspecified. Writing
		/// _GuildBattle directly reports unspecified even when the object is non-null.
		/// </summary>
		public WELTATROGuildBattle _GuildBattle = default(WELTATROGuildBattle);
		[ProtoMember(3, IsRequired = true)]
		public WELTATROGuildBattle GuildBattle
		{
			get{ return _GuildBattle; }
			set
			{
				_GuildBattle = value;
				GuildBattleHasVal = true;
			}
		}
		public bool GuildBattleSpecified
		{
			get{ bool guildBattleNotNull = GuildBattle != null; return GuildBattleHasVal && guildBattleNotNull; }
		}
		/// <summary>
		/// Repeated tag 4. Each element pairs one player id with that player's item id list.
		/// </summary>
		[ProtoMember(4)]
		public List<GuildOfflineTemItems> OfflineTemItems = new List<GuildOfflineTemItems>();
		/// <summary>
		/// A second serial number with its own flag. It is not linked to GuildSerial anywhere in
		/// this class.
		/// </summary>
		private bool GuildLuckyPacketSerialHasVal = false;
		public int _GuildLuckyPacketSerial = default(int);
		[ProtoMember(5, IsRequired = true)]
		public int GuildLuckyPacketSerial
		{
			get{ return _GuildLuckyPacketSerial; }
			set
			{
				_GuildLuckyPacketSerial = value;
				GuildLuckyPacketSerialHasVal = true;
			}
		}
		public bool GuildLuckyPacketSerialSpecified
		{
			get{ bool guildLuckyPacketSerialNotNull = GuildLuckyPacketSerial != null; return GuildLuckyPacketSerialHasVal && guildLuckyPacketSerialNotNull; }
		}
	}

	[MessageAttribute((ushort)1849)]
	[ProtoContract]
	public class GuildOfflineRecord
	{
		/// <summary>
		/// Required long with tag 1. Because a long cannot be null, GuildIdSpecified equals
		/// GuildIdHasVal.
		/// </summary>
		private bool GuildIdHasVal = false;
		public long _GuildId = default(long);
		[ProtoMember(1, IsRequired = true)]
		public long GuildId
		{
			get{ return _GuildId; }
			set
			{
				_GuildId = value;
				GuildIdHasVal = true;
			}
		}
		public bool GuildIdSpecified
		{
			get{ bool guildIdNotNull = GuildId != null; return GuildIdHasVal && guildIdNotNull; }
		}
		/// <summary>
		/// String member. It reports unspecified while null, even after the GuildName setter has
		/// run.
		/// </summary>
		private bool GuildNameHasVal = false;
		public string _GuildName = default(string);
		[ProtoMember(2, IsRequired = true)]
		public string GuildName
		{
			get{ return _GuildName; }
			set
			{
				_GuildName = value;
				GuildNameHasVal = true;
			}
		}
		public bool GuildNameSpecified
		{
			get{ bool guildNameNotNull = GuildName != null; return GuildNameHasVal && guildNameNotNull; }
		}
		private bool GuildPositionHasVal = false;
		public int _GuildPosition = default(int);
		[ProtoMember(3, IsRequired = true)]
		public int GuildPosition
		{
			get{ return _GuildPosition; }
			set
			{
				_GuildPosition = value;
				GuildPositionHasVal = true;
			}
		}
		public bool GuildPositionSpecified
		{
			get{ bool guildPositionNotNull = GuildPosition != null; return GuildPositionHasVal && guildPositionNotNull; }
		}
		private bool GuildSceneInstIdHasVal = false;
		public int _GuildSceneInstId = default(int);
		[ProtoMember(4, IsRequired = true)]
		public int GuildSceneInstId
		{
			get{ return _GuildSceneInstId; }
			set
			{
				_GuildSceneInstId = value;
				GuildSceneInstIdHasVal = true;
			}
		}
		public bool GuildSceneInstIdSpecified
		{
			get{ bool guildSceneInstIdNotNull = GuildSceneInstId != null; return GuildSceneInstIdHasVal && guildSceneInstIdNotNull; }
		}
		/// <summary>
		/// Nested object at tag 5. As with GuildBattle, being specified requires assignment through
		/// GuildAlert and a non-null value.
		/// </summary>
		private bool GuildAlertHasVal = false;
		public WELTATROGuildAlert _GuildAlert = default(WELTATROGuildAlert);
		[ProtoMember(5, IsRequired = true)]
		public WELTATROGuildAlert GuildAlert
		{
			get{ return _GuildAlert; }
			set
			{
				_GuildAlert = value;
				GuildAlertHasVal = true;
			}
		}
		public bool GuildAlertSpecified
		{
			get{ bool guildAlertNotNull = GuildAlert != null; return GuildAlertHasVal && guildAlertNotNull; }
		}
		/// <summary>
		/// GuildLevel and GuildFormationLevel are separate required ints. Neither setter checks the
		/// other member.
		/// </summary>
		private bool GuildLevelHasVal = false;
		public int _GuildLevel = default(int);
		[ProtoMember(6, IsRequired = true)]
		public int GuildLevel
		{
			get{ return _GuildLevel; }
			set
			{
				_GuildLevel = value;
				GuildLevelHasVal = true;
			}
		}
		public bool GuildLevelSpecified
		{
			get{ bool guildLevelNotNull = GuildLevel != null; return GuildLevelHasVal && guildLevelNotNull; }
		}
		private bool GuildFormationLevelHasVal = false;
		public int _GuildFormationLevel = default(int);
		[ProtoMember(7, IsRequired = true)]
		public int GuildFormationLevel
		{
			get{ return _GuildFormationLevel; }
			set
			{
				_GuildFormationLevel = value;
				GuildFormationLevelHasVal = true;
			}
		}
		public bool GuildFormationLevelSpecified
		{
			get{ bool guildFormationLevelNotNull = GuildFormationLevel != null; return GuildFormationLevelHasVal && guildFormationLevelNotNull; }
		}
	}

	[MessageAttribute((ushort)1850)]
	[ProtoContract]
	public class GuildOfflineTemItems
	{
		/// <summary>
		/// Required long with tag 1 identifying the player the item list belongs to.
		/// </summary>
		private bool PlayerIdHasVal = false;
		public long _PlayerId = default(long);
		[ProtoMember(1, IsRequired = true)]
		public long PlayerId
		{
			get{ return _PlayerId; }
			set
			{
				_PlayerId = value;
				PlayerIdHasVal = true;
			}
		}
		public bool PlayerIdSpecified
		{
			get{ bool playerIdNotNull = PlayerId != null; return PlayerIdHasVal && playerIdNotNull; }
		}
		/// <summary>
		/// Repeated int at tag 2, created empty. It can hold any number of ids, including
		/// duplicates, since nothing here filters them.
		/// </summary>
		[ProtoMember(2)]
		public List<int> ItemId = new List<int>();
	}

}
