/*
 * Carries one lucky packet as a protobuf-net contract with twenty numbered members. Fifteen are
 * flagged scalar or string members and five are repeated lists whose names start with Copy.
 * Flagged members follow the presence pattern used across these contracts, and string members also
 * need a non-null value to count as present. The lists start empty and have no presence flags.
 * Nothing in the class ties CopyCount to the list lengths or the lists to each other.
 */
namespace Garrevex
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	
	
	[global::MessageAttribute(1854)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class WELTATROGuildLuckyPacket
	{
		
		public WELTATROGuildLuckyPacket()
		{
		}
		
		private bool TypeHasVal;
		public  int _Type;
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this._Type = value;
				// Any write marks Type present, even 0, so an explicit zero and an unset value
				// differ only in TypeSpecified.
				TypeHasVal = true;
			}
		}
		
		public bool TypeSpecified
		{
			get
			{
				var pattern = Type;
				return this.TypeHasVal;
			}
		}
		
		private bool TimeHasVal;
		public  long _Time;
		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public long Time
		{
			get
			{
				return this._Time;
			}
			set
			{
				this._Time = value;
				TimeHasVal = true;
			}
		}
		
		public bool TimeSpecified
		{
			get
			{
				var pattern = Time;
				return this.TimeHasVal;
			}
		}
		
		private bool StateHasVal;
		public  int _State;
		[ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int State
		{
			get
			{
				return this._State;
			}
			set
			{
				this._State = value;
				StateHasVal = true;
			}
		}
		
		public bool StateSpecified
		{
			get
			{
				var pattern = State;
				return this.StateHasVal;
			}
		}
		
		private bool DescHasVal;
		public  string _Desc;
		[ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public string Desc
		{
			get
			{
				return this._Desc;
			}
			set
			{
				this._Desc = value;
				DescHasVal = true;
			}
		}
		
		public bool DescSpecified
		{
			get
			{
				// Desc = null raises the flag but reports unspecified, while an empty string
				// counts as present. Content and Announcement below behave the same way.
				return this.Desc != null && this.DescHasVal;
			}
		}
		
		private bool ContentHasVal;
		public  string _Content;
		[ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public string Content
		{
			get
			{
				return this._Content;
			}
			set
			{
				this._Content = value;
				ContentHasVal = true;
			}
		}
		
		public bool ContentSpecified
		{
			get
			{
				return this.Content != null && this.ContentHasVal;
			}
		}
		
		private bool AnnouncementHasVal;
		public  string _Announcement;
		[ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public string Announcement
		{
			get
			{
				return this._Announcement;
			}
			set
			{
				this._Announcement = value;
				AnnouncementHasVal = true;
			}
		}
		
		public bool AnnouncementSpecified
		{
			get
			{
				return this.Announcement != null && this.AnnouncementHasVal;
			}
		}
		
		private bool MoneyTypeHasVal;
		public  int _MoneyType;
		[ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
		public int MoneyType
		{
			get
			{
				return this._MoneyType;
			}
			set
			{
				this._MoneyType = value;
				MoneyTypeHasVal = true;
			}
		}
		
		public bool MoneyTypeSpecified
		{
			get
			{
				var pattern = MoneyType;
				return this.MoneyTypeHasVal;
			}
		}
		
		private bool MoneyNumHasVal;
		public  int _MoneyNum;
		[ProtoBuf.ProtoMemberAttribute(8, IsRequired = true)]
		public int MoneyNum
		{
			get
			{
				return this._MoneyNum;
			}
			set
			{
				this._MoneyNum = value;
				MoneyNumHasVal = true;
			}
		}
		
		public bool MoneyNumSpecified
		{
			get
			{
				var pattern = MoneyNum;
				return this.MoneyNumHasVal;
			}
		}
		
		private bool CopyCountHasVal;
		public  int _CopyCount;
		[ProtoBuf.ProtoMemberAttribute(9, IsRequired = true)]
		public int CopyCount
		{
			get
			{
				return this._CopyCount;
			}
			set
			{
				this._CopyCount = value;
				// CopyCount is a plain int with its own flag. Setting it does not resize or check
				// any Copy list, and adding to a list does not change it.
				CopyCountHasVal = true;
			}
		}
		
		public bool CopyCountSpecified
		{
			get
			{
				var pattern = CopyCount;
				return this.CopyCountHasVal;
			}
		}
		
		/// <summary>
		/// Repeated field 10, created empty at construction. No count check links it to CopyCount,
		/// CopyReceiverGuid or the other Copy lists, so any pairing by position is up to the code
		/// that fills them.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(10)]
		public  System.Collections.Generic.List<int> CopyMoneyNum = new System.Collections.Generic.List<int>();
		
		[ProtoBuf.ProtoMemberAttribute(11)]
		public  System.Collections.Generic.List<long> CopyReceiverGuid = new System.Collections.Generic.List<long>();
		
		/// <summary>
		/// Holds strings for field 12. Unlike the flagged string members, the class has no presence
		/// check for the list or its elements.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(12)]
		public  System.Collections.Generic.List<string> CopyReceiverName = new System.Collections.Generic.List<string>();
		
		[ProtoBuf.ProtoMemberAttribute(13)]
		public  System.Collections.Generic.List<int> CopyReceiverMenPai = new System.Collections.Generic.List<int>();
		
		private bool SenderGuidHasVal;
		public  long _SenderGuid;
		[ProtoBuf.ProtoMemberAttribute(14, IsRequired = true)]
		public long SenderGuid
		{
			get
			{
				return this._SenderGuid;
			}
			set
			{
				this._SenderGuid = value;
				SenderGuidHasVal = true;
			}
		}
		
		public bool SenderGuidSpecified
		{
			get
			{
				var pattern = SenderGuid;
				return this.SenderGuidHasVal;
			}
		}
		
		private bool SenderNameHasVal;
		public  string _SenderName;
		[ProtoBuf.ProtoMemberAttribute(15, IsRequired = true)]
		public string SenderName
		{
			get
			{
				return this._SenderName;
			}
			set
			{
				this._SenderName = value;
				SenderNameHasVal = true;
			}
		}
		
		public bool SenderNameSpecified
		{
			get
			{
				return this.SenderName != null && this.SenderNameHasVal;
			}
		}
		
		private bool SenderMemPaiHasVal;
		public  int _SenderMemPai;
		[ProtoBuf.ProtoMemberAttribute(16, IsRequired = true)]
		public int SenderMemPai
		{
			get
			{
				return this._SenderMemPai;
			}
			set
			{
				this._SenderMemPai = value;
				SenderMemPaiHasVal = true;
			}
		}
		
		public bool SenderMemPaiSpecified
		{
			get
			{
				var pattern = SenderMemPai;
				return this.SenderMemPaiHasVal;
			}
		}
		
		/// <summary>
		/// Inside this class the simple name Guid finds this long member before System.Guid from
		/// the using directive, so code here must write System.Guid in full to reach the struct.
		/// </summary>
		private bool GuidHasVal;
		public  long _Guid;
		[ProtoBuf.ProtoMemberAttribute(17, IsRequired = true)]
		public long Guid
		{
			get
			{
				return this._Guid;
			}
			set
			{
				this._Guid = value;
				GuidHasVal = true;
			}
		}
		
		public bool GuidSpecified
		{
			get
			{
				var pattern = Guid;
				return this.GuidHasVal;
			}
		}
		
		private bool RechargeHasVal;
		public  int _Recharge;
		/// <summary>
		/// Recharge is the only flagged member declared optional in this packet; every other
		/// flagged member is required.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(18, IsRequired = false)]
		public int Recharge
		{
			get
			{
				return this._Recharge;
			}
			set
			{
				this._Recharge = value;
				RechargeHasVal = true;
			}
		}
		
		public bool RechargeSpecified
		{
			get
			{
				var pattern = Recharge;
				return this.RechargeHasVal;
			}
		}
		
		/// <summary>
		/// Declared before Sex but numbered 20, while Sex is 19. Field numbers, not declaration
		/// order, name members, so moving these declarations keeps the contract as it is, while
		/// renumbering would break it.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(20)]
		public  System.Collections.Generic.List<int> CopyReceiverSex = new System.Collections.Generic.List<int>();
		
		private bool SexHasVal;
		public  int _Sex;
		[ProtoBuf.ProtoMemberAttribute(19, IsRequired = true)]
		public int Sex
		{
			get
			{
				return this._Sex;
			}
			set
			{
				this._Sex = value;
				SexHasVal = true;
			}
		}
		
		public bool SexSpecified
		{
			get
			{
				var pattern = Sex;
				return this.SexHasVal;
			}
		}
		
	}
}
