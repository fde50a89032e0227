/*
 * Declares protobuf-net message contracts for activity matching, starting, joining, room status,
 * room and player removal, and end-of-activity results. Each class carries its own
 * MessageAttribute number, running from 1365 to 1376. Every field follows one pattern: a public
 * backing field, a property whose setter stores the value and raises a private HasVal flag, and a
 * read-only XSpecified property that reports that flag. That name pattern is one protobuf-net can
 * use for conditional serialization. For string and object fields, XSpecified also requires a
 * non-null value. The classes hold no logic and share no state: callers set properties before
 * serializing, or read them and their Specified partners after decoding.
 */
namespace Garrevex
{
	/// <summary>
	/// Eleven members, tags 1 to 11, all marked IsRequired. Together they hold an id, a level,
	/// server id, name, public and internal address, port, session, a WELTATROFullUserData object,
	/// an activity id and an extra match level.
	/// </summary>
	[global::MessageAttribute(1365)]
	[global::ProtoBuf.ProtoContractAttribute]
	public class GL_KuaFuActivityMatch
	{
		/// <summary>
		/// Starts false on every new instance, and only the Guid setter raises it. No member ever
		/// lowers it, so GuidSpecified stays true once any value has been assigned.
		/// </summary>
		private bool GuidHasVal = false;
		/// <summary>
		/// This field is public, so code that writes _Guid directly skips the setter and leaves
		/// GuidSpecified false even though the value changed. Assign through Guid if the field
		/// should count as set.
		/// </summary>
		public long _Guid = default(long);
		/// <summary>
		/// Tag 1 is the field number on the wire, and the decoding peer matches fields by it.
		/// Renumbering or reusing a tag here breaks compatibility with whatever reads these bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true)]
		public long Guid
		{
			get { return this._Guid; }
			// Any assignment marks the field, including the default value. Guid = 0 still makes
			// GuidSpecified true, so a zero can be told apart from a value that was never set.
			set { this._Guid = value; this.GuidHasVal = true; }
		}
		/// <summary>
		/// For value-type fields the answer depends only on whether the setter ran, never on the
		/// value held.
		/// </summary>
		public bool GuidSpecified { get { var __tmp = Guid; return this.GuidHasVal; } }
		
		private bool LevelHasVal = false;
		/// <summary>
		/// Starts at 0. Until Level is assigned, reading it gives 0 while LevelSpecified is false.
		/// </summary>
		public int _Level = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true)]
		public int Level
		{
			get { return this._Level; }
			set { this._Level = value; this.LevelHasVal = true; }
		}
		public bool LevelSpecified { get { var __tmp = Level; return this.LevelHasVal; } }
		
		private bool ServerIdHasVal = false;
		/// <summary>
		/// Starts null, unlike the numeric fields, which start at zero.
		/// </summary>
		public string _ServerId = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true)]
		public string ServerId
		{
			get { return this._ServerId; }
			set { this._ServerId = value; this.ServerIdHasVal = true; }
		}
		/// <summary>
		/// String fields need both a setter call and a non-null value. After ServerId = null the
		/// flag is raised, yet this still returns false.
		/// </summary>
		public bool ServerIdSpecified { get { return this.ServerId != null && this.ServerIdHasVal; } }
		
		private bool ServerNameHasVal = false;
		public string _ServerName = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=true)]
		public string ServerName
		{
			get { return this._ServerName; }
			set { this._ServerName = value; this.ServerNameHasVal = true; }
		}
		/// <summary>
		/// Same null rule as ServerIdSpecified: an empty string counts as specified, but null does
		/// not.
		/// </summary>
		public bool ServerNameSpecified { get { return this.ServerName != null && this.ServerNameHasVal; } }
		
		private bool ServerIpHasVal = false;
		public string _ServerIp = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=true)]
		public string ServerIp
		{
			get { return this._ServerIp; }
			set { this._ServerIp = value; this.ServerIpHasVal = true; }
		}
		/// <summary>
		/// The setter does not check the address format. Any non-null string, including an empty
		/// one, reports as specified.
		/// </summary>
		public bool ServerIpSpecified { get { return this.ServerIp != null && this.ServerIpHasVal; } }
		
		private bool InternalServerIpHasVal = false;
		public string _InternalServerIp = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=true)]
		public string InternalServerIp
		{
			get { return this._InternalServerIp; }
			set { this._InternalServerIp = value; this.InternalServerIpHasVal = true; }
		}
		/// <summary>
		/// Kept separate from ServerIp at tag 5, so each address has its own flag and null check.
		/// </summary>
		public bool InternalServerIpSpecified { get { return this.InternalServerIp != null && this.InternalServerIpHasVal; } }
		
		private bool PortHasVal = false;
		public int _Port = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired=true)]
		public int Port
		{
			get { return this._Port; }
			set { this._Port = value; this.PortHasVal = true; }
		}
		/// <summary>
		/// Port is a plain int with no range check. Values outside 0 to 65535 are stored and
		/// flagged like any other.
		/// </summary>
		public bool PortSpecified { get { var __tmp = Port; return this.PortHasVal; } }
		
		private bool SessionHasVal = false;
		public string _Session = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired=true)]
		public string Session
		{
			get { return this._Session; }
			set { this._Session = value; this.SessionHasVal = true; }
		}
		/// <summary>
		/// Follows the string rule: true only when Session was assigned through the setter and is
		/// not null.
		/// </summary>
		public bool SessionSpecified { get { return this.Session != null && this.SessionHasVal; } }
		
		private bool FullDataHasVal = false;
		/// <summary>
		/// Starts null, so a fresh message has no user data until FullData is assigned.
		/// </summary>
		public WELTATROFullUserData _FullData = default(WELTATROFullUserData);
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired=true)]
		public WELTATROFullUserData FullData
		{
			get { return this._FullData; }
			set { this._FullData = value; this.FullDataHasVal = true; }
		}
		/// <summary>
		/// Needs both a non-null object and the flag. Assigning null afterwards makes this false
		/// again, even though FullDataHasVal stays true.
		/// </summary>
		public bool FullDataSpecified { get { return this.FullData != null && this.FullDataHasVal; } }
		
		private bool KuaFuActivityIdHasVal = false;
		public int _KuaFuActivityId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired=true)]
		public int KuaFuActivityId
		{
			get { return this._KuaFuActivityId; }
			set { this._KuaFuActivityId = value; this.KuaFuActivityIdHasVal = true; }
		}
		/// <summary>
		/// True after KuaFuActivityId is assigned any value, 0 included.
		/// </summary>
		public bool KuaFuActivityIdSpecified { get { var __tmp = KuaFuActivityId; return this.KuaFuActivityIdHasVal; } }
		
		private bool LuanDouMatchAddLevelHasVal = false;
		public int _LuanDouMatchAddLevel = default(int);
		/// <summary>
		/// Last tag in this message. A new member needs an unused number above 11 so existing tags
		/// keep their meaning.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired=true)]
		public int LuanDouMatchAddLevel
		{
			get { return this._LuanDouMatchAddLevel; }
			set { this._LuanDouMatchAddLevel = value; this.LuanDouMatchAddLevelHasVal = true; }
		}
		public bool LuanDouMatchAddLevelSpecified { get { var __tmp = LuanDouMatchAddLevel; return this.LuanDouMatchAddLevelHasVal; } }
		
	}
	
	/// <summary>
	/// Four required members: Guid at tag 1, RoomId at 2, KuaFuActivityId at 3 and KuaFuAdaptLevel
	/// at 4. All are numbers, so every Specified here depends only on its setter.
	/// </summary>
	[global::MessageAttribute(1366)]
	[global::ProtoBuf.ProtoContractAttribute]
	public class LG_KuaFuActivityStart_Ask
	{
		private bool GuidHasVal = false;
		public long _Guid = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true)]
		public long Guid
		{
			get { return this._Guid; }
			set { this._Guid = value; this.GuidHasVal = true; }
		}
		public bool GuidSpecified { get { var __tmp = Guid; return this.GuidHasVal; } }
		
		private bool RoomIdHasVal = false;
		public int _RoomId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true)]
		public int RoomId
		{
			get { return this._RoomId; }
			set { this._RoomId = value; this.RoomIdHasVal = true; }
		}
		/// <summary>
		/// A RoomId of 0 assigned through the setter reports true, while an untouched one reports
		/// false with the same value of 0.
		/// </summary>
		public bool RoomIdSpecified { get { var __tmp = RoomId; return this.RoomIdHasVal; } }
		
		private bool KuaFuActivityIdHasVal = false;
		public int _KuaFuActivityId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true)]
		public int KuaFuActivityId
		{
			get { return this._KuaFuActivityId; }
			set { this._KuaFuActivityId = value; this.KuaFuActivityIdHasVal = true; }
		}
		public bool KuaFuActivityIdSpecified { get { var __tmp = KuaFuActivityId; return this.KuaFuActivityIdHasVal; } }
		
		private bool KuaFuAdaptLevelHasVal = false;
		public int _KuaFuAdaptLevel = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=true)]
		public int KuaFuAdaptLevel
		{
			get { return this._KuaFuAdaptLevel; }
			set { this._KuaFuAdaptLevel = value; this.KuaFuAdaptLevelHasVal = true; }
		}
		/// <summary>
		/// Like the others, this is set once by the setter and then never cleared by any member.
		/// </summary>
		public bool KuaFuAdaptLevelSpecified { get { var __tmp = KuaFuAdaptLevel; return this.KuaFuAdaptLevelHasVal; } }
		
	}
	
	/// <summary>
	/// Five required ints and longs. Guid sits at tag 3 here, not tag 1 as in most sibling
	/// messages, because tags are numbered per class. Code that copies between messages must match
	/// fields by name, not by number.
	/// </summary>
	[global::MessageAttribute(1367)]
	[global::ProtoBuf.ProtoContractAttribute]
	public class GL_KuaFuActivityStart_Ret
	{
		private bool SceneIdHasVal = false;
		public int _SceneId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true)]
		public int SceneId
		{
			get { return this._SceneId; }
			set { this._SceneId = value; this.SceneIdHasVal = true; }
		}
		/// <summary>
		/// SceneId and InstId take tags 1 and 2 ahead of Guid, so their order on the wire differs
		/// from LG_KuaFuActivityStart_Ask.
		/// </summary>
		public bool SceneIdSpecified { get { var __tmp = SceneId; return this.SceneIdHasVal; } }
		
		private bool InstIdHasVal = false;
		public int _InstId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true)]
		public int InstId
		{
			get { return this._InstId; }
			set { this._InstId = value; this.InstIdHasVal = true; }
		}
		public bool InstIdSpecified { get { var __tmp = InstId; return this.InstIdHasVal; } }
		
		private bool GuidHasVal = false;
		public long _Guid = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true)]
		public long Guid
		{
			get { return this._Guid; }
			set { this._Guid = value; this.GuidHasVal = true; }
		}
		public bool GuidSpecified { get { var __tmp = Guid; return this.GuidHasVal; } }
		
		private bool RoomIdHasVal = false;
		public int _RoomId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=true)]
		public int RoomId
		{
			get { return this._RoomId; }
			set { this._RoomId = value; this.RoomIdHasVal = true; }
		}
		public bool RoomIdSpecified { get { var __tmp = RoomId; return this.RoomIdHasVal; } }

		private bool CopySceneIdHasVal = false;
		public int _CopySceneId = default(int);
		/// <summary>
		/// Uses tag 5 here, while LG_KuaFuActivityJoin_Ask carries CopySceneId at tag 3.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public int CopySceneId
		{
			get { return this._CopySceneId; }
			set { this._CopySceneId = value; this.CopySceneIdHasVal = true; }
		}
		public bool CopySceneIdSpecified { get { var __tmp = CopySceneId; return this.CopySceneIdHasVal; } }
	}
	
	/// <summary>
	/// Two required members with RoomId at tag 1 and Guid at tag 2. This is the reverse of
	/// LG_KuaFuActivityStart_Ask, where Guid comes first.
	/// </summary>
	[global::MessageAttribute(1368)]
	[global::ProtoBuf.ProtoContractAttribute]
	public class GLG_KuaFuActivityRoomDel
	{
		private bool RoomIdHasVal = false;
		public int _RoomId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true)]
		public int RoomId
		{
			get { return this._RoomId; }
			set { this._RoomId = value; this.RoomIdHasVal = true; }
		}
		/// <summary>
		/// Both members are numeric, so an instance built without calling either setter reports
		/// neither as specified.
		/// </summary>
		public bool RoomIdSpecified { get { var __tmp = RoomId; return this.RoomIdHasVal; } }
		
		private bool GuidHasVal = false;
		public long _Guid = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true)]
		public long Guid
		{
			get { return this._Guid; }
			set { this._Guid = value; this.GuidHasVal = true; }
		}
		public bool GuidSpecified { get { var __tmp = Guid; return this.GuidHasVal; } }
		
	}
	
	/// <summary>
	/// Holds only RoomId at tag 1. The class carries no status value of its own.
	/// </summary>
	[global::MessageAttribute(1369)]
	[global::ProtoBuf.ProtoContractAttribute]
	public class GL_ChangeRoomStatus
	{
		private bool RoomIdHasVal = false;
		public int _RoomId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true)]
		public int RoomId
		{
			get { return this._RoomId; }
			set { this._RoomId = value; this.RoomIdHasVal = true; }
		}
		/// <summary>
		/// A RoomId of 0 set through the setter still counts as specified.
		/// </summary>
		public bool RoomIdSpecified { get { var __tmp = RoomId; return this.RoomIdHasVal; } }
	}
	
	/// <summary>
	/// Seven required members at tags 1 to 7, then two at tags 8 and 9 marked IsRequired=false.
	/// Those two may be left out.
	/// </summary>
	[global::MessageAttribute(1370)]
	[global::ProtoBuf.ProtoContractAttribute]
	public class LG_KuaFuActivityJoin_Ask
	{
		private bool GuidHasVal = false;
		public long _Guid = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true)]
		public long Guid
		{
			get { return this._Guid; }
			set { this._Guid = value; this.GuidHasVal = true; }
		}
		public bool GuidSpecified { get { var __tmp = Guid; return this.GuidHasVal; } }
		
		private bool RoomIdHasVal = false;
		public int _RoomId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true)]
		public int RoomId
		{
			get { return this._RoomId; }
			set { this._RoomId = value; this.RoomIdHasVal = true; }
		}
		public bool RoomIdSpecified { get { var __tmp = RoomId; return this.RoomIdHasVal; } }
		
		private bool CopySceneIdHasVal = false;
		public int _CopySceneId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true)]
		public int CopySceneId
		{
			get { return this._CopySceneId; }
			set { this._CopySceneId = value; this.CopySceneIdHasVal = true; }
		}
		/// <summary>
		/// CopySceneId is tag 3 in this class, so it cannot be paired with the tag-5 CopySceneId of
		/// GL_KuaFuActivityStart_Ret by number.
		/// </summary>
		public bool CopySceneIdSpecified { get { var __tmp = CopySceneId; return this.CopySceneIdHasVal; } }
		
		private bool SceneClassIdHasVal = false;
		public int _SceneClassId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=true)]
		public int SceneClassId
		{
			get { return this._SceneClassId; }
			set { this._SceneClassId = value; this.SceneClassIdHasVal = true; }
		}
		public bool SceneClassIdSpecified { get { var __tmp = SceneClassId; return this.SceneClassIdHasVal; } }
		
		private bool SceneInstIdHasVal = false;
		public int _SceneInstId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=true)]
		public int SceneInstId
		{
			get { return this._SceneInstId; }
			set { this._SceneInstId = value; this.SceneInstIdHasVal = true; }
		}
		public bool SceneInstIdSpecified { get { var __tmp = SceneInstId; return this.SceneInstIdHasVal; } }
		
		/// <summary>
		/// IntervalIp is a string with the usual null check in IntervalIpSpecified.
		/// </summary>
		private bool IntervalIpHasVal = false;
		public string _IntervalIp = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=true)]
		public string IntervalIp
		{
			get { return this._IntervalIp; }
			set { this._IntervalIp = value; this.IntervalIpHasVal = true; }
		}
		public bool IntervalIpSpecified { get { return this.IntervalIp != null && this.IntervalIpHasVal; } }
		
		private bool ServerNameHasVal = false;
		public string _ServerName = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired=true)]
		public string ServerName
		{
			get { return this._ServerName; }
			set { this._ServerName = value; this.ServerNameHasVal = true; }
		}
		/// <summary>
		/// An empty ServerName counts as specified; a null one does not.
		/// </summary>
		public bool ServerNameSpecified { get { return this.ServerName != null && this.ServerNameHasVal; } }
		
		private bool FullDataHasVal = false;
		public WELTATROFullUserData _FullData = default(WELTATROFullUserData);
		/// <summary>
		/// Marked not required, unlike tags 1 to 7. When the field is absent, the setter never
		/// runs, so FullData stays null and FullDataSpecified stays false. Readers must check for
		/// null.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired=false)]
		public WELTATROFullUserData FullData
		{
			get { return this._FullData; }
			set { this._FullData = value; this.FullDataHasVal = true; }
		}
		public bool FullDataSpecified { get { return this.FullData != null && this.FullDataHasVal; } }
		
		private bool SessionHasVal = false;
		public string _Session = default(string);
		/// <summary>
		/// Optional like FullData. An absent session leaves Session null and SessionSpecified
		/// false.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired=false)]
		public string Session
		{
			get { return this._Session; }
			set { this._Session = value; this.SessionHasVal = true; }
		}
		public bool SessionSpecified { get { return this.Session != null && this.SessionHasVal; } }
		
	}
	
	/// <summary>
	/// Guid at tag 1 and RoomId at tag 2, both required numbers.
	/// </summary>
	[global::MessageAttribute(1371)]
	[global::ProtoBuf.ProtoContractAttribute]
	public class GL_KuaFuActivityJoin_Ret
	{
		private bool GuidHasVal = false;
		public long _Guid = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true)]
		public long Guid
		{
			get { return this._Guid; }
			set { this._Guid = value; this.GuidHasVal = true; }
		}
		/// <summary>
		/// Reports whether Guid was assigned. A Guid of 0 that was assigned and one that was never
		/// set hold the same value, and only this flag differs.
		/// </summary>
		public bool GuidSpecified { get { var __tmp = Guid; return this.GuidHasVal; } }
		
		private bool RoomIdHasVal = false;
		public int _RoomId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true)]
		public int RoomId
		{
			get { return this._RoomId; }
			set { this._RoomId = value; this.RoomIdHasVal = true; }
		}
		public bool RoomIdSpecified { get { var __tmp = RoomId; return this.RoomIdHasVal; } }
		
	}
	
	/// <summary>
	/// Six required members: id, scene class and instance, server address, port and activity id.
	/// </summary>
	[global::MessageAttribute(1372)]
	[global::ProtoBuf.ProtoContractAttribute]
	public class LG_KuaFuActivityApplyMatch
	{
		private bool GuidHasVal = false;
		public long _Guid = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true)]
		public long Guid
		{
			get { return this._Guid; }
			set { this._Guid = value; this.GuidHasVal = true; }
		}
		public bool GuidSpecified { get { var __tmp = Guid; return this.GuidHasVal; } }
		
		private bool SceneClassIdHasVal = false;
		public int _SceneClassId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true)]
		public int SceneClassId
		{
			get { return this._SceneClassId; }
			set { this._SceneClassId = value; this.SceneClassIdHasVal = true; }
		}
		public bool SceneClassIdSpecified { get { var __tmp = SceneClassId; return this.SceneClassIdHasVal; } }
		
		private bool SceneInstIdHasVal = false;
		public int _SceneInstId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true)]
		public int SceneInstId
		{
			get { return this._SceneInstId; }
			set { this._SceneInstId = value; this.SceneInstIdHasVal = true; }
		}
		public bool SceneInstIdSpecified { get { var __tmp = SceneInstId; return this.SceneInstIdHasVal; } }
		
		private bool ServerIpHasVal = false;
		public string _ServerIp = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=true)]
		public string ServerIp
		{
			get { return this._ServerIp; }
			set { this._ServerIp = value; this.ServerIpHasVal = true; }
		}
		/// <summary>
		/// False for a null ServerIp even after it was assigned, following the string rule.
		/// </summary>
		public bool ServerIpSpecified { get { return this.ServerIp != null && this.ServerIpHasVal; } }
		
		private bool PortHasVal = false;
		public int _Port = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=true)]
		public int Port
		{
			get { return this._Port; }
			set { this._Port = value; this.PortHasVal = true; }
		}
		/// <summary>
		/// Tag 5 here, while Port is tag 7 in GL_KuaFuActivityMatch. Each class numbers its own
		/// members.
		/// </summary>
		public bool PortSpecified { get { var __tmp = Port; return this.PortHasVal; } }
		
		private bool KuaFuActivityIdHasVal = false;
		public int _KuaFuActivityId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=true)]
		public int KuaFuActivityId
		{
			get { return this._KuaFuActivityId; }
			set { this._KuaFuActivityId = value; this.KuaFuActivityIdHasVal = true; }
		}
		/// <summary>
		/// KuaFuActivityId is the last member, at tag 6 in this message.
		/// </summary>
		public bool KuaFuActivityIdSpecified { get { var __tmp = KuaFuActivityId; return this.KuaFuActivityIdHasVal; } }
		
	}
	
	/// <summary>
	/// Same tag layout as GL_KuaFuActivityJoin_Ret: Guid at 1 and RoomId at 2, both required
	/// numbers. Bytes of one decode cleanly as the other, so only the class chosen tells them
	/// apart.
	/// </summary>
	[global::MessageAttribute(1373)]
	[global::ProtoBuf.ProtoContractAttribute]
	public class LG_KuaFuActivityChangeMatchStatus
	{
		private bool GuidHasVal = false;
		public long _Guid = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true)]
		public long Guid
		{
			get { return this._Guid; }
			set { this._Guid = value; this.GuidHasVal = true; }
		}
		public bool GuidSpecified { get { var __tmp = Guid; return this.GuidHasVal; } }
		
		private bool RoomIdHasVal = false;
		public int _RoomId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true)]
		public int RoomId
		{
			get { return this._RoomId; }
			set { this._RoomId = value; this.RoomIdHasVal = true; }
		}
		/// <summary>
		/// Reports whether RoomId was assigned, not whether it is nonzero.
		/// </summary>
		public bool RoomIdSpecified { get { var __tmp = RoomId; return this.RoomIdHasVal; } }
	}
	
	/// <summary>
	/// Sixteen members. Tags 5 to 7 (KillCount, DieCount, ResultType) are marked IsRequired=false,
	/// and all the others are required. It mixes one long, one bool, one string and ints.
	/// </summary>
	[global::MessageAttribute(1374)]
	[global::ProtoBuf.ProtoContractAttribute]
	public class GL_KuaFuActivityEnd
	{
		private bool RoomIdHasVal = false;
		public int _RoomId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true)]
		public int RoomId
		{
			get { return this._RoomId; }
			set { this._RoomId = value; this.RoomIdHasVal = true; }
		}
		public bool RoomIdSpecified { get { var __tmp = RoomId; return this.RoomIdHasVal; } }
		
		private bool GuidHasVal = false;
		public long _Guid = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true)]
		public long Guid
		{
			get { return this._Guid; }
			set { this._Guid = value; this.GuidHasVal = true; }
		}
		public bool GuidSpecified { get { var __tmp = Guid; return this.GuidHasVal; } }
		
		private bool KuaFuActivityIdHasVal = false;
		public int _KuaFuActivityId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true)]
		public int KuaFuActivityId
		{
			get { return this._KuaFuActivityId; }
			set { this._KuaFuActivityId = value; this.KuaFuActivityIdHasVal = true; }
		}
		public bool KuaFuActivityIdSpecified { get { var __tmp = KuaFuActivityId; return this.KuaFuActivityIdHasVal; } }
		
		private bool PointHasVal = false;
		public int _Point = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=true)]
		public int Point
		{
			get { return this._Point; }
			set { this._Point = value; this.PointHasVal = true; }
		}
		/// <summary>
		/// Point is a plain int with no limits. Negative values are stored and flagged as set.
		/// </summary>
		public bool PointSpecified { get { var __tmp = Point; return this.PointHasVal; } }
		
		private bool KillCountHasVal = false;
		public int _KillCount = default(int);
		/// <summary>
		/// Optional. If the field is absent, KillCount reads 0 and KillCountSpecified is false,
		/// which is the only way to tell it from a real count of zero.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=false)]
		public int KillCount
		{
			get { return this._KillCount; }
			set { this._KillCount = value; this.KillCountHasVal = true; }
		}
		public bool KillCountSpecified { get { var __tmp = KillCount; return this.KillCountHasVal; } }
		
		private bool DieCountHasVal = false;
		public int _DieCount = default(int);
		/// <summary>
		/// Optional, and the same rule applies as for KillCount: check DieCountSpecified before
		/// treating 0 as a real value.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=false)]
		public int DieCount
		{
			get { return this._DieCount; }
			set { this._DieCount = value; this.DieCountHasVal = true; }
		}
		public bool DieCountSpecified { get { var __tmp = DieCount; return this.DieCountHasVal; } }
		
		private bool ResultTypeHasVal = false;
		public int _ResultType = default(int);
		/// <summary>
		/// Optional int. No member limits the values ResultType may hold.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired=false)]
		public int ResultType
		{
			get { return this._ResultType; }
			set { this._ResultType = value; this.ResultTypeHasVal = true; }
		}
		public bool ResultTypeSpecified { get { var __tmp = ResultType; return this.ResultTypeHasVal; } }

		private bool OpenTimeHasVal = false;
		/// <summary>
		/// Stored as a long, unlike the int counters around it. A value that only fits in 64 bits
		/// must not be narrowed when copying it elsewhere.
		/// </summary>
		public long _OpenTime = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired=true)]
		public long OpenTime
		{
			get { return this._OpenTime; }
			set { this._OpenTime = value; this.OpenTimeHasVal = true; }
		}
		public bool OpenTimeSpecified { get { var __tmp = OpenTime; return this.OpenTimeHasVal; } }

		private bool IsEndHasVal = false;
		/// <summary>
		/// A bool field still uses the flag pattern. IsEnd = false marks it specified, so
		/// IsEndSpecified is the only way to tell a false that was sent from one that was never
		/// set.
		/// </summary>
		public bool _IsEnd = default(bool);
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired=true)]
		public bool IsEnd
		{
			get { return this._IsEnd; }
			set { this._IsEnd = value; this.IsEndHasVal = true; }
		}
		public bool IsEndSpecified { get { var __tmp = IsEnd; return this.IsEndHasVal; } }
		
		private bool IntegralHasVal = false;
		public int _Integral = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired=true)]
		public int Integral
		{
			get { return this._Integral; }
			set { this._Integral = value; this.IntegralHasVal = true; }
		}
		/// <summary>
		/// True once Integral has been assigned through its setter, whatever the value.
		/// </summary>
		public bool IntegralSpecified { get { var __tmp = Integral; return this.IntegralHasVal; } }
		
		private bool LiveTimeHasVal = false;
		public int _LiveTime = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired=true)]
		public int LiveTime
		{
			get { return this._LiveTime; }
			set { this._LiveTime = value; this.LiveTimeHasVal = true; }
		}
		/// <summary>
		/// LiveTime is an int with no unit or range enforced here.
		/// </summary>
		public bool LiveTimeSpecified { get { var __tmp = LiveTime; return this.LiveTimeHasVal; } }
		
		private bool HurtNumHasVal = false;
		public int _HurtNum = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired=true)]
		public int HurtNum
		{
			get { return this._HurtNum; }
			set { this._HurtNum = value; this.HurtNumHasVal = true; }
		}
		/// <summary>
		/// HurtNum is an int with no range check, so any 32-bit value is accepted.
		/// </summary>
		public bool HurtNumSpecified { get { var __tmp = HurtNum; return this.HurtNumHasVal; } }
		
		private bool PlayerIpHasVal = false;
		public string _PlayerIp = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired=true)]
		public string PlayerIp
		{
			get { return this._PlayerIp; }
			set { this._PlayerIp = value; this.PlayerIpHasVal = true; }
		}
		/// <summary>
		/// Same null rule as the other strings: null means unspecified even after assignment.
		/// </summary>
		public bool PlayerIpSpecified { get { return this.PlayerIp != null && this.PlayerIpHasVal; } }

        private bool SetEnergyChickenTimesHasVal = false;
        public int _SetEnergyChickenTimes = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = true)]
        public int SetEnergyChickenTimes
        {
            get { return this._SetEnergyChickenTimes; }
            set
            {
                // The setter stores the value first and then raises the flag, with no check on its
                // sign or size.
                this._SetEnergyChickenTimes = value;
                this.SetEnergyChickenTimesHasVal = true;
            }
        }
        /// <summary>
        /// True after any assignment, including 0.
        /// </summary>
        public bool SetEnergyChickenTimesSpecified { get { var __tmp = SetEnergyChickenTimes; return this.SetEnergyChickenTimesHasVal; } }

        private bool PickBuffTimesHasVal = false;
        public int _PickBuffTimes = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = true)]
        public int PickBuffTimes
        {
            get { return this._PickBuffTimes; }
            set
            {
                // Same setter shape as SetEnergyChickenTimes: store the value, then mark it.
                // Negative values are not rejected.
                this._PickBuffTimes = value;
                this.PickBuffTimesHasVal = true;
            }
        }
        public bool PickBuffTimesSpecified { get { var __tmp = PickBuffTimes; return this.PickBuffTimesHasVal; } }

		private bool IdentityHasVal = false;
		public int _Identity = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(16, IsRequired=true)]
		public int Identity
		{
			// Identity is tag 16, the highest number in this class. A new member needs tag 17 or
			// above.
			get { return this._Identity; }
			set { this._Identity = value; this.IdentityHasVal = true; }
		}
		/// <summary>
		/// Reports whether the setter ran, whatever the Identity value.
		/// </summary>
		public bool IdentitySpecified { get { var __tmp = Identity; return this.IdentityHasVal; } }
	}
	
	/// <summary>
	/// Three required members: RoomId at 1, Guid at 2 and PlayerIp at 3. This is the layout of
	/// GLG_KuaFuActivityRoomDel with one string added.
	/// </summary>
	[global::MessageAttribute(1375)]
	[global::ProtoBuf.ProtoContractAttribute]
	public class GLG_DelKuaFuMatchPlayer
	{
		private bool RoomIdHasVal = false;
		public int _RoomId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true)]
		public int RoomId
		{
			get { return this._RoomId; }
			set { this._RoomId = value; this.RoomIdHasVal = true; }
		}
		public bool RoomIdSpecified { get { var __tmp = RoomId; return this.RoomIdHasVal; } }
		
		private bool GuidHasVal = false;
		public long _Guid = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true)]
		public long Guid
		{
			get { return this._Guid; }
			set { this._Guid = value; this.GuidHasVal = true; }
		}
		/// <summary>
		/// Guid is tag 2 here, after RoomId.
		/// </summary>
		public bool GuidSpecified { get { var __tmp = Guid; return this.GuidHasVal; } }
		
		private bool PlayerIpHasVal = false;
		public string _PlayerIp = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true)]
		public string PlayerIp
		{
			get { return this._PlayerIp; }
			set { this._PlayerIp = value; this.PlayerIpHasVal = true; }
		}
		/// <summary>
		/// The string rule applies: both an assignment and a non-null PlayerIp are needed.
		/// </summary>
		public bool PlayerIpSpecified { get { return this.PlayerIp != null && this.PlayerIpHasVal; } }
		
	}
	
	/// <summary>
	/// Holds a single required activity id at tag 1.
	/// </summary>
	[global::MessageAttribute(1376)]
	[global::ProtoBuf.ProtoContractAttribute]
	public class CG_RequestKuaFuActivityMach
	{
		private bool KuaFuActivityIdHasVal = false;
		public int _KuaFuActivityId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true)]
		public int KuaFuActivityId
		{
			get { return this._KuaFuActivityId; }
			set { this._KuaFuActivityId = value; this.KuaFuActivityIdHasVal = true; }
		}
		/// <summary>
		/// A fresh instance reports false here until KuaFuActivityId is assigned, and then true
		/// even for 0.
		/// </summary>
		public bool KuaFuActivityIdSpecified { get { var __tmp = KuaFuActivityId; return this.KuaFuActivityIdHasVal; } }
		
	}

}
