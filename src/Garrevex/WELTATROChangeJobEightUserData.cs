/*
 * Groups a mission list, an integer id list and a 64-bit combat power value into one message.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Garrevex
{
	[global::MessageAttribute((ushort)2147)]
	[ProtoContract()]
	public class WELTATROChangeJobEightUserData
	{
		/// <summary>
		/// Tag 2 is declared ahead of tag 1; members are matched by tag number, so declaration
		/// order does not affect the encoded message.
		/// </summary>
		[ProtoMember(2)]
		public List<WELTATROChangeJobEightMissionData> ChangeJobMissionList = new List<WELTATROChangeJobEightMissionData>();
		[ProtoMember(1)]
		public List<int> ComprehendDataIdList = new List<int>();
	private bool PlayerCombatPowerHasVal = false;
		public long _PlayerCombatPower;
		[ProtoMember(3, IsRequired = true)]
		public long PlayerCombatPower
		{
			get { return _PlayerCombatPower; }
			set { PlayerCombatPowerHasVal = true; _PlayerCombatPower = value; }
		}
	
		public bool PlayerCombatPowerSpecified
		{
			get { object v = this.PlayerCombatPower; return PlayerCombatPowerHasVal;}
		}
	}
}
