/*
 * Carries one guild announcement as a protobuf-net contract. Its members are an int event type,
 * two member names, a long time, a reason, and at field 6 an optional content string. Each member
 * pairs a private flag, raised by its setter, with a Specified property. The four string members
 * also need a non-null value to count as present.
 */
namespace Garrevex
{
	using ProtoBuf;
	
	
	[global::MessageAttribute(1858)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class WELTATROGuildAnnouncement
	{
		
		public WELTATROGuildAnnouncement()
		{
		}
		
		private bool EventTypeHasVal;
		/// <summary>
		/// Public backing field. Assigning it directly leaves EventTypeSpecified false, because
		/// only the setter raises the flag.
		/// </summary>
		public  int _EventType;
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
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
		
		private bool MemberNameOneHasVal;
		public  string _MemberNameOne;
		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public string MemberNameOne
		{
			get
			{
				return this._MemberNameOne;
			}
			set
			{
				this._MemberNameOne = value;
				MemberNameOneHasVal = true;
			}
		}
		
		/// <summary>
		/// Only null is rejected here. MemberNameOne = "" reports specified, while MemberNameOne =
		/// null raises the flag but reports unspecified.
		/// </summary>
		public bool MemberNameOneSpecified
		{
			get
			{
				return this.MemberNameOne != null && this.MemberNameOneHasVal;
			}
		}
		
		private bool MemberNameTwoHasVal;
		public  string _MemberNameTwo;
		[ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public string MemberNameTwo
		{
			get
			{
				return this._MemberNameTwo;
			}
			set
			{
				this._MemberNameTwo = value;
				MemberNameTwoHasVal = true;
			}
		}
		
		public bool MemberNameTwoSpecified
		{
			get
			{
				return this.MemberNameTwo != null && this.MemberNameTwoHasVal;
			}
		}
		
		private bool TimeHasVal;
		/// <summary>
		/// Time is a long with no null state, so TimeSpecified is just its flag. A fresh
		/// announcement reads 0 and reports false.
		/// </summary>
		public  long _Time;
		[ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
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
		
		private bool ReasonHasVal;
		public  string _Reason;
		[ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public string Reason
		{
			get
			{
				return this._Reason;
			}
			set
			{
				this._Reason = value;
				ReasonHasVal = true;
			}
		}
		
		public bool ReasonSpecified
		{
			get
			{
				return this.Reason != null && this.ReasonHasVal;
			}
		}
		
		private bool ContentHasVal;
		public  string _Content;
		/// <summary>
		/// Content is the only member declared optional here; fields 1 to 5 are required.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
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
		
	}
}
