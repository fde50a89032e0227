/*
 * Declares protobuf-net message contracts, one class per message, each tagged through the Message
 * attribute with a ushort number from 80 to 94. Every scalar member follows one scheme: a public
 * backing field, a property whose setter stores the value and raises a private flag, and a
 * read-only Specified property that reports the flag, so protobuf-net can tell an assigned value
 * from one never touched. Repeated members are plain lists created with the object and carry no
 * flag. GC_DispatchEventList nests Struct_ScriptEventItem entries, so that type serves both as a
 * list element and as a numbered message of its own.
 */
using System.Collections.Generic;

#pragma warning disable CS1591, CS0612, CS3021
namespace Garrevex
{
	/// <summary>
	/// Carries thirteen optional fields, and a sender may fill any subset of them. A receiver
	/// checks each XSpecified property to learn which fields were set, because an unset int still
	/// reads as 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)80)]
	public class GC_SyncAttr
    {
        /// <summary>
        /// Only the Ap setter sets this flag, and nothing clears it. Once it is true, it stays true
        /// for the life of the object, because no member resets it.
        /// </summary>
        private bool ApHasVal;
		/// <summary>
		/// This field is public and writable. Assigning _Ap directly skips the setter and leaves
		/// ApHasVal false, so ApSpecified stays false even though the field holds a value.
		/// </summary>
		public int _Ap;
		/// <summary>
		/// Field number 1 on the wire. The data is identified by these numbers, not by the member
		/// names, so changing a number breaks compatibility with peers that still use the old one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int Ap { get => _Ap; set {  _Ap = value; ApHasVal = true; } }
		/// <summary>
		/// protobuf-net reads a member's XSpecified property when it decides whether to write that
		/// member. An Ap that was never assigned is therefore left out, even though it reads as 0.
		/// </summary>
		public bool ApSpecified { get => ApHasVal; }
        private bool KillerNameHasVal;
		public string _KillerName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public string KillerName { get => _KillerName; set { _KillerName = value; KillerNameHasVal = true; } }
		/// <summary>
		/// Both conditions must hold. Assigning null through the setter raises the flag, but the
		/// null check still returns false, so a null name never counts as present.
		/// </summary>
		public bool KillerNameSpecified { get => this.KillerName != default(string) && KillerNameHasVal; }
        private bool VictimNameHasVal;
		public string _VictimName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public string VictimName { get => _VictimName; set { _VictimName = value; VictimNameHasVal = true; } }
		/// <summary>
		/// Example: a fresh object gives false. After VictimName = null it is still false. After
		/// assigning any non-null text it becomes true.
		/// </summary>
		public bool VictimNameSpecified { get => this.VictimName != default(string) && VictimNameHasVal; }
        private bool PkValueHasVal;
		public int _PkValue;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int PkValue { get => _PkValue; set {  _PkValue = value; PkValueHasVal = true; } }
		/// <summary>
		/// The flag decides, not the value. An explicit PkValue = 0 reports true, which is
		/// different from never assigning PkValue at all.
		/// </summary>
		public bool PkValueSpecified { get => PkValueHasVal; }
        private bool ServerLevelHasVal;
		public int _ServerLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int ServerLevel { get => _ServerLevel; set {  _ServerLevel = value; ServerLevelHasVal = true; } }
		public bool ServerLevelSpecified { get => ServerLevelHasVal; }
        private bool LastDeathTimeHasVal;
		public long _LastDeathTime;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public long LastDeathTime { get => _LastDeathTime; set {  _LastDeathTime = value; LastDeathTimeHasVal = true; } }
		public bool LastDeathTimeSpecified { get => LastDeathTimeHasVal; }
        private bool SilenceTimeHasVal;
		public long _SilenceTime;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public long SilenceTime { get => _SilenceTime; set {  _SilenceTime = value; SilenceTimeHasVal = true; } }
		public bool SilenceTimeSpecified { get => SilenceTimeHasVal; }
        private bool WingIdHasVal;
		public int _WingId;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public int WingId { get => _WingId; set {  _WingId = value; WingIdHasVal = true; } }
		public bool WingIdSpecified { get => WingIdHasVal; }
        private bool ScenePointHasVal;
		public int _ScenePoint;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
		public int ScenePoint { get => _ScenePoint; set {  _ScenePoint = value; ScenePointHasVal = true; } }
		public bool ScenePointSpecified { get => ScenePointHasVal; }
        private bool LevenSceneTimeHasVal;
		public long _LevenSceneTime;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false)]
		public long LevenSceneTime { get => _LevenSceneTime; set {  _LevenSceneTime = value; LevenSceneTimeHasVal = true; } }
		public bool LevenSceneTimeSpecified { get => LevenSceneTimeHasVal; }
        private bool LingGangValueHasVal;
		public long _LingGangValue;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false)]
		public long LingGangValue { get => _LingGangValue; set {  _LingGangValue = value; LingGangValueHasVal = true; } }
		public bool LingGangValueSpecified { get => LingGangValueHasVal; }
        private bool ShenYuLevelHasVal;
		public int _ShenYuLevel;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false)]
		public int ShenYuLevel { get => _ShenYuLevel; set {  _ShenYuLevel = value; ShenYuLevelHasVal = true; } }
		public bool ShenYuLevelSpecified { get => ShenYuLevelHasVal; }
        /// <summary>
        /// Field 13 is the highest number in GC_SyncAttr. A new member needs a number not yet used
        /// in this class, such as 14.
        /// </summary>
        private bool HuaShenLevelHasVal;
		public int _HuaShenLevel;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false)]
		public int HuaShenLevel { get => _HuaShenLevel; set {  _HuaShenLevel = value; HuaShenLevelHasVal = true; } }
		public bool HuaShenLevelSpecified { get => HuaShenLevelHasVal; }
    }

	/// <summary>
	/// Every member is marked IsRequired = true, yet each still has a Specified flag. A new
	/// instance reports all six members as unspecified until each setter has run.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)81)]
	public class GC_Dash_Skill
    {
        private bool ObjIdHasVal;
		public int _ObjId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ObjId { get => _ObjId; set {  _ObjId = value; ObjIdHasVal = true; } }
		public bool ObjIdSpecified { get => ObjIdHasVal; }
        private bool DashTypeHasVal;
		public int _DashType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int DashType { get => _DashType; set {  _DashType = value; DashTypeHasVal = true; } }
		public bool DashTypeSpecified { get => DashTypeHasVal; }
        private bool DashDurationHasVal;
		public int _DashDuration;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int DashDuration { get => _DashDuration; set {  _DashDuration = value; DashDurationHasVal = true; } }
		public bool DashDurationSpecified { get => DashDurationHasVal; }
        private bool DelayDashTimeHasVal;
		public int _DelayDashTime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int DelayDashTime { get => _DelayDashTime; set {  _DelayDashTime = value; DelayDashTimeHasVal = true; } }
		public bool DelayDashTimeSpecified { get => DelayDashTimeHasVal; }
        /// <summary>
        /// Only X and Z coordinates are carried. This type has no Y member.
        /// </summary>
        private bool TargetXHasVal;
		public float _TargetX;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public float TargetX { get => _TargetX; set {  _TargetX = value; TargetXHasVal = true; } }
		public bool TargetXSpecified { get => TargetXHasVal; }
        private bool TargetZHasVal;
		public float _TargetZ;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public float TargetZ { get => _TargetZ; set {  _TargetZ = value; TargetZHasVal = true; } }
		public bool TargetZSpecified { get => TargetZHasVal; }
    }

	/// <summary>
	/// Type is required and Auto is optional. Auto's flag lets a reader tell an explicit false from
	/// a value that was never set, which the bool alone cannot do.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)82)]
	public class CG_Player_ReLive
    {
        private bool TypeHasVal;
		public int _Type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type { get => _Type; set {  _Type = value; TypeHasVal = true; } }
		public bool TypeSpecified { get => TypeHasVal; }
        private bool AutoHasVal;
		public bool _Auto;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public bool Auto { get => _Auto; set {  _Auto = value; AutoHasVal = true; } }
		public bool AutoSpecified { get => AutoHasVal; }
    }

	/// <summary>
	/// Result is the only required member. KillerName, KillerGuid and CostType are optional, so a
	/// reader should check their Specified properties before relying on them.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)83)]
	public class GC_Player_ReLive
    {
        private bool ResultHasVal;
		public int _Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Result { get => _Result; set {  _Result = value; ResultHasVal = true; } }
		public bool ResultSpecified { get => ResultHasVal; }
        private bool KillerNameHasVal;
		public string _KillerName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public string KillerName { get => _KillerName; set { _KillerName = value; KillerNameHasVal = true; } }
		/// <summary>
		/// This is declared separately from GC_SyncAttr's KillerNameSpecified. The classes share no
		/// base type, so any change to this pattern must be repeated in each class that uses it.
		/// </summary>
		public bool KillerNameSpecified { get => this.KillerName != default(string) && KillerNameHasVal; }
        private bool KillerGuidHasVal;
		public long _KillerGuid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public long KillerGuid { get => _KillerGuid; set {  _KillerGuid = value; KillerGuidHasVal = true; } }
		public bool KillerGuidSpecified { get => KillerGuidHasVal; }
        private bool CostTypeHasVal;
		public int _CostType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int CostType { get => _CostType; set {  _CostType = value; CostTypeHasVal = true; } }
		public bool CostTypeSpecified { get => CostTypeHasVal; }
    }

	/// <summary>
	/// TargetId is required and IsMissLimit is optional. A default false and an omitted IsMissLimit
	/// look the same unless IsMissLimitSpecified is checked.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)84)]
	public class GC_Impact_Miss
    {
        private bool TargetIdHasVal;
		public int _TargetId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int TargetId { get => _TargetId; set {  _TargetId = value; TargetIdHasVal = true; } }
		public bool TargetIdSpecified { get => TargetIdHasVal; }
        private bool IsMissLimitHasVal;
		public bool _IsMissLimit;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public bool IsMissLimit { get => _IsMissLimit; set {  _IsMissLimit = value; IsMissLimitHasVal = true; } }
		public bool IsMissLimitSpecified { get => IsMissLimitHasVal; }
    }

	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)85)]
	public class CG_ScriptDefaultEvent
    {
        /// <summary>
        /// These member names are lower-case, unlike the PascalCase names above. The names matter
        /// only in code, since the wire carries only the field number.
        /// </summary>
        private bool npcIdHasVal;
		public int _npcId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int npcId { get => _npcId; set {  _npcId = value; npcIdHasVal = true; } }
		public bool npcIdSpecified { get => npcIdHasVal; }
    }

	/// <summary>
	/// Uses the same npcId at field 1 as CG_ScriptDefaultEvent and adds scriptId and exIndex as
	/// fields 2 and 3. A payload holding only field 1 decodes into either type, so the bytes alone
	/// do not say which message was meant.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)86)]
	public class CG_ScriptEventRequest
    {
        private bool npcIdHasVal;
		public int _npcId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int npcId { get => _npcId; set {  _npcId = value; npcIdHasVal = true; } }
		public bool npcIdSpecified { get => npcIdHasVal; }
        private bool scriptIdHasVal;
		public int _scriptId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int scriptId { get => _scriptId; set {  _scriptId = value; scriptIdHasVal = true; } }
		public bool scriptIdSpecified { get => scriptIdHasVal; }
        private bool exIndexHasVal;
		public int _exIndex;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int exIndex { get => _exIndex; set {  _exIndex = value; exIndexHasVal = true; } }
		public bool exIndexSpecified { get => exIndexHasVal; }
    }
	
	/// <summary>
	/// This type is the element of GC_DispatchEventList.itemList, where each item is encoded as a
	/// nested message under field 2. It also carries its own Message number, 87.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)87)]
	public class Struct_ScriptEventItem
    {
        private bool typeHasVal;
		public int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int type { get => _type; set {  _type = value; typeHasVal = true; } }
		public bool typeSpecified { get => typeHasVal; }
        private bool stateHasVal;
		public int _state;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int state { get => _state; set {  _state = value; stateHasVal = true; } }
		public bool stateSpecified { get => stateHasVal; }
        private bool indexHasVal;
		public int _index;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int index { get => _index; set {  _index = value; indexHasVal = true; } }
		public bool indexSpecified { get => indexHasVal; }
        private bool strStringHasVal;
		public string _strString;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public string strString { get => _strString; set { _strString = value; strStringHasVal = true; } }
		/// <summary>
		/// The field is marked required in the contract, but strStringSpecified still returns false
		/// for null. A null strString therefore counts as not present, even after the setter has
		/// run.
		/// </summary>
		public bool strStringSpecified { get => this.strString != default(string) && strStringHasVal; }
        private bool scriptIdHasVal;
		public int _scriptId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int scriptId { get => _scriptId; set {  _scriptId = value; scriptIdHasVal = true; } }
		public bool scriptIdSpecified { get => scriptIdHasVal; }
        private bool uiIdHasVal;
		public int _uiId;
		/// <summary>
		/// Fields 6 and 7 are the only optional members of this type. A reader can check
		/// uiIdSpecified and platformIdSpecified before using either value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public int uiId { get => _uiId; set {  _uiId = value; uiIdHasVal = true; } }
		public bool uiIdSpecified { get => uiIdHasVal; }
        private bool platformIdHasVal;
		public int _platformId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public int platformId { get => _platformId; set {  _platformId = value; platformIdHasVal = true; } }
		public bool platformIdSpecified { get => platformIdHasVal; }
    }

	/// <summary>
	/// Groups one npcId with any number of Struct_ScriptEventItem entries and an isMain flag. Only
	/// npcId and isMain carry Specified flags.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)88)]
	public class GC_DispatchEventList
    {
        private bool npcIdHasVal;
		public int _npcId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int npcId { get => _npcId; set {  _npcId = value; npcIdHasVal = true; } }
		public bool npcIdSpecified { get => npcIdHasVal; }
		/// <summary>
		/// This repeated field has no Specified flag. An empty list writes nothing, so a reader
		/// cannot tell an empty list from an absent one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public List<global::Garrevex.Struct_ScriptEventItem> itemList = new List<global::Garrevex.Struct_ScriptEventItem>();
        private bool isMainHasVal;
		public bool _isMain;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool isMain { get => _isMain; set {  _isMain = value; isMainHasVal = true; } }
		public bool isMainSpecified { get => isMainHasVal; }
    }

	/// <summary>
	/// All five scalars are required and flagged, and Attrs is the only member without a flag. With
	/// protobuf-net defaults, the List&lt;int&gt; is written as one entry per element rather than
	/// packed.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)89)]
	public class GC_Buff_Add
    {
        private bool ImpactIdHasVal;
		public int _ImpactId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ImpactId { get => _ImpactId; set {  _ImpactId = value; ImpactIdHasVal = true; } }
		public bool ImpactIdSpecified { get => ImpactIdHasVal; }
        private bool LogicIdHasVal;
		public int _LogicId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int LogicId { get => _LogicId; set {  _LogicId = value; LogicIdHasVal = true; } }
		public bool LogicIdSpecified { get => LogicIdHasVal; }
        private bool StartTimeHasVal;
		public long _StartTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long StartTime { get => _StartTime; set {  _StartTime = value; StartTimeHasVal = true; } }
		public bool StartTimeSpecified { get => StartTimeHasVal; }
        private bool DurationHasVal;
		public long _Duration;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public long Duration { get => _Duration; set {  _Duration = value; DurationHasVal = true; } }
		public bool DurationSpecified { get => DurationHasVal; }
        private bool OverLayCountHasVal;
		public int _OverLayCount;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int OverLayCount { get => _OverLayCount; set {  _OverLayCount = value; OverLayCountHasVal = true; } }
		public bool OverLayCountSpecified { get => OverLayCountHasVal; }
		/// <summary>
		/// Attrs follows the same list rule as itemList: decoding appends, so a reused instance
		/// builds up values. Example: an object holding [1,2] that decodes [3] ends with [1,2,3].
		/// </summary>
		[global::ProtoBuf.ProtoMember(6)]
		public List<int> Attrs = new List<int>();
    }

	/// <summary>
	/// Names the buff by impactId alone. The matching GC_Buff_Add field is ImpactId with a capital
	/// I, so the two messages are linked only by the value they carry, not by shared code.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)90)]
	public class GC_Buff_End
    {
        private bool impactIdHasVal;
		public int _impactId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int impactId { get => _impactId; set {  _impactId = value; impactIdHasVal = true; } }
		public bool impactIdSpecified { get => impactIdHasVal; }
    }

	/// <summary>
	/// effectId and targetId are required, while posX and posZ are optional. A reader can use
	/// posXSpecified and posZSpecified to tell a position of 0 from no position at all.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)91)]
	public class GC_ShowBuff_Effect
    {
        private bool effectIdHasVal;
		public int _effectId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int effectId { get => _effectId; set {  _effectId = value; effectIdHasVal = true; } }
		public bool effectIdSpecified { get => effectIdHasVal; }
        private bool targetIdHasVal;
		public int _targetId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int targetId { get => _targetId; set {  _targetId = value; targetIdHasVal = true; } }
		public bool targetIdSpecified { get => targetIdHasVal; }
        private bool posXHasVal;
		public float _posX;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public float posX { get => _posX; set {  _posX = value; posXHasVal = true; } }
		public bool posXSpecified { get => posXHasVal; }
        private bool posZHasVal;
		public float _posZ;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public float posZ { get => _posZ; set {  _posZ = value; posZHasVal = true; } }
		public bool posZSpecified { get => posZHasVal; }
    }

	/// <summary>
	/// Uses the same effectId and targetId pair as GC_ShowBuff_Effect at fields 1 and 2. In place
	/// of a position it adds a required IsStopAll bool.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)92)]
	public class GC_EndBuff_Effect
    {
        private bool effectIdHasVal;
		public int _effectId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int effectId { get => _effectId; set {  _effectId = value; effectIdHasVal = true; } }
		public bool effectIdSpecified { get => effectIdHasVal; }
        private bool targetIdHasVal;
		public int _targetId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int targetId { get => _targetId; set {  _targetId = value; targetIdHasVal = true; } }
		public bool targetIdSpecified { get => targetIdHasVal; }
        private bool IsStopAllHasVal;
		public bool _IsStopAll;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool IsStopAll { get => _IsStopAll; set {  _IsStopAll = value; IsStopAllHasVal = true; } }
		public bool IsStopAllSpecified { get => IsStopAllHasVal; }
    }

	/// <summary>
	/// All four members are required and flagged. IsHideModel is a plain bool, so its false value
	/// can be told apart from an unset one only through IsHideModelSpecified.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)93)]
	public class GC_TrapTriggerEffect
    {
        private bool TrapObjIdHasVal;
		public int _TrapObjId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int TrapObjId { get => _TrapObjId; set {  _TrapObjId = value; TrapObjIdHasVal = true; } }
		public bool TrapObjIdSpecified { get => TrapObjIdHasVal; }
        private bool StartEffectIdHasVal;
		public int _StartEffectId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int StartEffectId { get => _StartEffectId; set {  _StartEffectId = value; StartEffectIdHasVal = true; } }
		public bool StartEffectIdSpecified { get => StartEffectIdHasVal; }
        private bool EndEffectIdHasVal;
		public int _EndEffectId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int EndEffectId { get => _EndEffectId; set {  _EndEffectId = value; EndEffectIdHasVal = true; } }
		public bool EndEffectIdSpecified { get => EndEffectIdHasVal; }
        private bool IsHideModelHasVal;
		public bool _IsHideModel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public bool IsHideModel { get => _IsHideModel; set {  _IsHideModel = value; IsHideModelHasVal = true; } }
		public bool IsHideModelSpecified { get => IsHideModelHasVal; }
    }

	/// <summary>
	/// Pairs an ObjId with a float MoveSpeed. Protobuf encodes a float as four fixed bytes, so the
	/// value arrives unchanged at float precision.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message((ushort)94)]
	public class GC_MoveSpeedChange
    {
        private bool ObjIdHasVal;
		public int _ObjId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ObjId { get => _ObjId; set {  _ObjId = value; ObjIdHasVal = true; } }
		public bool ObjIdSpecified { get => ObjIdHasVal; }
        private bool MoveSpeedHasVal;
		public float _MoveSpeed;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public float MoveSpeed { get => _MoveSpeed; set {  _MoveSpeed = value; MoveSpeedHasVal = true; } }
		public bool MoveSpeedSpecified { get => MoveSpeedHasVal; }
    }
}

#pragma warning restore CS1591
#pragma warning restore CS0612
#pragma warning restore CS3021
