/*
 * Holds one protobuf-net message for card state: a phone string, seven boolean flags and four
 * lists, of which TicketBonus nests WELTATROBonusStatus entries. Each scalar pairs a public
 * backing field, a private HasVal flag and a read-only Specified property. Only the property
 * setter raises the flag, so assigning through the property marks the member as present, while
 * writing the underscore field directly does not. No code clears a flag once it is raised. The
 * lists start empty, so a new instance has no null list unless a caller replaces one.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Garrevex
{
	[global::MessageAttribute((ushort)2159)]
	[ProtoContract()]
	public class WELTATROBlackCardData
	{
	private bool PhoneHasVal = false;
		public string _Phone;
		[ProtoMember(1, IsRequired = true)]
		public string Phone
		{
			get { return _Phone; }
			set { PhoneHasVal = true; _Phone = value; }
		}
	
		public bool PhoneSpecified
		{
			// Both conditions must hold, so Phone = null through the setter raises PhoneHasVal yet
			// still reports false.
			get { object v = this.Phone; return Phone != null && PhoneHasVal;}
		}
	private bool RechargeHasVal = false;
		public bool _Recharge;
		[ProtoMember(2, IsRequired = true)]
		public bool Recharge
		{
			get { return _Recharge; }
			// Assigning false still raises the flag, so RechargeSpecified reads true even though
			// the value equals the default.
			set { RechargeHasVal = true; _Recharge = value; }
		}
	
		public bool RechargeSpecified
		{
			get { object v = this.Recharge; return RechargeHasVal;}
		}
	private bool VipCardHasVal = false;
		public bool _VipCard;
		[ProtoMember(3, IsRequired = true)]
		public bool VipCard
		{
			get { return _VipCard; }
			set { VipCardHasVal = true; _VipCard = value; }
		}
	
		public bool VipCardSpecified
		{
			get { object v = this.VipCard; return VipCardHasVal;}
		}
	
		[ProtoMember(4)]
		public List<WELTATROBonusStatus> TicketBonus = new List<WELTATROBonusStatus>();
		[ProtoMember(5)]
		public List<int> FreeBonus = new List<int>();
		[ProtoMember(6)]
		public List<int> PayBonus = new List<int>();
		[ProtoMember(7)]
		public List<int> LoginDays = new List<int>();
	private bool TicketEndHasVal = false;
		public bool _TicketEnd;
		[ProtoMember(8, IsRequired = true)]
		public bool TicketEnd
		{
			get { return _TicketEnd; }
			set { TicketEndHasVal = true; _TicketEnd = value; }
		}
	
		public bool TicketEndSpecified
		{
			get { object v = this.TicketEnd; return TicketEndHasVal;}
		}
	private bool BonusEndHasVal = false;
		public bool _BonusEnd;
		[ProtoMember(9, IsRequired = true)]
		public bool BonusEnd
		{
			get { return _BonusEnd; }
			set { BonusEndHasVal = true; _BonusEnd = value; }
		}
	
		public bool BonusEndSpecified
		{
			get { object v = this.BonusEnd; return BonusEndHasVal;}
		}
	private bool FreeSpecialHasVal = false;
		public bool _FreeSpecial;
		[ProtoMember(10, IsRequired = true)]
		public bool FreeSpecial
		{
			get { return _FreeSpecial; }
			set { FreeSpecialHasVal = true; _FreeSpecial = value; }
		}
	
		public bool FreeSpecialSpecified
		{
			get { object v = this.FreeSpecial; return FreeSpecialHasVal;}
		}
	private bool PaySpecialHasVal = false;
		public bool _PaySpecial;
		[ProtoMember(11, IsRequired = true)]
		public bool PaySpecial
		{
			get { return _PaySpecial; }
			set { PaySpecialHasVal = true; _PaySpecial = value; }
		}
	
		public bool PaySpecialSpecified
		{
			get { object v = this.PaySpecial; return PaySpecialHasVal;}
		}
	}
}
