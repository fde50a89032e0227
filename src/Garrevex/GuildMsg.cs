/*
 * Holds one guild message as a protobuf-net contract with sixteen numbered members: fields 1 to 12
 * are marked required and 13 to 16 optional. Every member has the same shape. A private presence
 * flag, a public backing field and a property whose setter stores the value and raises the flag
 * work together with a matching Specified property, which protobuf-net checks to decide whether to
 * write the member. Field 6 nests the WELTATROGuildAlert contract defined next. Presence is
 * tracked only through the setters, and no call order is required.
 */
namespace Garrevex
{
	using ProtoBuf;
	
	
	[global::MessageAttribute(1859)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GuildMsg
	{
		
		/// <summary>
		/// Leaves every flag false and every field at its default, so a new instance reports all
		/// sixteen members unspecified until their setters run.
		/// </summary>
		public GuildMsg()
		{
		}
		
		/// <summary>
		/// Presence flag for GuildId. Only the property setter raises it and nothing in the class
		/// clears it, so once set it stays true even if the value later goes back to 0.
		/// </summary>
		private bool GuildIdHasVal;
		/// <summary>
		/// Public backing field. Writing it directly skips the flag, so GuildIdSpecified stays
		/// false and the value counts as absent even though it is stored.
		/// </summary>
		public  long _GuildId;
		/// <summary>
		/// Field number 1 names GuildId on the wire, and each member below is named by its own
		/// number. Changing a number breaks agreement with peers that use the current one, so new
		/// members need unused numbers, such as 17.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long GuildId
		{
			get
			{
				return this._GuildId;
			}
			// Any assignment counts as present, including the default. For example, GuildId = 0
			// makes GuildIdSpecified true even though the stored value equals what a new instance
			// holds.
			set
			{
				this._GuildId = value;
				GuildIdHasVal = true;
			}
		}
		
		/// <summary>
		/// For value-type members the result is the flag alone, since an int or long can never be
		/// null.
		/// </summary>
		public bool GuildIdSpecified
		{
			get
			{
				var pattern = GuildId;
				return this.GuildIdHasVal;
			}
		}
		
		private bool GuildNameHasVal;
		public  string _GuildName;
		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public string GuildName
		{
			get
			{
				return this._GuildName;
			}
			set
			{
				this._GuildName = value;
				GuildNameHasVal = true;
			}
		}
		
		/// <summary>
		/// Reference-type members need both checks. GuildName = null raises the flag, yet this
		/// still returns false, so a null name counts as absent. An empty string passes and counts
		/// as present.
		/// </summary>
		public bool GuildNameSpecified
		{
			get
			{
				return this.GuildName != null && this.GuildNameHasVal;
			}
		}
		
		private bool GuildPositionHasVal;
		public  int _GuildPosition;
		[ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public int GuildPosition
		{
			get
			{
				return this._GuildPosition;
			}
			set
			{
				this._GuildPosition = value;
				GuildPositionHasVal = true;
			}
		}
		
		public bool GuildPositionSpecified
		{
			get
			{
				var pattern = GuildPosition;
				return this.GuildPositionHasVal;
			}
		}
		
		private bool GuildSceneInstIdHasVal;
		public  int _GuildSceneInstId;
		[ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public int GuildSceneInstId
		{
			get
			{
				return this._GuildSceneInstId;
			}
			set
			{
				this._GuildSceneInstId = value;
				GuildSceneInstIdHasVal = true;
			}
		}
		
		public bool GuildSceneInstIdSpecified
		{
			get
			{
				var pattern = GuildSceneInstId;
				return this.GuildSceneInstIdHasVal;
			}
		}
		
		private bool ApplyedGuildIdHasVal;
		public  long _ApplyedGuildId;
		[ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public long ApplyedGuildId
		{
			get
			{
				return this._ApplyedGuildId;
			}
			set
			{
				this._ApplyedGuildId = value;
				ApplyedGuildIdHasVal = true;
			}
		}
		
		public bool ApplyedGuildIdSpecified
		{
			get
			{
				var pattern = ApplyedGuildId;
				return this.ApplyedGuildIdHasVal;
			}
		}
		
		private bool GuildAlertHasVal;
		/// <summary>
		/// The setter stores the reference it is given, so later changes to that WELTATROGuildAlert
		/// object are seen through this member without another assignment.
		/// </summary>
		public  WELTATROGuildAlert _GuildAlert;
		/// <summary>
		/// GuildAlert is a nested WELTATROGuildAlert; its Specified check needs both the flag and a
		/// non-null reference.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public WELTATROGuildAlert GuildAlert
		{
			get
			{
				return this._GuildAlert;
			}
			set
			{
				this._GuildAlert = value;
				GuildAlertHasVal = true;
			}
		}
		
		public bool GuildAlertSpecified
		{
			get
			{
				return this.GuildAlert != null && this.GuildAlertHasVal;
			}
		}
		
		private bool SenderGuidHasVal;
		public  long _SenderGuid;
		[ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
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
		[ProtoBuf.ProtoMemberAttribute(8, IsRequired = true)]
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
		
		private bool ReceiverGuidHasVal;
		public  long _ReceiverGuid;
		[ProtoBuf.ProtoMemberAttribute(9, IsRequired = true)]
		public long ReceiverGuid
		{
			get
			{
				return this._ReceiverGuid;
			}
			set
			{
				this._ReceiverGuid = value;
				ReceiverGuidHasVal = true;
			}
		}
		
		public bool ReceiverGuidSpecified
		{
			get
			{
				var pattern = ReceiverGuid;
				return this.ReceiverGuidHasVal;
			}
		}
		
		private bool SendTimeHasVal;
		public  long _SendTime;
		[ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
		public long SendTime
		{
			get
			{
				return this._SendTime;
			}
			set
			{
				this._SendTime = value;
				SendTimeHasVal = true;
			}
		}
		
		public bool SendTimeSpecified
		{
			get
			{
				var pattern = SendTime;
				return this.SendTimeHasVal;
			}
		}
		
		private bool EventTypeHasVal;
		public  int _EventType;
		[ProtoBuf.ProtoMemberAttribute(11, IsRequired = true)]
		public int EventType
		{
			get
			{
				return this._EventType;
			}
			set
			{
				this._EventType = value;
				EventTypeHasVal = true;
			}
		}
		
		public bool EventTypeSpecified
		{
			get
			{
				var pattern = EventType;
				return this.EventTypeHasVal;
			}
		}
		
		private bool DataTypeHasVal;
		public  int _DataType;
		[ProtoBuf.ProtoMemberAttribute(12, IsRequired = true)]
		public int DataType
		{
			get
			{
				return this._DataType;
			}
			set
			{
				this._DataType = value;
				DataTypeHasVal = true;
			}
		}
		
		public bool DataTypeSpecified
		{
			get
			{
				var pattern = DataType;
				return this.DataTypeHasVal;
			}
		}
		
		/// <summary>
		/// From GuildLevel on, members are declared with IsRequired = false, unlike fields 1 to 12.
		/// They still keep the same flag and Specified pattern.
		/// </summary>
		private bool GuildLevelHasVal;
		public  int _GuildLevel;
		[ProtoBuf.ProtoMemberAttribute(13, IsRequired = false)]
		public int GuildLevel
		{
			get
			{
				return this._GuildLevel;
			}
			set
			{
				this._GuildLevel = value;
				GuildLevelHasVal = true;
			}
		}
		
		public bool GuildLevelSpecified
		{
			get
			{
				var pattern = GuildLevel;
				return this.GuildLevelHasVal;
			}
		}
		
		private bool GuildFormationLevelHasVal;
		public  int _GuildFormationLevel;
		[ProtoBuf.ProtoMemberAttribute(14, IsRequired = false)]
		public int GuildFormationLevel
		{
			get
			{
				return this._GuildFormationLevel;
			}
			set
			{
				this._GuildFormationLevel = value;
				GuildFormationLevelHasVal = true;
			}
		}
		
		public bool GuildFormationLevelSpecified
		{
			get
			{
				var pattern = GuildFormationLevel;
				return this.GuildFormationLevelHasVal;
			}
		}
		
		private bool GuildDescHasVal;
		public  string _GuildDesc;
		[ProtoBuf.ProtoMemberAttribute(15, IsRequired = false)]
		public string GuildDesc
		{
			get
			{
				return this._GuildDesc;
			}
			set
			{
				this._GuildDesc = value;
				GuildDescHasVal = true;
			}
		}
		
		/// <summary>
		/// A message built without a description reports false here, because the flag is unset and
		/// the field is null.
		/// </summary>
		public bool GuildDescSpecified
		{
			get
			{
				return this.GuildDesc != null && this.GuildDescHasVal;
			}
		}
		
		private bool GuildCapitalHasVal;
		public  int _GuildCapital;
		[ProtoBuf.ProtoMemberAttribute(16, IsRequired = false)]
		public int GuildCapital
		{
			get
			{
				return this._GuildCapital;
			}
			set
			{
				this._GuildCapital = value;
				GuildCapitalHasVal = true;
			}
		}
		
		public bool GuildCapitalSpecified
		{
			get
			{
				var pattern = GuildCapital;
				return this.GuildCapitalHasVal;
			}
		}
		
	}
}
