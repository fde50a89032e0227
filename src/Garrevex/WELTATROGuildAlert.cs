/*
 * Holds a set of guild alert switches as the protobuf-net contract nested in GuildMsg field 6.
 * Three bool members use the same flag-and-Specified pattern as GuildMsg, and a repeated int list
 * sits at field 3.
 */
namespace Garrevex
{
	using System.Collections.Generic;
	using ProtoBuf;
	
	
	[global::MessageAttribute(1860)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class WELTATROGuildAlert
	{
		
		public WELTATROGuildAlert()
		{
		}
		
		private bool MemberAlertHasVal;
		public  bool _MemberAlert;
		[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public bool MemberAlert
		{
			get
			{
				return this._MemberAlert;
			}
			set
			{
				this._MemberAlert = value;
				// Assigning false still marks the member present, so MemberAlertSpecified tells an
				// explicit false apart from a value never set.
				MemberAlertHasVal = true;
			}
		}
		
		public bool MemberAlertSpecified
		{
			get
			{
				var pattern = MemberAlert;
				return this.MemberAlertHasVal;
			}
		}
		
		private bool GroupAlertHasVal;
		public  bool _GroupAlert;
		[ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public bool GroupAlert
		{
			get
			{
				return this._GroupAlert;
			}
			set
			{
				this._GroupAlert = value;
				GroupAlertHasVal = true;
			}
		}
		
		public bool GroupAlertSpecified
		{
			get
			{
				var pattern = GroupAlert;
				return this.GroupAlertHasVal;
			}
		}
		
		/// <summary>
		/// Created empty at construction so callers can add to it at once. It has no flag or
		/// Specified property, and an empty list writes no bytes.
		/// </summary>
		[ProtoBuf.ProtoMemberAttribute(3)]
		public  System.Collections.Generic.List<int> GroupList = new System.Collections.Generic.List<int>();
		
		private bool WelfareAlertHasVal;
		public  bool _WelfareAlert;
		[ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
		public bool WelfareAlert
		{
			get
			{
				return this._WelfareAlert;
			}
			set
			{
				this._WelfareAlert = value;
				WelfareAlertHasVal = true;
			}
		}
		
		public bool WelfareAlertSpecified
		{
			get
			{
				var pattern = WelfareAlert;
				return this.WelfareAlertHasVal;
			}
		}
		
	}
}
