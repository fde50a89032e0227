/*
 * Bundles one activity id with three lists and two counters. MissionBonus and TreasureBonus hold
 * WELTATROBonusStatus entries, ShopBonus holds WELTATROShopStatus entries, and TreasureTimes and
 * WorldLevel are the counters. The integer members carry presence flags raised by their setters;
 * the lists start empty and have no such flag.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Garrevex
{
	/// <summary>
	/// Message id 2157. MissionBonus and TreasureBonus share the WELTATROBonusStatus type but are
	/// distinct tags.
	/// </summary>
	[global::MessageAttribute((ushort)2157)]
	[ProtoContract()]
	public class WELTATROTreasureHuntData
	{
	private bool ActivityIdHasVal = false;
		public int _ActivityId;
		[ProtoMember(1, IsRequired = true)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { ActivityIdHasVal = true; _ActivityId = value; }
		}
	
		public bool ActivityIdSpecified
		{
			get { object v = this.ActivityId; return ActivityIdHasVal;}
		}
	
		[ProtoMember(2)]
		public List<WELTATROBonusStatus> MissionBonus = new List<WELTATROBonusStatus>();
		/// <summary>
		/// ShopBonus sits at tag 3 between the two bonus lists, so an entry decoded from tag 2
		/// lands in MissionBonus and one from tag 4 lands in TreasureBonus.
		/// </summary>
		[ProtoMember(3)]
		public List<WELTATROShopStatus> ShopBonus = new List<WELTATROShopStatus>();
		[ProtoMember(4)]
		public List<WELTATROBonusStatus> TreasureBonus = new List<WELTATROBonusStatus>();
	private bool TreasureTimesHasVal = false;
		public int _TreasureTimes;
		[ProtoMember(5, IsRequired = true)]
		public int TreasureTimes
		{
			get { return _TreasureTimes; }
			set { TreasureTimesHasVal = true; _TreasureTimes = value; }
		}
	
		public bool TreasureTimesSpecified
		{
			get { object v = this.TreasureTimes; return TreasureTimesHasVal;}
		}
	private bool WorldLevelHasVal = false;
		public int _WorldLevel;
		[ProtoMember(6, IsRequired = true)]
		public int WorldLevel
		{
			get { return _WorldLevel; }
			set { WorldLevelHasVal = true; _WorldLevel = value; }
		}
	
		public bool WorldLevelSpecified
		{
			get { object v = this.WorldLevel; return WorldLevelHasVal;}
		}
	}
}
