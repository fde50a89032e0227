///<summary>这个文件是通过工具自动生成的，请不要手动修改,Exception by tools/client_exporter/code/message/csharp.py</summary>
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;

namespace Garrevex 
{
		///<summary>消息 CG_MissionTimeOutCheck(496) 说明:客户端检测任务超时</summary>
	[global::MessageAttribute(496)]
	[ProtoContract]
	public class CG_MissionTimeOutCheck 
	{

		///<summary>字段 MissionId(1) 说明:任务id</summary>
		private bool MissionIdHasVal;
		/// <summary>
		/// Declares protobuf-net message contracts, each marked with a numeric MessageAttribute id
		/// and ProtoContract; they carry data and no behavior. Every scalar member follows one
		/// pattern: a public backing field, a private HasVal flag, a property whose setter stores
		/// the value and raises the flag, and a read-only Specified property that returns the flag.
		/// The ProtoMember attribute sits on the property, so the serializer reads and writes
		/// through the getter and setter. A value written straight into a backing field therefore
		/// never raises its flag. The two list members, RankList and TeamMemDataList, have no flag
		/// and start as empty lists.
		/// </summary>
		public int _MissionId;
		/// <summary>
		/// Tag 1 identifies this member on the wire. Tags only need to be unique within one
		/// message, so other messages reuse 1 for unrelated fields.
		/// </summary>
		[ProtoMember(1, IsRequired = true)] 
		public int MissionId
		{
		    
			// A fresh instance returns 0 here while MissionIdSpecified is false, so the value
			// alone cannot tell "absent" from an explicit 0.
			get { return _MissionId; }
			set 
			{
				// Assigning 0 still counts: after MissionId = 0 the flag is true. No member clears
				// it again, so presence lasts for the whole lifetime of the instance.
				_MissionId = value;
				MissionIdHasVal = true;
			}
		}

        /// <summary>
        /// Returns only the presence flag and never compares the value with a default.
        /// protobuf-net's Specified naming pattern uses this to decide whether the member is
        /// written.
        /// </summary>
        public bool MissionIdSpecified
        {
            get 
            {
                var tmpVal = this.MissionId;
                return MissionIdHasVal;
            }
        }
	}
		///<summary>消息 GC_TreasureMapRet(497) 说明:寻宝返回</summary>
	[global::MessageAttribute(497)]
	[ProtoContract]
	public class GC_TreasureMapRet 
	{

		///<summary>字段 Type(1) 说明:寻宝类型 1 奇珍异宝 2 灵石宝箱</summary>
		private bool TypeHasVal;
		/// <summary>
		/// Per its doc, Type selects which of the two optional members below is meaningful. Nothing
		/// in this class checks that pairing.
		/// </summary>
		public int _Type;
		[ProtoMember(1, IsRequired = true)] 
		public int Type
		{
		    
			// Reads the raw backing value. A decoded message with tag 1 present has already gone
			// through the setter, so TypeSpecified is true as well.
			get { return _Type; }
			set 
			{
				_Type = value;
				TypeHasVal = true;
			}
		}

        /// <summary>
        /// Worked case: new GC_TreasureMapRet { Type = 2, BindMoney = 5000 } gives TypeSpecified
        /// and BindMoneySpecified true. ItemIdSpecified stays false and ItemId reads 0.
        /// </summary>
        public bool TypeSpecified
        {
            get 
            {
                var tmpVal = this.Type;
                return TypeHasVal;
            }
        }

		///<summary>字段 ItemId(2) 说明:物品id (Type=1时)</summary>
		private bool ItemIdHasVal;
		/// <summary>
		/// Optional (IsRequired = false) and, per its doc, only used when Type is 1. With Type 2 it
		/// is normally left unset, so ItemIdSpecified is the test for presence.
		/// </summary>
		public int _ItemId;
		[ProtoMember(2, IsRequired = false)] 
		public int ItemId
		{
		    
			get { return _ItemId; }
			set 
			{
				// Setting ItemId marks it present even when Type is 2. Callers keep the pairing
				// themselves.
				_ItemId = value;
				ItemIdHasVal = true;
			}
		}

        public bool ItemIdSpecified
        {
            get 
            {
                var tmpVal = this.ItemId;
                return ItemIdHasVal;
            }
        }

		///<summary>字段 BindMoney(3) 说明:灵石(Type=2时)</summary>
		private bool BindMoneyHasVal;
		/// <summary>
		/// 64-bit, unlike the int members around it, so amounts beyond int.MaxValue (2147483647)
		/// fit without overflow.
		/// </summary>
		public long _BindMoney;
		[ProtoMember(3, IsRequired = false)] 
		public long BindMoney
		{
		    
			get { return _BindMoney; }
			set 
			{
				// Writes the long and raises the flag in one step. Writing _BindMoney directly
				// instead would leave BindMoneySpecified false.
				_BindMoney = value;
				BindMoneyHasVal = true;
			}
		}

        /// <summary>
        /// False on any instance whose BindMoney setter was never called, including a Type = 1
        /// reply that carries only ItemId.
        /// </summary>
        public bool BindMoneySpecified
        {
            get 
            {
                var tmpVal = this.BindMoney;
                return BindMoneyHasVal;
            }
        }
	}
		///<summary>消息 GC_AbandonMission(498) 说明:押镖下线的时候</summary>
	[global::MessageAttribute(498)]
	[ProtoContract]
	public class GC_AbandonMission 
	{

		///<summary>字段 MissionId(1) 说明:任务Id</summary>
		private bool MissionIdHasVal;
		/// <summary>
		/// Same single-field shape as the mission timeout message above: one required int
		/// identifying the mission.
		/// </summary>
		public int _MissionId;
		[ProtoMember(1, IsRequired = true)] 
		public int MissionId
		{
		    
			get { return _MissionId; }
			set 
			{
				// The flag is the only record that a value was supplied. Copying _MissionId into
				// another instance's backing field does not carry presence along.
				_MissionId = value;
				MissionIdHasVal = true;
			}
		}

        public bool MissionIdSpecified
        {
            get 
            {
                var tmpVal = this.MissionId;
                return MissionIdHasVal;
            }
        }
	}
		///<summary>消息 CG_RankListAsk(499) 说明:请求排行榜</summary>
	[global::MessageAttribute(499)]
	[ProtoContract]
	public class CG_RankListAsk 
	{

		///<summary>字段 Id(1) 说明:榜单id</summary>
		private bool IdHasVal;
		/// <summary>
		/// Both members of this request are required ints. A sender should assign both through the
		/// properties so both flags are raised.
		/// </summary>
		public int _Id;
		[ProtoMember(1, IsRequired = true)] 
		public int Id
		{
		    
			get { return _Id; }
			set 
			{
				// Id = 0 is still recorded as present. IdHasVal distinguishes that from a request
				// built without an Id.
				_Id = value;
				IdHasVal = true;
			}
		}

        public bool IdSpecified
        {
            get 
            {
                var tmpVal = this.Id;
                return IdHasVal;
            }
        }

		///<summary>字段 Group(2) 说明:榜单组</summary>
		private bool GroupHasVal;
		/// <summary>
		/// Paired with Id. The reply message below echoes the same two tags, so a receiver can
		/// match a reply to its request by comparing Id and Group.
		/// </summary>
		public int _Group;
		[ProtoMember(2, IsRequired = true)] 
		public int Group
		{
		    
			get { return _Group; }
			set 
			{
				// Assigning Group raises only GroupHasVal. IdHasVal is independent, so a request
				// built with only Group = 3 reports GroupSpecified true and IdSpecified false.
				_Group = value;
				GroupHasVal = true;
			}
		}

        public bool GroupSpecified
        {
            get 
            {
                var tmpVal = this.Group;
                return GroupHasVal;
            }
        }
	}
		///<summary>消息 GC_RankListRet(500) 说明:榜单响应</summary>
	[global::MessageAttribute(500)]
	[ProtoContract]
	public class GC_RankListRet 
	{

		///<summary>字段 Id(1) 说明:榜单id</summary>
		private bool IdHasVal;
		/// <summary>
		/// Same Id/Group layout and tags as the request above. The rank data that follows is a list
		/// with no presence flag.
		/// </summary>
		public int _Id;
		[ProtoMember(1, IsRequired = true)] 
		public int Id
		{
		    
			get { return _Id; }
			set 
			{
				// Deserialization passes through this setter, so a decoded reply that carried tag
				// 1 reports IdSpecified true.
				_Id = value;
				IdHasVal = true;
			}
		}

        public bool IdSpecified
        {
            get 
            {
                var tmpVal = this.Id;
                return IdHasVal;
            }
        }

		///<summary>字段 Group(2) 说明:榜单组</summary>
		private bool GroupHasVal;
		/// <summary>
		/// Group comes before the list in tag order (2, then 3). Tag order affects only the encoded
		/// order, not the meaning.
		/// </summary>
		public int _Group;
		[ProtoMember(2, IsRequired = true)] 
		public int Group
		{
		    
			get { return _Group; }
			set 
			{
				_Group = value;
				GroupHasVal = true;
			}
		}

        /// <summary>
        /// Reports only Group's own flag. The RankList member below has no Specified property, so
        /// an empty list and an absent list look the same to a reader.
        /// </summary>
        public bool GroupSpecified
        {
            get 
            {
                var tmpVal = this.Group;
                return GroupHasVal;
            }
        }


		///<summary>字段 RankList(3) 说明:角色数据,key:名次value：数据信息，3个榜单共有个数据，第一个是玩家自己的数据，数据为空代表没有上榜显示玩家自己的排名（第一个数据）</summary>
		[ProtoMember(3)]
		public List<WELTATRORankUnit> RankList = new List<WELTATRORankUnit>();
	}
		///<summary>消息 CG_ActiveSceneBuff(501) 说明:被动触发烛龙圣教-保命buff</summary>
	[global::MessageAttribute(501)]
	[ProtoContract]
	public class CG_ActiveSceneBuff 
	{

		///<summary>字段 SceneBuffId(1) 说明:SceneBuff.id</summary>
		private bool SceneBuffIdHasVal;
		/// <summary>
		/// The only member, carrying the scene-buff id that the doc says is SceneBuff.id.
		/// </summary>
		public int _SceneBuffId;
		[ProtoMember(1, IsRequired = true)] 
		public int SceneBuffId
		{
		    
			get { return _SceneBuffId; }
			set 
			{
				// Setting the id is the only way to mark it present. An instance left at its
				// default reports SceneBuffIdSpecified false and sends no id.
				_SceneBuffId = value;
				SceneBuffIdHasVal = true;
			}
		}

        public bool SceneBuffIdSpecified
        {
            get 
            {
                var tmpVal = this.SceneBuffId;
                return SceneBuffIdHasVal;
            }
        }
	}
		///<summary>消息 GC_CSprocess(502) 说明:更新剧情进度条</summary>
	[global::MessageAttribute(502)]
	[ProtoContract]
	public class GC_CSprocess 
	{

		///<summary>字段 ProcessId(1) 说明:进度条ID</summary>
		private bool ProcessIdHasVal;
		/// <summary>
		/// Three required ints describe one progress bar: its id, its total and its current value.
		/// The class does not relate them.
		/// </summary>
		public int _ProcessId;
		[ProtoMember(1, IsRequired = true)] 
		public int ProcessId
		{
		    
			get { return _ProcessId; }
			set 
			{
				_ProcessId = value;
				ProcessIdHasVal = true;
			}
		}

        public bool ProcessIdSpecified
        {
            get 
            {
                var tmpVal = this.ProcessId;
                return ProcessIdHasVal;
            }
        }

		///<summary>字段 TotalNum(2) 说明:进度条总进度</summary>
		private bool TotalNumHasVal;
		/// <summary>
		/// No check ties the total to CurNum. TotalNum = 10 with CurNum = 3 and TotalNum = 0 with
		/// CurNum = 5 are both carried unchanged, and any ratio or bounds check happens elsewhere.
		/// </summary>
		public int _TotalNum;
		[ProtoMember(2, IsRequired = true)] 
		public int TotalNum
		{
		    
			get { return _TotalNum; }
			set 
			{
				_TotalNum = value;
				TotalNumHasVal = true;
			}
		}

        public bool TotalNumSpecified
        {
            get 
            {
                var tmpVal = this.TotalNum;
                return TotalNumHasVal;
            }
        }

		///<summary>字段 CurNum(3) 说明:当前进度</summary>
		private bool CurNumHasVal;
		/// <summary>
		/// CurNum may exceed TotalNum or be negative here; the int is stored as given.
		/// </summary>
		public int _CurNum;
		[ProtoMember(3, IsRequired = true)] 
		public int CurNum
		{
		    
			get { return _CurNum; }
			set 
			{
				// Each of the three flags is raised independently. A message that updates only
				// CurNum reports TotalNumSpecified false unless TotalNum was also assigned.
				_CurNum = value;
				CurNumHasVal = true;
			}
		}

        public bool CurNumSpecified
        {
            get 
            {
                var tmpVal = this.CurNum;
                return CurNumHasVal;
            }
        }
	}
		///<summary>消息 GC_CloseCSprocess(503) 说明:关闭剧情进度条</summary>
	[global::MessageAttribute(503)]
	[ProtoContract]
	public class GC_CloseCSprocess 
	{

		///<summary>字段 Id(1) 说明:关闭哪个的进度条ID</summary>
		private bool IdHasVal;
		/// <summary>
		/// Carries only the id of the progress bar to close. It is the same kind of id as ProcessId
		/// in the message above, but uses tag 1 under a different name.
		/// </summary>
		public int _Id;
		[ProtoMember(1, IsRequired = true)] 
		public int Id
		{
		    
			get { return _Id; }
			set 
			{
				_Id = value;
				IdHasVal = true;
			}
		}

        public bool IdSpecified
        {
            get 
            {
                var tmpVal = this.Id;
                return IdHasVal;
            }
        }
	}
		///<summary>消息 CG_MissionAnswerPuzzle(504) 说明:任务中回答问题</summary>
	[global::MessageAttribute(504)]
	[ProtoContract]
	public class CG_MissionAnswerPuzzle 
	{

		///<summary>字段 MissionId(1) 说明:任务id</summary>
		private bool MissionIdHasVal;
		/// <summary>
		/// MissionId sits at tag 1 here but at tag 2 in the next-puzzle message below. Tags are per
		/// message and must not be copied between classes.
		/// </summary>
		public int _MissionId;
		[ProtoMember(1, IsRequired = true)] 
		public int MissionId
		{
		    
			get { return _MissionId; }
			set 
			{
				_MissionId = value;
				MissionIdHasVal = true;
			}
		}

        public bool MissionIdSpecified
        {
            get 
            {
                var tmpVal = this.MissionId;
                return MissionIdHasVal;
            }
        }

		///<summary>字段 AnswerId(2) 说明:问题id</summary>
		private bool AnswerIdHasVal;
		/// <summary>
		/// The answer id travels as tag 2 alongside the mission id. Both are required, so both
		/// setters should be called before sending.
		/// </summary>
		public int _AnswerId;
		[ProtoMember(2, IsRequired = true)] 
		public int AnswerId
		{
		    
			get { return _AnswerId; }
			set 
			{
				_AnswerId = value;
				AnswerIdHasVal = true;
			}
		}

        public bool AnswerIdSpecified
        {
            get 
            {
                var tmpVal = this.AnswerId;
                return AnswerIdHasVal;
            }
        }
	}
		///<summary>消息 GC_ShowPuzzleNext(505) 说明:推送下一个问题</summary>
	[global::MessageAttribute(505)]
	[ProtoContract]
	public class GC_ShowPuzzleNext 
	{

		///<summary>字段 MissionRoundConfigId(1) 说明:任务问题ID</summary>
		private bool MissionRoundConfigIdHasVal;
		/// <summary>
		/// Round-config id at tag 1 and mission id at tag 2, the reverse of the answer message's
		/// field order.
		/// </summary>
		public int _MissionRoundConfigId;
		[ProtoMember(1, IsRequired = true)] 
		public int MissionRoundConfigId
		{
		    
			get { return _MissionRoundConfigId; }
			set 
			{
				_MissionRoundConfigId = value;
				MissionRoundConfigIdHasVal = true;
			}
		}

        public bool MissionRoundConfigIdSpecified
        {
            get 
            {
                var tmpVal = this.MissionRoundConfigId;
                return MissionRoundConfigIdHasVal;
            }
        }

		///<summary>字段 MissionId(2) 说明:任务Id</summary>
		private bool MissionIdHasVal;
		/// <summary>
		/// Deserializing sets MissionIdHasVal through this property, so MissionIdSpecified reflects
		/// whether tag 2 was present in the received bytes.
		/// </summary>
		public int _MissionId;
		[ProtoMember(2, IsRequired = true)] 
		public int MissionId
		{
		    
			get { return _MissionId; }
			set 
			{
				_MissionId = value;
				MissionIdHasVal = true;
			}
		}

        public bool MissionIdSpecified
        {
            get 
            {
                var tmpVal = this.MissionId;
                return MissionIdHasVal;
            }
        }
	}
		///<summary>消息 GC_ShowPuzzleEnd(506) 说明:推送结束</summary>
	[global::MessageAttribute(506)]
	[ProtoContract]
	public class GC_ShowPuzzleEnd 
	{

		///<summary>字段 MissionRoundConfigId(1) 说明:任务问题ID</summary>
		private bool MissionRoundConfigIdHasVal;
		/// <summary>
		/// Shares tag 1 and the member name with the next-puzzle message above, but has no
		/// MissionId.
		/// </summary>
		public int _MissionRoundConfigId;
		[ProtoMember(1, IsRequired = true)] 
		public int MissionRoundConfigId
		{
		    
			get { return _MissionRoundConfigId; }
			set 
			{
				_MissionRoundConfigId = value;
				MissionRoundConfigIdHasVal = true;
			}
		}

        public bool MissionRoundConfigIdSpecified
        {
            get 
            {
                var tmpVal = this.MissionRoundConfigId;
                return MissionRoundConfigIdHasVal;
            }
        }
	}
		///<summary>消息 GC_BossCallTheRoll(507) 说明:伯伯点名喊话</summary>
	[global::MessageAttribute(507)]
	[ProtoContract]
	public class GC_BossCallTheRoll 
	{

		///<summary>字段 nIdString(1) 说明:喊话文字定义</summary>
		private bool nIdStringHasVal;
		/// <summary>
		/// The name is kept as written. It is an int holding the text definition id, not a string.
		/// </summary>
		public int _nIdString;
		[ProtoMember(1, IsRequired = true)] 
		public int nIdString
		{
		    
			get { return _nIdString; }
			set 
			{
				_nIdString = value;
				nIdStringHasVal = true;
			}
		}

        public bool nIdStringSpecified
        {
            get 
            {
                var tmpVal = this.nIdString;
                return nIdStringHasVal;
            }
        }

		///<summary>字段 ChannelId(2) 说明:频道定义</summary>
		private bool ChannelIdHasVal;
		/// <summary>
		/// Required int at tag 2, set and flagged exactly like nIdString.
		/// </summary>
		public int _ChannelId;
		[ProtoMember(2, IsRequired = true)] 
		public int ChannelId
		{
		    
			get { return _ChannelId; }
			set 
			{
				_ChannelId = value;
				ChannelIdHasVal = true;
			}
		}

        public bool ChannelIdSpecified
        {
            get 
            {
                var tmpVal = this.ChannelId;
                return ChannelIdHasVal;
            }
        }
        
		///<summary>字段 UserName(3) 说明:点名的角色名字</summary>
		private bool UserNameHasVal;
		/// <summary>
		/// The only reference-typed scalar member in this file. It is optional, and its Specified
		/// check below also tests for null.
		/// </summary>
		public string _UserName;
		[ProtoMember(3, IsRequired = false)] 
		public string UserName
		{
		    
			get { return _UserName; }
			set 
			{
				// Assigning null still sets UserNameHasVal to true. The Specified getter below
				// compensates for that case.
				_UserName = value;
				UserNameHasVal = true;
			}
		}

        public bool UserNameSpecified
        {
            get 
            {
                var tmpVal = this.UserName;
                // Both conditions must hold: after UserName = null the flag is true but this
                // returns false, so a null name is treated as absent rather than written.
                return (UserName != null) && UserNameHasVal;
            }
        }
	}
		///<summary>消息 GC_ActiveTeleporter(508) 说明:通知客户端飞升特效</summary>
	[global::MessageAttribute(508)]
	[ProtoContract]
	public class GC_ActiveTeleporter 
	{

		///<summary>字段 SceneTeleporterId(1) 说明:SceneTeleporter.id</summary>
		private bool SceneTeleporterIdHasVal;
		/// <summary>
		/// A single required int naming the teleporter that the doc links to SceneTeleporter.id.
		/// </summary>
		public int _SceneTeleporterId;
		[ProtoMember(1, IsRequired = true)] 
		public int SceneTeleporterId
		{
		    
			get { return _SceneTeleporterId; }
			set 
			{
				_SceneTeleporterId = value;
				SceneTeleporterIdHasVal = true;
			}
		}

        public bool SceneTeleporterIdSpecified
        {
            get 
            {
                var tmpVal = this.SceneTeleporterId;
                return SceneTeleporterIdHasVal;
            }
        }
	}
		///<summary>消息 Msg_Lua(509) 说明:发给lua脚本的事件</summary>
	[global::MessageAttribute(509)]
	[ProtoContract]
	public class Msg_Lua 
	{

		///<summary>字段 nParam1(1) 说明:param1</summary>
		private bool nParam1HasVal;
		/// <summary>
		/// All thirteen members of this message are optional and flagged separately. A sender that
		/// sets only nParam1 and nParam4 leaves the other eleven Specified properties false, and
		/// only those two are candidates for writing.
		/// </summary>
		public int _nParam1;
		[ProtoMember(1, IsRequired = false)] 
		public int nParam1
		{
		    
			get { return _nParam1; }
			set 
			{
				// Setting nParam1 affects no other parameter's flag. Unused slots stay at 0 with
				// their flags false.
				_nParam1 = value;
				nParam1HasVal = true;
			}
		}

        public bool nParam1Specified
        {
            get 
            {
                var tmpVal = this.nParam1;
                return nParam1HasVal;
            }
        }

		///<summary>字段 nParam2(2) 说明:param2</summary>
		private bool nParam2HasVal;
		public int _nParam2;
		[ProtoMember(2, IsRequired = false)] 
		public int nParam2
		{
		    
			get { return _nParam2; }
			set 
			{
				_nParam2 = value;
				nParam2HasVal = true;
			}
		}

        public bool nParam2Specified
        {
            get 
            {
                var tmpVal = this.nParam2;
                return nParam2HasVal;
            }
        }

		///<summary>字段 nParam3(3) 说明:param3</summary>
		private bool nParam3HasVal;
		public int _nParam3;
		[ProtoMember(3, IsRequired = false)] 
		public int nParam3
		{
		    
			get { return _nParam3; }
			set 
			{
				_nParam3 = value;
				nParam3HasVal = true;
			}
		}

        public bool nParam3Specified
        {
            get 
            {
                var tmpVal = this.nParam3;
                return nParam3HasVal;
            }
        }

		///<summary>字段 nParam4(4) 说明:param4</summary>
		private bool nParam4HasVal;
		/// <summary>
		/// Tag numbers run 1 to 10 in step with the nParam suffix, so nParamN always uses tag N.
		/// </summary>
		public int _nParam4;
		[ProtoMember(4, IsRequired = false)] 
		public int nParam4
		{
		    
			get { return _nParam4; }
			set 
			{
				_nParam4 = value;
				nParam4HasVal = true;
			}
		}

        public bool nParam4Specified
        {
            get 
            {
                var tmpVal = this.nParam4;
                return nParam4HasVal;
            }
        }

		///<summary>字段 nParam5(5) 说明:param5</summary>
		private bool nParam5HasVal;
		public int _nParam5;
		[ProtoMember(5, IsRequired = false)] 
		public int nParam5
		{
		    
			get { return _nParam5; }
			set 
			{
				_nParam5 = value;
				nParam5HasVal = true;
			}
		}

        public bool nParam5Specified
        {
            get 
            {
                var tmpVal = this.nParam5;
                return nParam5HasVal;
            }
        }

		///<summary>字段 nParam6(6) 说明:param6</summary>
		private bool nParam6HasVal;
		public int _nParam6;
		[ProtoMember(6, IsRequired = false)] 
		public int nParam6
		{
		    
			get { return _nParam6; }
			set 
			{
				_nParam6 = value;
				nParam6HasVal = true;
			}
		}

        public bool nParam6Specified
        {
            get 
            {
                var tmpVal = this.nParam6;
                return nParam6HasVal;
            }
        }

		///<summary>字段 nParam7(7) 说明:param7</summary>
		private bool nParam7HasVal;
		public int _nParam7;
		[ProtoMember(7, IsRequired = false)] 
		public int nParam7
		{
		    
			get { return _nParam7; }
			set 
			{
				_nParam7 = value;
				nParam7HasVal = true;
			}
		}

        public bool nParam7Specified
        {
            get 
            {
                var tmpVal = this.nParam7;
                return nParam7HasVal;
            }
        }

		///<summary>字段 nParam8(8) 说明:param8</summary>
		private bool nParam8HasVal;
		public int _nParam8;
		[ProtoMember(8, IsRequired = false)] 
		public int nParam8
		{
		    
			get { return _nParam8; }
			set 
			{
				// Reassigning a parameter overwrites the int and leaves the flag true. A second
				// assignment changes the value but never presence.
				_nParam8 = value;
				nParam8HasVal = true;
			}
		}

        public bool nParam8Specified
        {
            get 
            {
                var tmpVal = this.nParam8;
                return nParam8HasVal;
            }
        }

		///<summary>字段 nParam9(9) 说明:param9</summary>
		private bool nParam9HasVal;
		public int _nParam9;
		[ProtoMember(9, IsRequired = false)] 
		public int nParam9
		{
		    
			get { return _nParam9; }
			set 
			{
				_nParam9 = value;
				nParam9HasVal = true;
			}
		}

        public bool nParam9Specified
        {
            get 
            {
                var tmpVal = this.nParam9;
                return nParam9HasVal;
            }
        }

		///<summary>字段 nParam10(10) 说明:param10</summary>
		private bool nParam10HasVal;
		public int _nParam10;
		[ProtoMember(10, IsRequired = false)] 
		public int nParam10
		{
		    
			get { return _nParam10; }
			set 
			{
				_nParam10 = value;
				nParam10HasVal = true;
			}
		}

        public bool nParam10Specified
        {
            get 
            {
                var tmpVal = this.nParam10;
                return nParam10HasVal;
            }
        }

		///<summary>字段 strParam1(11) 说明:param11</summary>
		private bool strParam1HasVal;
		/// <summary>
		/// Declared int despite the name, like the nParam members. strParam1, strParam2 and
		/// strParam3 continue the numbering at tags 11, 12 and 13.
		/// </summary>
		public int _strParam1;
		[ProtoMember(11, IsRequired = false)] 
		public int strParam1
		{
		    
			get { return _strParam1; }
			set 
			{
				_strParam1 = value;
				strParam1HasVal = true;
			}
		}

        public bool strParam1Specified
        {
            get 
            {
                var tmpVal = this.strParam1;
                return strParam1HasVal;
            }
        }

		///<summary>字段 strParam2(12) 说明:param12</summary>
		private bool strParam2HasVal;
		public int _strParam2;
		[ProtoMember(12, IsRequired = false)] 
		public int strParam2
		{
		    
			get { return _strParam2; }
			set 
			{
				_strParam2 = value;
				strParam2HasVal = true;
			}
		}

        public bool strParam2Specified
        {
            get 
            {
                var tmpVal = this.strParam2;
                return strParam2HasVal;
            }
        }

		///<summary>字段 strParam3(13) 说明:paerm18</summary>
		private bool strParam3HasVal;
		/// <summary>
		/// Tag 13, the last member. Any new parameter would need a tag above 13 to avoid clashing
		/// with the existing ones.
		/// </summary>
		public int _strParam3;
		[ProtoMember(13, IsRequired = false)] 
		public int strParam3
		{
		    
			get { return _strParam3; }
			set 
			{
				_strParam3 = value;
				strParam3HasVal = true;
			}
		}

        public bool strParam3Specified
        {
            get 
            {
                var tmpVal = this.strParam3;
                return strParam3HasVal;
            }
        }
	}
		///<summary>消息 CG_CheckActivityNum(510) 说明:每个活动参与上限</summary>
	[global::MessageAttribute(510)]
	[ProtoContract]
	public class CG_CheckActivityNum 
	{

		///<summary>字段 Type(1) 说明:1封神寻宝，2押运灵药，63V1竞技场</summary>
		private bool TypeHasVal;
		/// <summary>
		/// One required int choosing the activity. The doc lists the accepted codes, and the class
		/// stores any int unchecked.
		/// </summary>
		public int _Type;
		[ProtoMember(1, IsRequired = true)] 
		public int Type
		{
		    
			get { return _Type; }
			set 
			{
				_Type = value;
				TypeHasVal = true;
			}
		}

        public bool TypeSpecified
        {
            get 
            {
                var tmpVal = this.Type;
                return TypeHasVal;
            }
        }
	}
		///<summary>消息 CG_GuideCompleted(511) 说明:剧情向导完成</summary>
	[global::MessageAttribute(511)]
	[ProtoContract]
	public class CG_GuideCompleted 
	{

		///<summary>字段 nGuideId(1) 说明:剧情向导id</summary>
		private bool nGuideIdHasVal;
		/// <summary>
		/// Carries only the completed guide's id. The default 0 is indistinguishable from an
		/// explicit 0 except through nGuideIdSpecified.
		/// </summary>
		public int _nGuideId;
		[ProtoMember(1, IsRequired = true)] 
		public int nGuideId
		{
		    
			get { return _nGuideId; }
			set 
			{
				_nGuideId = value;
				nGuideIdHasVal = true;
			}
		}

        public bool nGuideIdSpecified
        {
            get 
            {
                var tmpVal = this.nGuideId;
                return nGuideIdHasVal;
            }
        }
	}
		///<summary>消息 GC_ResetCamera(512) 说明:重置摄像机设置</summary>
	[global::MessageAttribute(512)]
	[ProtoContract]
	public class GC_ResetCamera 
	{

		///<summary>字段 Type(1) 说明:重置摄像机类型 1.重置摄像机法术 2.重置摄像机至战斗 3.重置摄像机至默认状态</summary>
		private bool TypeHasVal;
		/// <summary>
		/// Unlike most single-field messages here, Type is optional (IsRequired = false). An
		/// instance whose Type was never set has Type 0, which is none of the documented values 1
		/// to 3, and TypeSpecified false.
		/// </summary>
		public int _Type;
		[ProtoMember(1, IsRequired = false)] 
		public int Type
		{
		    
			get { return _Type; }
			set 
			{
				// Assigning one of the documented values (1, 2 or 3) through this setter is what
				// makes TypeSpecified true. The value itself is not range-checked.
				_Type = value;
				TypeHasVal = true;
			}
		}

        public bool TypeSpecified
        {
            get 
            {
                var tmpVal = this.Type;
                return TypeHasVal;
            }
        }
	}
		///<summary>消息 CG_ZhuQueTeamInfo(513) 说明:朱雀副本队伍相关</summary>
	[global::MessageAttribute(513)]
	[ProtoContract]
	public class CG_ZhuQueTeamInfo 
	{

		///<summary>字段 TeamId(1) 说明:队伍id (暂不用)</summary>
		private bool TeamIdHasVal;
		/// <summary>
		/// Required at tag 1 even though the doc marks it as not yet used. A sender still raises
		/// the flag by assigning it, for example TeamId = 0.
		/// </summary>
		public int _TeamId;
		[ProtoMember(1, IsRequired = true)] 
		public int TeamId
		{
		    
			get { return _TeamId; }
			set 
			{
				_TeamId = value;
				TeamIdHasVal = true;
			}
		}

        public bool TeamIdSpecified
        {
            get 
            {
                var tmpVal = this.TeamId;
                return TeamIdHasVal;
            }
        }
	}
		///<summary>消息 GC_ZhuQueTeamInfo(514) 说明:队伍主角成员信息返回</summary>
	[global::MessageAttribute(514)]
	[ProtoContract]
	public class GC_ZhuQueTeamInfo 
	{

		///<summary>字段 LeaderGuid(1) 说明:队长id</summary>
		private bool LeaderGuidHasVal;
		/// <summary>
		/// 64-bit id. The member list that follows has no flag; its doc says four entries, but the
		/// list type does not enforce a count.
		/// </summary>
		public long _LeaderGuid;
		[ProtoMember(1, IsRequired = true)] 
		public long LeaderGuid
		{
		    
			get { return _LeaderGuid; }
			set 
			{
				// Only LeaderGuid carries a presence flag in this message. TeamMemDataList
				// presence can only be judged by its Count.
				_LeaderGuid = value;
				LeaderGuidHasVal = true;
			}
		}

        public bool LeaderGuidSpecified
        {
            get 
            {
                var tmpVal = this.LeaderGuid;
                return LeaderGuidHasVal;
            }
        }


		///<summary>字段 TeamMemDataList(2) 说明:队伍成员列表，4人</summary>
		[ProtoMember(2)]
		public List<TeamMemberInfo> TeamMemDataList = new List<TeamMemberInfo>();
	}
		///<summary>消息 GC_ActiveRewardJudge(515) 说明:激活奇遇判断</summary>
	[global::MessageAttribute(515)]
	[ProtoContract]
	public class GC_ActiveRewardJudge 
	{

		///<summary>字段 Type(1) 说明:1.木桶小游戏 2.猜灯谜 3.答题大赛</summary>
		private bool TypeHasVal;
		/// <summary>
		/// Type is required at tag 1, and nParam1 is required at tag 2. Only nParam2 (tag 3) is
		/// optional.
		/// </summary>
		public int _Type;
		[ProtoMember(1, IsRequired = true)] 
		public int Type
		{
		    
			get { return _Type; }
			set 
			{
				_Type = value;
				TypeHasVal = true;
			}
		}

        public bool TypeSpecified
        {
            get 
            {
                var tmpVal = this.Type;
                return TypeHasVal;
            }
        }

		///<summary>字段 nParam1(2) 说明:param1</summary>
		private bool nParam1HasVal;
		/// <summary>
		/// Required companion to Type. Its doc gives no meaning beyond "param1", so the class
		/// stores it without interpretation.
		/// </summary>
		public int _nParam1;
		[ProtoMember(2, IsRequired = true)] 
		public int nParam1
		{
		    
			get { return _nParam1; }
			set 
			{
				_nParam1 = value;
				nParam1HasVal = true;
			}
		}

        public bool nParam1Specified
        {
            get 
            {
                var tmpVal = this.nParam1;
                return nParam1HasVal;
            }
        }

		///<summary>字段 nParam2(3) 说明:param1</summary>
		private bool nParam2HasVal;
		/// <summary>
		/// Optional at tag 3. Its doc text repeats "param1", but the member name, flag and tag are
		/// its own.
		/// </summary>
		public int _nParam2;
		[ProtoMember(3, IsRequired = false)] 
		public int nParam2
		{
		    
			get { return _nParam2; }
			set 
			{
				_nParam2 = value;
				nParam2HasVal = true;
			}
		}

        public bool nParam2Specified
        {
            get 
            {
                var tmpVal = this.nParam2;
                return nParam2HasVal;
            }
        }
	}
		///<summary>消息 CG_RewardType(516) 说明:点击奇遇</summary>
	[global::MessageAttribute(516)]
	[ProtoContract]
	public class CG_RewardType 
	{

		///<summary>字段 Type(1) 说明:1.木桶小游戏 2.猜灯谜</summary>
		private bool TypeHasVal;
		/// <summary>
		/// Same opening pair as the reward-judge message (Type required at tag 1, nParam1 required
		/// at tag 2), followed by two optional ints.
		/// </summary>
		public int _Type;
		[ProtoMember(1, IsRequired = true)] 
		public int Type
		{
		    
			get { return _Type; }
			set 
			{
				_Type = value;
				TypeHasVal = true;
			}
		}

        public bool TypeSpecified
        {
            get 
            {
                var tmpVal = this.Type;
                return TypeHasVal;
            }
        }

		///<summary>字段 nParam1(2) 说明:param1</summary>
		private bool nParam1HasVal;
		public int _nParam1;
		[ProtoMember(2, IsRequired = true)] 
		public int nParam1
		{
		    
			get { return _nParam1; }
			set 
			{
				_nParam1 = value;
				nParam1HasVal = true;
			}
		}

        public bool nParam1Specified
        {
            get 
            {
                var tmpVal = this.nParam1;
                return nParam1HasVal;
            }
        }

		///<summary>字段 nParam2(3) 说明:param2</summary>
		private bool nParam2HasVal;
		/// <summary>
		/// Optional. With only Type and nParam1 assigned, nParam2Specified and nParam3Specified
		/// stay false.
		/// </summary>
		public int _nParam2;
		[ProtoMember(3, IsRequired = false)] 
		public int nParam2
		{
		    
			get { return _nParam2; }
			set 
			{
				_nParam2 = value;
				nParam2HasVal = true;
			}
		}

        public bool nParam2Specified
        {
            get 
            {
                var tmpVal = this.nParam2;
                return nParam2HasVal;
            }
        }

		///<summary>字段 nParam3(4) 说明:param3</summary>
		private bool nParam3HasVal;
		/// <summary>
		/// Tag 4 is the highest in this message. Each of the four members keeps its own flag.
		/// </summary>
		public int _nParam3;
		[ProtoMember(4, IsRequired = false)] 
		public int nParam3
		{
		    
			get { return _nParam3; }
			set 
			{
				_nParam3 = value;
				nParam3HasVal = true;
			}
		}

        public bool nParam3Specified
        {
            get 
            {
                var tmpVal = this.nParam3;
                return nParam3HasVal;
            }
        }
	}
		///<summary>消息 CG_BloodDecompose_Ask(517) 说明:请求血脉分解</summary>
	[global::MessageAttribute(517)]
	[ProtoContract]
	public class CG_BloodDecompose_Ask 
	{
	}
		///<summary>消息 GC_BloodDecompose_Ret(518) 说明:返回血脉分解</summary>
	[global::MessageAttribute(518)]
	[ProtoContract]
	public class GC_BloodDecompose_Ret 
	{

		///<summary>字段 Level(1) 说明:血脉层数</summary>
		private bool LevelHasVal;
		/// <summary>
		/// Response with two required ints. It needs both setters called for both flags to report
		/// true.
		/// </summary>
		public int _Level;
		[ProtoMember(1, IsRequired = true)] 
		public int Level
		{
		    
			get { return _Level; }
			set 
			{
				_Level = value;
				LevelHasVal = true;
			}
		}

        public bool LevelSpecified
        {
            get 
            {
                var tmpVal = this.Level;
                return LevelHasVal;
            }
        }

		///<summary>字段 Exp(2) 说明:血脉经验</summary>
		private bool ExpHasVal;
		/// <summary>
		/// Int experience value at tag 2, flagged independently of Level.
		/// </summary>
		public int _Exp;
		[ProtoMember(2, IsRequired = true)] 
		public int Exp
		{
		    
			get { return _Exp; }
			set 
			{
				_Exp = value;
				ExpHasVal = true;
			}
		}

        public bool ExpSpecified
        {
            get 
            {
                var tmpVal = this.Exp;
                return ExpHasVal;
            }
        }
	}
		///<summary>消息 CG_BloodMis_Ask(519) 说明:请求开始血脉任务</summary>
	[global::MessageAttribute(519)]
	[ProtoContract]
	public class CG_BloodMis_Ask 
	{

		///<summary>字段 Id(1) 说明:Task表Id</summary>
		private bool IdHasVal;
		/// <summary>
		/// The request and the reply below share the same single-member layout (Id at tag 1), so an
		/// Id can be copied from one to the other through the properties.
		/// </summary>
		public int _Id;
		[ProtoMember(1, IsRequired = true)] 
		public int Id
		{
		    
			get { return _Id; }
			set 
			{
				_Id = value;
				IdHasVal = true;
			}
		}

        public bool IdSpecified
        {
            get 
            {
                var tmpVal = this.Id;
                return IdHasVal;
            }
        }
	}
		///<summary>消息 GC_BloodMis_Ret(520) 说明:返回血脉任务开始</summary>
	[global::MessageAttribute(520)]
	[ProtoContract]
	public class GC_BloodMis_Ret 
	{

		///<summary>字段 Id(1) 说明:Task表Id</summary>
		private bool IdHasVal;
		/// <summary>
		/// Assigning Id from a received request's Id property raises IdHasVal here too. Copying the
		/// backing field instead would not.
		/// </summary>
		public int _Id;
		[ProtoMember(1, IsRequired = true)] 
		public int Id
		{
		    
			get { return _Id; }
			set 
			{
				_Id = value;
				IdHasVal = true;
			}
		}

        public bool IdSpecified
        {
            get 
            {
                var tmpVal = this.Id;
                return IdHasVal;
            }
        }
	}
		///<summary>消息 CG_ActiveBloodAwaken_Ask(521) 说明:请求血脉觉醒</summary>
	[global::MessageAttribute(521)]
	[ProtoContract]
	public class CG_ActiveBloodAwaken_Ask 
	{
	}
		///<summary>消息 CG_EndBloodAwaken_Ask(522) 说明:请求终止觉醒</summary>
	[global::MessageAttribute(522)]
	[ProtoContract]
	public class CG_EndBloodAwaken_Ask 
	{
	}
		///<summary>消息 CG_ChangePkModel(523) 说明:请求改变pk模式</summary>
	[global::MessageAttribute(523)]
	[ProtoContract]
	public class CG_ChangePkModel 
	{

		///<summary>字段 PkModelId(1) 说明:PK模式Id</summary>
		private bool PkModelIdHasVal;
		/// <summary>
		/// The PK model id is required. The tips member that follows is optional.
		/// </summary>
		public int _PkModelId;
		[ProtoMember(1, IsRequired = true)] 
		public int PkModelId
		{
		    
			get { return _PkModelId; }
			set 
			{
				_PkModelId = value;
				PkModelIdHasVal = true;
			}
		}

        public bool PkModelIdSpecified
        {
            get 
            {
                var tmpVal = this.PkModelId;
                return PkModelIdHasVal;
            }
        }

		///<summary>字段 IsNoTips(2) 说明:是否已取消提示</summary>
		private bool IsNoTipsHasVal;
		/// <summary>
		/// A bool member with a presence flag, so three states can be told apart: unset (Specified
		/// false), false, and true.
		/// </summary>
		public bool _IsNoTips;
		[ProtoMember(2, IsRequired = false)] 
		public bool IsNoTips
		{
		    
			get { return _IsNoTips; }
			set 
			{
				// Assigning false still raises IsNoTipsHasVal, so an explicit false is
				// distinguishable from never setting the member.
				_IsNoTips = value;
				IsNoTipsHasVal = true;
			}
		}

        public bool IsNoTipsSpecified
        {
            get 
            {
                var tmpVal = this.IsNoTips;
                return IsNoTipsHasVal;
            }
        }
	}
		///<summary>消息 GC_ChangePkModel(524) 说明:响应改变pk模式</summary>
	[global::MessageAttribute(524)]
	[ProtoContract]
	public class GC_ChangePkModel 
	{

		///<summary>字段 Result(1) 说明:修改结果 0 修改成功 1 结算时间未到1分钟 2 小兵仇恨状态</summary>
		private bool ResultHasVal;
		/// <summary>
		/// Per its doc, 0 means success and nonzero values are reasons for refusal. Because 0 is
		/// also the default, ResultSpecified is the way to tell an explicit success from a missing
		/// Result.
		/// </summary>
		public int _Result;
		[ProtoMember(1, IsRequired = true)] 
		public int Result
		{
		    
			get { return _Result; }
			set 
			{
				_Result = value;
				ResultHasVal = true;
			}
		}

        public bool ResultSpecified
        {
            get 
            {
            	var tmpVal = Result;
                return ResultHasVal;
            }
        }

		///<summary>字段 PkModelId(2) 说明:PK模式Id</summary>
		private bool PkModelIdHasVal;
		/// <summary>
		/// Tag 2 here, while the request above uses tag 1 for the same PkModelId. The reply shifts
		/// every member down one tag to make room for Result.
		/// </summary>
		public int _PkModelId;
		[ProtoMember(2, IsRequired = true)] 
		public int PkModelId
		{
		    
			get { return _PkModelId; }
			set 
			{
				_PkModelId = value;
				PkModelIdHasVal = true;
			}
		}

        public bool PkModelIdSpecified
        {
            get 
            {
                var tmpVal = this.PkModelId;
                return PkModelIdHasVal;
            }
        }

		///<summary>字段 IsNoTips(3) 说明:是否已取消提示</summary>
		private bool IsNoTipsHasVal;
		/// <summary>
		/// Optional bool at tag 3, mirroring the request's tag-2 IsNoTips with the same three-state
		/// presence behavior.
		/// </summary>
		public bool _IsNoTips;
		[ProtoMember(3, IsRequired = false)] 
		public bool IsNoTips
		{
		    
			get { return _IsNoTips; }
			set 
			{
				_IsNoTips = value;
				IsNoTipsHasVal = true;
			}
		}

        public bool IsNoTipsSpecified
        {
            get 
            {
                var tmpVal = this.IsNoTips;
                return IsNoTipsHasVal;
            }
        }
	}
}
