/*
 * Describes one guild applicant as a protobuf-net contract. Its members are a long character id, a
 * name, several int levels and attributes, an optional long ApplyTime and optional int
 * HeadPeiShiId, then sex and VIP level. Each setter stores the value and raises a private flag,
 * and the member's Specified property reports that flag; CharName also needs a non-null value.
 * Fields 8 and 9 are the only optional members, and the other nine are required.
 */
namespace Garrevex
{
	using ProtoBuf;
	
	
	[global::MessageAttribute(1857)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class WELTATROGuildProposer
	{
		
		/// <summary>
		/// All flags start false, so a freshly built applicant reports every member unspecified and
		/// every field holds its default.
		/// </summary>
		public WELTATROGuildProposer()
		{
		}
		
		private bool CharGuidHasVal;
		/// <summary>
		/// Public backing field. A direct write leaves CharGuidSpecified false, because only the
		/// setter raises the flag.
		/// </summary>
		public  long _CharGuid;
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long CharGuid
		{
			get
			{
				return this._CharGuid;
			}
			set
			{
				this._CharGuid = value;
				CharGuidHasVal = true;
			}
		}
		
		public bool CharGuidSpecified
		{
			get
			{
				var pattern = CharGuid;
				return this.CharGuidHasVal;
			}
		}
		
		private bool CharNameHasVal;
		public  string _CharName;
		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public string CharName
		{
			get
			{
				return this._CharName;
			}
			set
			{
				this._CharName = value;
				CharNameHasVal = true;
			}
		}
		
		public bool CharNameSpecified
		{
			get
			{
				// CharName = null sets the flag yet reports unspecified, while an empty string
				// reports specified.
				return this.CharName != null && this.CharNameHasVal;
			}
		}
		
		private bool CharLevelHasVal;
		public  int _CharLevel;
		[ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int CharLevel
		{
			get
			{
				return this._CharLevel;
			}
			set
			{
				this._CharLevel = value;
				CharLevelHasVal = true;
			}
		}
		
		public bool CharLevelSpecified
		{
			get
			{
				var pattern = CharLevel;
				return this.CharLevelHasVal;
			}
		}
		
		private bool MenPaiHasVal;
		public  int _MenPai;
		[ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int MenPai
		{
			get
			{
				return this._MenPai;
			}
			set
			{
				this._MenPai = value;
				MenPaiHasVal = true;
			}
		}
		
		public bool MenPaiSpecified
		{
			get
			{
				var pattern = MenPai;
				return this.MenPaiHasVal;
			}
		}
		
		private bool RealmBigLevelHasVal;
		/// <summary>
		/// Stored apart from RealmSmallLevel at field 6. No code here combines the two levels or
		/// checks their range, so any value, including a negative one, is kept.
		/// </summary>
		public  int _RealmBigLevel;
		[ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public int RealmBigLevel
		{
			get
			{
				return this._RealmBigLevel;
			}
			set
			{
				this._RealmBigLevel = value;
				RealmBigLevelHasVal = true;
			}
		}
		
		public bool RealmBigLevelSpecified
		{
			get
			{
				var pattern = RealmBigLevel;
				return this.RealmBigLevelHasVal;
			}
		}
		
		private bool RealmSmallLevelHasVal;
		public  int _RealmSmallLevel;
		[ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public int RealmSmallLevel
		{
			get
			{
				return this._RealmSmallLevel;
			}
			set
			{
				this._RealmSmallLevel = value;
				RealmSmallLevelHasVal = true;
			}
		}
		
		public bool RealmSmallLevelSpecified
		{
			get
			{
				var pattern = RealmSmallLevel;
				return this.RealmSmallLevelHasVal;
			}
		}
		
		private bool ChangeJobLevelHasVal;
		public  int _ChangeJobLevel;
		[ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
		public int ChangeJobLevel
		{
			get
			{
				return this._ChangeJobLevel;
			}
			set
			{
				this._ChangeJobLevel = value;
				ChangeJobLevelHasVal = true;
			}
		}
		
		public bool ChangeJobLevelSpecified
		{
			get
			{
				var pattern = ChangeJobLevel;
				return this.ChangeJobLevelHasVal;
			}
		}
		
		private bool ApplyTimeHasVal;
		public  long _ApplyTime;
		/// <summary>
		/// ApplyTime is optional. When never set it reads 0 and ApplyTimeSpecified returns false,
		/// so a reader can tell a missing time from an explicit 0.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(8, IsRequired = false)]
		public long ApplyTime
		{
			get
			{
				return this._ApplyTime;
			}
			set
			{
				this._ApplyTime = value;
				ApplyTimeHasVal = true;
			}
		}
		
		public bool ApplyTimeSpecified
		{
			get
			{
				var pattern = ApplyTime;
				return this.ApplyTimeHasVal;
			}
		}
		
		private bool HeadPeiShiIdHasVal;
		public  int _HeadPeiShiId;
		/// <summary>
		/// HeadPeiShiId is optional as well. It follows the same rule: unset means 0 with its
		/// Specified property false.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(9, IsRequired = false)]
		public int HeadPeiShiId
		{
			get
			{
				return this._HeadPeiShiId;
			}
			set
			{
				this._HeadPeiShiId = value;
				HeadPeiShiIdHasVal = true;
			}
		}
		
		public bool HeadPeiShiIdSpecified
		{
			get
			{
				var pattern = HeadPeiShiId;
				return this.HeadPeiShiIdHasVal;
			}
		}
		
		private bool SexHasVal;
		public  int _Sex;
		/// <summary>
		/// Sex carries field number 10 here, while WELTATROGuildLuckyPacket uses 19; numbers are scoped
		/// per message and must not be unified.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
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
		
		private bool VipLevelHasVal;
		public  int _VipLevel;
		/// <summary>
		/// Field 11 is the highest number in this message. A new member needs an unused number,
		/// such as 12, and must not reuse an existing one.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(11, IsRequired = true)]
		public int VipLevel
		{
			get
			{
				return this._VipLevel;
			}
			set
			{
				this._VipLevel = value;
				VipLevelHasVal = true;
			}
		}
		
		public bool VipLevelSpecified
		{
			get
			{
				var pattern = VipLevel;
				return this.VipLevelHasVal;
			}
		}
		
	}
}
