/*
 * Declares protobuf-net message contracts, each tagged with a Message number from 98 to 117,
 * carrying level and experience values, impact hits, mission data and mission requests, skill and
 * ShenTong upgrade asks and results, skill finish and cooldown updates. Almost every member
 * follows one pattern: a private presence flag, a public backing field, a ProtoMember property
 * whose setter stores the value and raises the flag, and a read-only XxxSpecified property that
 * protobuf-net consults when deciding whether to write the member. A new instance reports each of
 * these members as unspecified until its property is assigned, either by caller code or by the
 * serializer while reading a message. For members of reference type, the Specified property also
 * returns false while the value is null. The only member outside this pattern is the cooldown list
 * in GC_UpdateCoolDown, which is created with the object and has no flag.
 */
using System.Collections.Generic;

namespace Garrevex
{
	/// <summary>.
	/// 等级提升消息
	/// </summary>
	[Message (98)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_UserLevelUp
	{
		/// <summary>
		/// Presence flag for ObjId. It starts false and only the ObjId setter turns it on. No code
		/// here clears it again, so once assigned the member stays specified for the object's
		/// lifetime.
		/// </summary>
		private bool ObjIdHasVal; 
		/// <summary>
		/// Assigning this public field directly stores the value without raising ObjIdHasVal, so
		/// ObjIdSpecified keeps reporting false; go through the ObjId property when the value must
		/// count as present.
		/// </summary>
		public int _ObjId;
		/// <summary>
		/// The field number, not the property name, identifies this value on the wire. Renumbering
		/// a member makes it incompatible with peers that still use the old number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ObjId
		{
			get { return _ObjId; }
			set { _ObjId = value; ObjIdHasVal = true; }
		}
		/// <summary>
		/// The discard reads ObjId and has no effect on the result. Example: new GC_UserLevelUp()
		/// gives ObjIdSpecified false; after ObjId = 0 it gives true, even though the stored value
		/// still equals the default.
		/// </summary>
		public bool ObjIdSpecified { get { _ = ObjId; return ObjIdHasVal; } }

		private bool LevelHasVal; 
		public int _Level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; LevelHasVal = true; }
		}
		public bool LevelSpecified { get { _ = Level; return LevelHasVal; } }

		private bool ExpLeftHasVal; 
		/// <summary>
		/// A 64-bit field, so the remaining experience can go past int range, which ends at
		/// 2147483647.
		/// </summary>
		public long _ExpLeft;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long ExpLeft
		{
			get { return _ExpLeft; }
			set { _ExpLeft = value; ExpLeftHasVal = true; }
		}
		public bool ExpLeftSpecified { get { _ = ExpLeft; return ExpLeftHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 推送增加经验消息
	/// </summary>
	[Message (99)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_GainExp
	{
		/// <summary>
		/// Same flag-and-setter pattern as the level-up message. The gain is a long, while
		/// OffLineExp further down is only an int.
		/// </summary>
		private bool ExpGainHasVal; 
		public long _ExpGain;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long ExpGain
		{
			get { return _ExpGain; }
			set { _ExpGain = value; ExpGainHasVal = true; }
		}
		public bool ExpGainSpecified { get { _ = ExpGain; return ExpGainHasVal; } }

		private bool ExpTypeHasVal; 
		public int _ExpType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ExpType
		{
			get { return _ExpType; }
			set { _ExpType = value; ExpTypeHasVal = true; }
		}
		public bool ExpTypeSpecified { get { _ = ExpType; return ExpTypeHasVal; } }

		private bool OffLineExpHasVal; 
		public int _OffLineExp;
		/// <summary>
		/// Fields 3 to 6 are optional, unlike 1 and 2. For these fields the Specified flag is the
		/// only way to tell a value sent as zero from one that was never set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int OffLineExp
		{
			get { return _OffLineExp; }
			set { _OffLineExp = value; OffLineExpHasVal = true; }
		}
		public bool OffLineExpSpecified { get { _ = OffLineExp; return OffLineExpHasVal; } }

		private bool MinuteHasVal; 
		public int _Minute;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int Minute
		{
			get { return _Minute; }
			set { _Minute = value; MinuteHasVal = true; }
		}
		public bool MinuteSpecified { get { _ = Minute; return MinuteHasVal; } }

		/// <summary>
		/// Optional 64-bit value, set independently of ExpGain; nothing in this class adds the two
		/// together.
		/// </summary>
		private bool PlusExpHasVal; 
		public long _PlusExp;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public long PlusExp
		{
			get { return _PlusExp; }
			set { _PlusExp = value; PlusExpHasVal = true; }
		}
		public bool PlusExpSpecified { get { _ = PlusExp; return PlusExpHasVal; } }

		private bool IsLevelSealHasVal; 
		/// <summary>
		/// For a bool, the flag is what separates an explicit false from an untouched member.
		/// Example: a fresh message reads IsLevelSeal false with IsLevelSealSpecified false; after
		/// IsLevelSeal = false the value is unchanged but Specified turns true.
		/// </summary>
		public bool _IsLevelSeal;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public bool IsLevelSeal
		{
			get { return _IsLevelSeal; }
			set { _IsLevelSeal = value; IsLevelSealHasVal = true; }
		}
		public bool IsLevelSealSpecified { get { _ = IsLevelSeal; return IsLevelSealHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 推送获取离线经验数
	/// </summary>
	[Message (100)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_OffLineExp
	{
		/// <summary>
		/// Here OffLineExp is field 1 and required, whereas the member of the same name in
		/// GC_GainExp is optional field 3. The two classes number their members independently.
		/// </summary>
		private bool OffLineExpHasVal; 
		public int _OffLineExp;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int OffLineExp
		{
			get { return _OffLineExp; }
			set { _OffLineExp = value; OffLineExpHasVal = true; }
		}
		public bool OffLineExpSpecified { get { _ = OffLineExp; return OffLineExpHasVal; } }

		private bool LevelLimitHasVal; 
		/// <summary>
		/// Optional bool. Reading LevelLimit on a message that never received it gives false, so
		/// check LevelLimitSpecified before treating false as a sent value.
		/// </summary>
		public bool _LevelLimit;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public bool LevelLimit
		{
			get { return _LevelLimit; }
			set { _LevelLimit = value; LevelLimitHasVal = true; }
		}
		public bool LevelLimitSpecified { get { _ = LevelLimit; return LevelLimitHasVal; } }

		private bool MinuteHasVal; 
		/// <summary>
		/// Optional int with its own flag. It is set independently of OffLineExp, and no code here
		/// relates the two values.
		/// </summary>
		public int _Minute;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int Minute
		{
			get { return _Minute; }
			set { _Minute = value; MinuteHasVal = true; }
		}
		public bool MinuteSpecified { get { _ = Minute; return MinuteHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 增加Impact的执行次数
	/// </summary>
	[Message (101)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_Impact_Hit
	{
		/// <summary>
		/// Required field 1. The hit message mixes required members (1 and 4) with optional ones
		/// (2, 3, 5 and 6), so field order does not follow which members are required.
		/// </summary>
		private bool ImpactIdHasVal; 
		public int _ImpactId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ImpactId
		{
			get { return _ImpactId; }
			set { _ImpactId = value; ImpactIdHasVal = true; }
		}
		public bool ImpactIdSpecified { get { _ = ImpactId; return ImpactIdHasVal; } }

		private bool SkillIdHasVal; 
		public int _SkillId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int SkillId
		{
			get { return _SkillId; }
			set { _SkillId = value; SkillIdHasVal = true; }
		}
		public bool SkillIdSpecified { get { _ = SkillId; return SkillIdHasVal; } }

		private bool SenderIdHasVal; 
		/// <summary>
		/// Optional like SkillId. A reader that gets a zero should consult SenderIdSpecified before
		/// taking zero as a real id.
		/// </summary>
		public int _SenderId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int SenderId
		{
			get { return _SenderId; }
			set { _SenderId = value; SenderIdHasVal = true; }
		}
		public bool SenderIdSpecified { get { _ = SenderId; return SenderIdHasVal; } }

		private bool ReceiverIdHasVal; 
		public int _ReceiverId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int ReceiverId
		{
			get { return _ReceiverId; }
			set { _ReceiverId = value; ReceiverIdHasVal = true; }
		}
		public bool ReceiverIdSpecified { get { _ = ReceiverId; return ReceiverIdHasVal; } }

		private bool CountHasVal; 
		/// <summary>
		/// Unsigned, so the range is 0 to 4294967295. Assigning a negative int needs an explicit
		/// cast, which wraps around, for example -1 becomes 4294967295.
		/// </summary>
		public uint _Count;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public uint Count
		{
			get { return _Count; }
			set { _Count = value; CountHasVal = true; }
		}
		public bool CountSpecified { get { _ = Count; return CountHasVal; } }

		private bool IntervalHasVal; 
		/// <summary>
		/// Unsigned optional value that follows the same pattern as Count, with its own presence
		/// flag.
		/// </summary>
		public uint _Interval;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public uint Interval
		{
			get { return _Interval; }
			set { _Interval = value; IntervalHasVal = true; }
		}
		public bool IntervalSpecified { get { _ = Interval; return IntervalHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 任务列表应答
	/// </summary>
	[Message (102)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_Sync_MissionList
	{
		private bool missionDataHasVal; 
		/// <summary>
		/// Holds a reference to the assigned object, not a copy, so changes made to that object
		/// after assignment are what gets serialized.
		/// </summary>
		public WELTATROMission _missionData;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public WELTATROMission missionData
		{
			get { return _missionData; }
			set { _missionData = value; missionDataHasVal = true; }
		}
		/// <summary>
		/// Unlike the value-type members, this check also tests for null. Example: missionData =
		/// null raises missionDataHasVal, yet missionDataSpecified still returns false because the
		/// null test runs first.
		/// </summary>
		public bool missionDataSpecified { get { return missionData == null? false : missionDataHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 任务存贮版本号
	/// </summary>
	[Message (103)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_Sync_MissionCommitFlag
	{
		private bool MissionCommitFlagHasVal; 
		/// <summary>
		/// The setter keeps the caller's array itself, so later writes to that array show through
		/// MissionCommitFlag and reach the serializer.
		/// </summary>
		public byte[] _MissionCommitFlag;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public byte[] MissionCommitFlag
		{
			get { return _MissionCommitFlag; }
			set { _MissionCommitFlag = value; MissionCommitFlagHasVal = true; }
		}
		/// <summary>
		/// Only a null array reads as unspecified. An empty array assigned through the setter
		/// counts as specified, because it is not null.
		/// </summary>
		public bool MissionCommitFlagSpecified { get { return MissionCommitFlag == null? false : MissionCommitFlagHasVal; } }

		private bool MissionIdHasVal; 
		public int _MissionId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int MissionId
		{
			get { return _MissionId; }
			set { _MissionId = value; MissionIdHasVal = true; }
		}
		public bool MissionIdSpecified { get { _ = MissionId; return MissionIdHasVal; } }

		private bool commitedHasVal; 
		/// <summary>
		/// Required bool field 3. It is written as sent, and its flag distinguishes an assigned
		/// false from a member never touched.
		/// </summary>
		public bool _commited;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool commited
		{
			get { return _commited; }
			set { _commited = value; commitedHasVal = true; }
		}
		public bool commitedSpecified { get { _ = commited; return commitedHasVal; } }

		private bool showDialogueHasVal; 
		/// <summary>
		/// Required field 4, following the same bool pattern as commited.
		/// </summary>
		public bool _showDialogue;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public bool showDialogue
		{
			get { return _showDialogue; }
			set { _showDialogue = value; showDialogueHasVal = true; }
		}
		public bool showDialogueSpecified { get { _ = showDialogue; return showDialogueHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 增加任务
	/// </summary>
	[Message (104)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_AddMission
	{
		private bool missionUnitHasVal; 
		/// <summary>
		/// Reference-typed member with the same rule as missionData: it counts as specified only
		/// when it has been assigned and is not null.
		/// </summary>
		public WELTATROMissionUnit _missionUnit;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public WELTATROMissionUnit missionUnit
		{
			get { return _missionUnit; }
			set { _missionUnit = value; missionUnitHasVal = true; }
		}
		public bool missionUnitSpecified { get { return missionUnit == null? false : missionUnitHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 删除任务
	/// </summary>
	[Message (105)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_DelMission
	{
		private bool missionIdHasVal; 
		/// <summary>
		/// The single required field of this message. A new instance reports it unspecified until
		/// the id is assigned.
		/// </summary>
		public int _missionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int missionId
		{
			get { return _missionId; }
			set { _missionId = value; missionIdHasVal = true; }
		}
		public bool missionIdSpecified { get { _ = missionId; return missionIdHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 服务器推送的设置任务状态
	/// </summary>
	[Message (106)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_SetMissionState
	{
		private bool MissionIdHasVal; 
		public int _MissionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int MissionId
		{
			get { return _MissionId; }
			set { _MissionId = value; MissionIdHasVal = true; }
		}
		public bool MissionIdSpecified { get { _ = MissionId; return MissionIdHasVal; } }

		private bool StateHasVal; 
		/// <summary>
		/// Plain int with no range check here. Any int, including negative values, is stored and
		/// flagged as present.
		/// </summary>
		public int _State;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int State
		{
			get { return _State; }
			set { _State = value; StateHasVal = true; }
		}
		public bool StateSpecified { get { _ = State; return StateHasVal; } }

		private bool SelectNumHasVal; 
		/// <summary>
		/// Required field 3. The accept and complete request messages also carry a selectNum, each
		/// under its own field number.
		/// </summary>
		public int _SelectNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int SelectNum
		{
			get { return _SelectNum; }
			set { _SelectNum = value; SelectNumHasVal = true; }
		}
		public bool SelectNumSpecified { get { _ = SelectNum; return SelectNumHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 设置任务数据
	/// </summary>
	[Message (107)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_SetMissionParam
	{
		private bool MissionIdHasVal; 
		public int _MissionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int MissionId
		{
			get { return _MissionId; }
			set { _MissionId = value; MissionIdHasVal = true; }
		}
		public bool MissionIdSpecified { get { _ = MissionId; return MissionIdHasVal; } }

		private bool ParamIndexHasVal; 
		/// <summary>
		/// Required int index. This class does not check it against any bound, so range checking is
		/// left to whoever reads the message.
		/// </summary>
		public int _ParamIndex;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ParamIndex
		{
			get { return _ParamIndex; }
			set { _ParamIndex = value; ParamIndexHasVal = true; }
		}
		public bool ParamIndexSpecified { get { _ = ParamIndex; return ParamIndexHasVal; } }

		private bool ParamValueHasVal; 
		/// <summary>
		/// Value paired with ParamIndex in the same message. Both are required and both are stored
		/// without checks.
		/// </summary>
		public int _ParamValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int ParamValue
		{
			get { return _ParamValue; }
			set { _ParamValue = value; ParamValueHasVal = true; }
		}
		public bool ParamValueSpecified { get { _ = ParamValue; return ParamValueHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 接任务
	/// </summary>
	[Message (108)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_MissionAccept
	{
		private bool missionIdHasVal; 
		public int _missionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int missionId
		{
			get { return _missionId; }
			set { _missionId = value; missionIdHasVal = true; }
		}
		public bool missionIdSpecified { get { _ = missionId; return missionIdHasVal; } }

		private bool roundIdHasVal; 
		/// <summary>
		/// Required field 2. Like each member here, it is only flagged as present once assigned
		/// through roundId.
		/// </summary>
		public int _roundId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int roundId
		{
			get { return _roundId; }
			set { _roundId = value; roundIdHasVal = true; }
		}
		public bool roundIdSpecified { get { _ = roundId; return roundIdHasVal; } }

		private bool selectNumHasVal; 
		public int _selectNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int selectNum
		{
			get { return _selectNum; }
			set { _selectNum = value; selectNumHasVal = true; }
		}
		public bool selectNumSpecified { get { _ = selectNum; return selectNumHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 完成任务
	/// </summary>
	[Message (109)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_MissionComplete
	{
		private bool missionIdHasVal; 
		public int _missionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int missionId
		{
			get { return _missionId; }
			set { _missionId = value; missionIdHasVal = true; }
		}
		public bool missionIdSpecified { get { _ = missionId; return missionIdHasVal; } }

		private bool bindIdHasVal; 
		/// <summary>
		/// A 64-bit identifier, unlike the int missionId that sits beside it in the same message.
		/// </summary>
		public long _bindId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long bindId
		{
			get { return _bindId; }
			set { _bindId = value; bindIdHasVal = true; }
		}
		public bool bindIdSpecified { get { _ = bindId; return bindIdHasVal; } }

		private bool doubleExpHasVal; 
		/// <summary>
		/// Required bool. Leaving it unassigned keeps doubleExpSpecified false, while assigning
		/// false makes it true.
		/// </summary>
		public bool _doubleExp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool doubleExp
		{
			get { return _doubleExp; }
			set { _doubleExp = value; doubleExpHasVal = true; }
		}
		public bool doubleExpSpecified { get { _ = doubleExp; return doubleExpHasVal; } }

		private bool selectNumHasVal; 
		public int _selectNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int selectNum
		{
			get { return _selectNum; }
			set { _selectNum = value; selectNumHasVal = true; }
		}
		public bool selectNumSpecified { get { _ = selectNum; return selectNumHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 放弃任务
	/// </summary>
	[Message (110)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_MissionAbandon
	{
		private bool missionIdHasVal; 
		/// <summary>
		/// The abandon request carries only this one required id.
		/// </summary>
		public int _missionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int missionId
		{
			get { return _missionId; }
			set { _missionId = value; missionIdHasVal = true; }
		}
		public bool missionIdSpecified { get { _ = missionId; return missionIdHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 进入区域询问
	/// </summary>
	[Message (111)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_EnterArea_Ask
	{
		private bool missionIdHasVal; 
		public int _missionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int missionId
		{
			get { return _missionId; }
			set { _missionId = value; missionIdHasVal = true; }
		}
		public bool missionIdSpecified { get { _ = missionId; return missionIdHasVal; } }

		private bool areaIdHasVal; 
		/// <summary>
		/// Required field 2, sent together with missionId in the same request.
		/// </summary>
		public int _areaId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int areaId
		{
			get { return _areaId; }
			set { _areaId = value; areaIdHasVal = true; }
		}
		public bool areaIdSpecified { get { _ = areaId; return areaIdHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 升级技能
	/// </summary>
	[Message (112)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_UpgradeSkillLevel_Ask
	{
		private bool SkillIdHasVal; 
		/// <summary>
		/// The upgrade ask carries only the skill id. GC_UpgradeSkillLevel_Ret below echoes the
		/// same id as its field 1.
		/// </summary>
		public int _SkillId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int SkillId
		{
			get { return _SkillId; }
			set { _SkillId = value; SkillIdHasVal = true; }
		}
		public bool SkillIdSpecified { get { _ = SkillId; return SkillIdHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 升级技能
	/// </summary>
	[Message (113)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_UpgradeSkillLevel_Ret
	{
		private bool SkillIdHasVal; 
		public int _SkillId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int SkillId
		{
			get { return _SkillId; }
			set { _SkillId = value; SkillIdHasVal = true; }
		}
		public bool SkillIdSpecified { get { _ = SkillId; return SkillIdHasVal; } }

		private bool RetHasVal; 
		/// <summary>
		/// Int result code paired with SkillId. This class defines no meaning for its values.
		/// </summary>
		public int _Ret;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Ret
		{
			get { return _Ret; }
			set { _Ret = value; RetHasVal = true; }
		}
		public bool RetSpecified { get { _ = Ret; return RetHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 升级神通
	/// </summary>
	[Message (114)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_UpgradeShenTongLevel_Ask
	{
		private bool ShenTongIdHasVal; 
		/// <summary>
		/// Same single-id shape as the skill upgrade ask, for ShenTongId.
		/// </summary>
		public int _ShenTongId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ShenTongId
		{
			get { return _ShenTongId; }
			set { _ShenTongId = value; ShenTongIdHasVal = true; }
		}
		public bool ShenTongIdSpecified { get { _ = ShenTongId; return ShenTongIdHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 升级神通
	/// </summary>
	[Message (115)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_UpgradeShenTongLevel_Ret
	{
		private bool ShenTongIdHasVal; 
		public int _ShenTongId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ShenTongId
		{
			get { return _ShenTongId; }
			set { _ShenTongId = value; ShenTongIdHasVal = true; }
		}
		public bool ShenTongIdSpecified { get { _ = ShenTongId; return ShenTongIdHasVal; } }

		private bool RetHasVal; 
		/// <summary>
		/// Result code for the ShenTong upgrade. It is an int with no values defined in this class.
		/// </summary>
		public int _Ret;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Ret
		{
			get { return _Ret; }
			set { _Ret = value; RetHasVal = true; }
		}
		public bool RetSpecified { get { _ = Ret; return RetHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 技能使用完成
	/// </summary>
	[Message (116)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_Skill_Finish
	{
		private bool ObjIdHasVal; 
		public int _ObjId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ObjId
		{
			get { return _ObjId; }
			set { _ObjId = value; ObjIdHasVal = true; }
		}
		public bool ObjIdSpecified { get { _ = ObjId; return ObjIdHasVal; } }

		private bool FininshTypeHasVal; 
		/// <summary>
		/// Keep the member name as spelled. On the wire only field number 2 matters, but code that
		/// uses the type refers to FininshType.
		/// </summary>
		public int _FininshType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int FininshType
		{
			get { return _FininshType; }
			set { _FininshType = value; FininshTypeHasVal = true; }
		}
		public bool FininshTypeSpecified { get { _ = FininshType; return FininshTypeHasVal; } }

	}
}
namespace Garrevex
{
	/// <summary>.
	/// 更新CD信息
	/// </summary>
	[Message (117)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_UpdateCoolDown
	{
		/// <summary>
		/// This repeated member has no presence flag and no Specified property. It is created with
		/// the object, so it is never null on a new instance, and an empty list contributes no
		/// entries to the encoded message. protobuf-net adds the entries it decodes to this
		/// existing list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public global::System.Collections.Generic.List<WELTATROCoolDownUnit> m_CdData = new global::System.Collections.Generic.List<WELTATROCoolDownUnit>();
		private bool AutomaticStatuHasVal; 
		/// <summary>
		/// Optional int with the usual flag. It is separate from the cooldown list, so sending the
		/// list never marks this member as present.
		/// </summary>
		public int _AutomaticStatu;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int AutomaticStatu
		{
			get { return _AutomaticStatu; }
			set { _AutomaticStatu = value; AutomaticStatuHasVal = true; }
		}
		public bool AutomaticStatuSpecified { get { _ = AutomaticStatu; return AutomaticStatuHasVal; } }

	}
}
