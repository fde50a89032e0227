/*
 * Protobuf-net contracts for push settings. NoPushTimeUnit holds an enable flag with start and end
 * times kept as strings; WELTATROPushSettingUnit pairs one with a list of push tags, and
 * NoPushTimeChar pairs one with a character guid. SMDJPushData bundles five lists: GuidJPushPair
 * entries, two IntPushPair lists, FriendPushPair entries and NoPushTimeChar entries. Presence
 * follows the setter-flag pattern, and the string and object members also need a non-null value to
 * count as specified.
 */
using System;
namespace Garrevex
{
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)1907)]
	public class WELTATROPushSettingUnit
	{
		public WELTATROPushSettingUnit() {}
		
		/// <summary>
		/// Repeated string at tag 1; entries are not checked for null or duplicates here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public global::System.Collections.Generic.List<string> PushTags = new global::System.Collections.Generic.List<string>();
		
		
		private bool NoPushTimeHasVal;
		/// <summary>
		/// Public field: assigning it directly skips the setter, so NoPushTimeSpecified stays false
		/// even when a non-null unit is stored.
		/// </summary>
		public NoPushTimeUnit _NoPushTime;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public NoPushTimeUnit NoPushTime
		{
			get {return _NoPushTime;}
			set{ _NoPushTime = value; NoPushTimeHasVal = true; }
		}
		/// <summary>
		/// Needs both a setter call and a non-null unit: NoPushTime = null assigned through the
		/// property raises the flag but still reports false.
		/// </summary>
		public bool NoPushTimeSpecified{get{return this.NoPushTime != null && NoPushTimeHasVal;}}
		
	}
	
	[global::ProtoBuf.ProtoContractAttribute()]
	[global::Message((ushort)1908)]
	public class NoPushTimeUnit
	{
		public NoPushTimeUnit() {}
		
		private bool IsNoPushEnabledHasVal;
		public bool _IsNoPushEnabled;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public bool IsNoPushEnabled
		{
			get {return _IsNoPushEnabled;}
			set{ _IsNoPushEnabled = value; IsNoPushEnabledHasVal = true; }
		}
		public bool IsNoPushEnabledSpecified{get{return this.IsNoPushEnabled != null && IsNoPushEnabledHasVal;}}
		
		private bool NoPushStartTimeHasVal;
		/// <summary>
		/// Start and end are stored as strings; nothing here parses them or checks that the start
		/// comes before the end.
		/// </summary>
		public string _NoPushStartTime;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public string NoPushStartTime
		{
			get {return _NoPushStartTime;}
			set{ _NoPushStartTime = value; NoPushStartTimeHasVal = true; }
		}
		/// <summary>
		/// A null string assigned through the setter reports false here, while an empty string
		/// reports true.
		/// </summary>
		public bool NoPushStartTimeSpecified{get{return this.NoPushStartTime != null && NoPushStartTimeHasVal;}}
		
		private bool NoPushEndTimeHasVal;
		public string _NoPushEndTime;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public string NoPushEndTime
		{
			get {return _NoPushEndTime;}
			set{ _NoPushEndTime = value; NoPushEndTimeHasVal = true; }
		}
		public bool NoPushEndTimeSpecified{get{return this.NoPushEndTime != null && NoPushEndTimeHasVal;}}
		
	}
	
	/// <summary>
	/// Links a character guid to its own NoPushTimeUnit; the unit is a reference, so one instance
	/// placed in two records shares any later edits.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	[global::Message((ushort)1909)]
	public class NoPushTimeChar
	{
		public NoPushTimeChar() {}
		
		private bool CharguidHasVal;
		public long _Charguid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long Charguid
		{
			get {return _Charguid;}
			set{ _Charguid = value; CharguidHasVal = true; }
		}
		public bool CharguidSpecified{get{return this.Charguid != null && CharguidHasVal;}}
		
		private bool NoPushTimeHasVal;
		public NoPushTimeUnit _NoPushTime;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public NoPushTimeUnit NoPushTime
		{
			get {return _NoPushTime;}
			set{ _NoPushTime = value; NoPushTimeHasVal = true; }
		}
		public bool NoPushTimeSpecified{get{return this.NoPushTime != null && NoPushTimeHasVal;}}
		
	}
	
	[global::ProtoBuf.ProtoContractAttribute()]
	[global::Message((ushort)1910)]
	public class GuidJPushPair
	{
		public GuidJPushPair() {}
		
		private bool CharguidHasVal;
		public long _Charguid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long Charguid
		{
			get {return _Charguid;}
			set{ _Charguid = value; CharguidHasVal = true; }
		}
		public bool CharguidSpecified{get{return this.Charguid != null && CharguidHasVal;}}
		
		private bool JPushIdHasVal;
		public string _JPushId;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public string JPushId
		{
			get {return _JPushId;}
			set{ _JPushId = value; JPushIdHasVal = true; }
		}
		public bool JPushIdSpecified{get{return this.JPushId != null && JPushIdHasVal;}}
		
	}
	
	/// <summary>
	/// Two long guids; nothing here checks that MyGuid and FriendGuid differ.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	[global::Message((ushort)1911)]
	public class FriendPushPair
	{
		public FriendPushPair() {}
		
		private bool MyGuidHasVal;
		public long _MyGuid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long MyGuid
		{
			get {return _MyGuid;}
			set{ _MyGuid = value; MyGuidHasVal = true; }
		}
		public bool MyGuidSpecified{get{return this.MyGuid != null && MyGuidHasVal;}}
		
		private bool FriendGuidHasVal;
		public long _FriendGuid;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public long FriendGuid
		{
			get {return _FriendGuid;}
			set{ _FriendGuid = value; FriendGuidHasVal = true; }
		}
		public bool FriendGuidSpecified{get{return this.FriendGuid != null && FriendGuidHasVal;}}
		
	}
	
	/// <summary>
	/// Same shape as FriendPushPair but with an int Index in place of a second guid; SMDJPushData
	/// uses it for both WorldBossNoPush and OtherNoPush.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	[global::Message((ushort)1912)]
	public class IntPushPair
	{
		public IntPushPair() {}
		
		private bool MyGuidHasVal;
		public long _MyGuid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long MyGuid
		{
			get {return _MyGuid;}
			set{ _MyGuid = value; MyGuidHasVal = true; }
		}
		public bool MyGuidSpecified{get{return this.MyGuid != null && MyGuidHasVal;}}
		
		private bool IndexHasVal;
		public int _Index;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int Index
		{
			get {return _Index;}
			set{ _Index = value; IndexHasVal = true; }
		}
		public bool IndexSpecified{get{return this.Index != null && IndexHasVal;}}
		
	}
	
	[global::ProtoBuf.ProtoContractAttribute()]
	[global::Message((ushort)1913)]
	public class SMDJPushData
	{
		public SMDJPushData() {}
		
		/// <summary>
		/// Five repeated members at tags 1 to 5, each starting as an empty list; WorldBossNoPush
		/// and OtherNoPush share an element type, so only their tag tells their entries apart on
		/// the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public global::System.Collections.Generic.List<GuidJPushPair> DataList = new global::System.Collections.Generic.List<GuidJPushPair>();
		
		
		[global::ProtoBuf.ProtoMember(2)]
		public global::System.Collections.Generic.List<IntPushPair> WorldBossNoPush = new global::System.Collections.Generic.List<IntPushPair>();
		
		
		[global::ProtoBuf.ProtoMember(3)]
		public global::System.Collections.Generic.List<IntPushPair> OtherNoPush = new global::System.Collections.Generic.List<IntPushPair>();
		
		
		[global::ProtoBuf.ProtoMember(4)]
		public global::System.Collections.Generic.List<FriendPushPair> FriendNoPush = new global::System.Collections.Generic.List<FriendPushPair>();
		
		
		[global::ProtoBuf.ProtoMember(5)]
		public global::System.Collections.Generic.List<NoPushTimeChar> NoPushChars = new global::System.Collections.Generic.List<NoPushTimeChar>();
		
	}
}
