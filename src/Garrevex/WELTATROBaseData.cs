/*
 * Holds one record of character data as a protobuf-net contract with 76 numbered members, tags 1
 * through 76, of long, int, float, bool and string type. Every member follows one pattern: a
 * public backing field, a private flag, a property whose setter stores the value and raises the
 * flag, and a read-only Specified property that reports the flag. The flag is what separates a
 * member that was assigned, even to zero, false or an empty string, from one left at its default.
 * No code here ever lowers a flag again. Writing a backing field directly skips the setter, so
 * that member's flag and its Specified result stay false.
 */
using ProtoBuf;

namespace Garrevex
{
    /// <summary>
    /// ProtoContract makes the class visible to protobuf-net, which then encodes only the members
    /// carrying ProtoMember. The public backing fields and the Specified properties carry no such
    /// attribute, so they are not written as members themselves.
    /// </summary>
    [Message(1814)]	[ProtoContract]
    public class WELTATROBaseData
    {
        /// <summary>
        /// Starts false on a new instance and becomes true the first time CharGuid is assigned
        /// through its property, including an assignment of 0. Nothing here sets it back, so an
        /// instance cannot be returned to the not-set state.
        /// </summary>
        private bool CharGuidHasVal;
        /// <summary>
        /// Public, so other code can read or write the raw value, but a write here bypasses the
        /// property setter and CharGuidHasVal stays as it was. For example, a fresh instance given
        /// only _CharGuid = 5 still reports CharGuidSpecified as false.
        /// </summary>
        public long _CharGuid;
        /// <summary>
        /// Tag 1 is the identity of this value on the wire and the property name is not encoded.
        /// Renaming the property leaves stored or sent data readable, while changing or reusing a
        /// tag number breaks readers of existing data.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public long CharGuid
        {
            get { return _CharGuid; }
            // The flag is raised whatever the value, so CharGuid = 0 marks the member as set even
            // though 0 is the default of a long. When protobuf-net reads a message it assigns
            // through this property, so each tag present in the input also raises its flag.
            set { _CharGuid = value; this.CharGuidHasVal = true; }
        }
        /// <summary>
        /// The result depends only on the flag, not on the value: it is true after CharGuid = 0 and
        /// false on a fresh instance. A property named after the member plus Specified is the
        /// convention protobuf-net checks when deciding whether to write that member.
        /// </summary>
        public bool CharGuidSpecified { get { var __tmp = this.CharGuid; return this.CharGuidHasVal; } }

        private bool AccountHasVal;
        /// <summary>
        /// A string, so unlike the value-type members its Specified result also tests for null.
        /// </summary>
        public string _Account;
        [ProtoMember(2, IsRequired = true)]
        public string Account
        {
            get { return _Account; }
            // Assigning null still raises AccountHasVal, but AccountSpecified then reports false
            // because of its null test. An empty string is not null, so Account = "" counts as
            // specified.
            set { _Account = value; this.AccountHasVal = true; }
        }
        /// <summary>
        /// Both conditions must hold. Account = "abc" gives true; Account = null gives false even
        /// after the setter ran; a fresh instance gives false because the string defaults to null
        /// and the flag is false.
        /// </summary>
        public bool AccountSpecified { get { return this.Account != null && this.AccountHasVal; } }

        private bool NameHasVal;
        public string _Name;
        [ProtoMember(3, IsRequired = true)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; this.NameHasVal = true; }
        }
        /// <summary>
        /// Same rule as AccountSpecified, applied through the Name property, so it needs a non-null
        /// value assigned through the setter. Setting _Name directly to a non-null string still
        /// yields false, since the flag was never raised.
        /// </summary>
        public bool NameSpecified { get { return this.Name != null && this.NameHasVal; } }

        private bool LevelHasVal;
        public int _Level;
        [ProtoMember(4, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            // Level is an int passed through unchanged with no range check, so a negative level is
            // stored and flagged like any other value.
            set { _Level = value; this.LevelHasVal = true; }
        }
        public bool LevelSpecified { get { var __tmp = this.Level; return this.LevelHasVal; } }

        private bool YuanBaoHasVal;
        public int _YuanBao;
        [ProtoMember(5, IsRequired = true)]
        public int YuanBao
        {
            get { return _YuanBao; }
            // YuanBao is an int, while Money and BindMoney below are long. The int range ends at
            // 2147483647, and the setter does no clamping or conversion.
            set { _YuanBao = value; this.YuanBaoHasVal = true; }
        }
        public bool YuanBaoSpecified { get { var __tmp = this.YuanBao; return this.YuanBaoHasVal; } }

        private bool MoneyHasVal;
        public long _Money;
        [ProtoMember(6, IsRequired = true)]
        public long Money
        {
            get { return _Money; }
            set { _Money = value; this.MoneyHasVal = true; }
        }
        /// <summary>
        /// Like every value-type member, MoneySpecified is true after any assignment, so Money = 0
        /// is treated as a supplied value rather than as absent.
        /// </summary>
        public bool MoneySpecified { get { var __tmp = this.Money; return this.MoneyHasVal; } }

        private bool BindMoneyHasVal;
        public long _BindMoney;
        [ProtoMember(7, IsRequired = true)]
        public long BindMoney
        {
            get { return _BindMoney; }
            set { _BindMoney = value; this.BindMoneyHasVal = true; }
        }
        public bool BindMoneySpecified { get { var __tmp = this.BindMoney; return this.BindMoneyHasVal; } }

        private bool ExpHasVal;
        public long _Exp;
        [ProtoMember(8, IsRequired = true)]
        public long Exp
        {
            get { return _Exp; }
            set { _Exp = value; this.ExpHasVal = true; }
        }
        public bool ExpSpecified { get { var __tmp = this.Exp; return this.ExpHasVal; } }

        private bool HpHasVal;
        public long _Hp;
        [ProtoMember(9, IsRequired = true)]
        public long Hp
        {
            get { return _Hp; }
            set { _Hp = value; this.HpHasVal = true; }
        }
        /// <summary>
        /// Hp is a long while Ap below is an int. Each has its own flag, so assigning one does not
        /// mark the other.
        /// </summary>
        public bool HpSpecified { get { var __tmp = this.Hp; return this.HpHasVal; } }

        private bool ApHasVal;
        public int _Ap;
        [ProtoMember(10, IsRequired = true)]
        public int Ap
        {
            get { return _Ap; }
            set { _Ap = value; this.ApHasVal = true; }
        }
        public bool ApSpecified { get { var __tmp = this.Ap; return this.ApHasVal; } }

        private bool BagSizeYBUnlockedHasVal;
        public int _BagSizeYBUnlocked;
        [ProtoMember(11, IsRequired = true)]
        public int BagSizeYBUnlocked
        {
            get { return _BagSizeYBUnlocked; }
            set { _BagSizeYBUnlocked = value; this.BagSizeYBUnlockedHasVal = true; }
        }
        /// <summary>
        /// BagSizeYBUnlocked and BagSizeItemUnlocked, at tags 11 and 12, are separate ints with
        /// separate flags; setting one leaves the other unspecified.
        /// </summary>
        public bool BagSizeYBUnlockedSpecified { get { var __tmp = this.BagSizeYBUnlocked; return this.BagSizeYBUnlockedHasVal; } }

        private bool BagSizeItemUnlockedHasVal;
        public int _BagSizeItemUnlocked;
        [ProtoMember(12, IsRequired = true)]
        public int BagSizeItemUnlocked
        {
            get { return _BagSizeItemUnlocked; }
            set { _BagSizeItemUnlocked = value; this.BagSizeItemUnlockedHasVal = true; }
        }
        public bool BagSizeItemUnlockedSpecified { get { var __tmp = this.BagSizeItemUnlocked; return this.BagSizeItemUnlockedHasVal; } }

        private bool OffLineExpHasVal;
        public int _OffLineExp;
        [ProtoMember(13, IsRequired = true)]
        public int OffLineExp
        {
            get { return _OffLineExp; }
            set { _OffLineExp = value; this.OffLineExpHasVal = true; }
        }
        public bool OffLineExpSpecified { get { var __tmp = this.OffLineExp; return this.OffLineExpHasVal; } }

        private bool MenPaiHasVal;
        public int _MenPai;
        [ProtoMember(14, IsRequired = true)]
        public int MenPai
        {
            get { return _MenPai; }
            set { _MenPai = value; this.MenPaiHasVal = true; }
        }
        public bool MenPaiSpecified { get { var __tmp = this.MenPai; return this.MenPaiHasVal; } }

        private bool SceneClassIdHasVal;
        public int _SceneClassId;
        [ProtoMember(15, IsRequired = true)]
        public int SceneClassId
        {
            get { return _SceneClassId; }
            set { _SceneClassId = value; this.SceneClassIdHasVal = true; }
        }
        /// <summary>
        /// SceneClassId and SceneInstId are set and flagged independently. If only one of them was
        /// assigned, a consumer can find that one specified and the other not.
        /// </summary>
        public bool SceneClassIdSpecified { get { var __tmp = this.SceneClassId; return this.SceneClassIdHasVal; } }

        private bool SceneInstIdHasVal;
        public int _SceneInstId;
        [ProtoMember(16, IsRequired = true)]
        public int SceneInstId
        {
            get { return _SceneInstId; }
            set { _SceneInstId = value; this.SceneInstIdHasVal = true; }
        }
        public bool SceneInstIdSpecified { get { var __tmp = this.SceneInstId; return this.SceneInstIdHasVal; } }

        private bool BianShenIdHasVal;
        public int _BianShenId;
        [ProtoMember(17, IsRequired = true)]
        public int BianShenId
        {
            get { return _BianShenId; }
            set { _BianShenId = value; this.BianShenIdHasVal = true; }
        }
        public bool BianShenIdSpecified { get { var __tmp = this.BianShenId; return this.BianShenIdHasVal; } }

        private bool BianShenLeftTimeHasVal;
        public int _BianShenLeftTime;
        [ProtoMember(18, IsRequired = true)]
        public int BianShenLeftTime
        {
            get { return _BianShenLeftTime; }
            // An int with no bound check, so a negative BianShenLeftTime is stored and flagged as
            // given.
            set { _BianShenLeftTime = value; this.BianShenLeftTimeHasVal = true; }
        }
        public bool BianShenLeftTimeSpecified { get { var __tmp = this.BianShenLeftTime; return this.BianShenLeftTimeHasVal; } }

        private bool CuiTiLvlHasVal;
        public int _CuiTiLvl;
        [ProtoMember(19, IsRequired = true)]
        public int CuiTiLvl
        {
            get { return _CuiTiLvl; }
            set { _CuiTiLvl = value; this.CuiTiLvlHasVal = true; }
        }
        public bool CuiTiLvlSpecified { get { var __tmp = this.CuiTiLvl; return this.CuiTiLvlHasVal; } }

        private bool CuiTiExpHasVal;
        public int _CuiTiExp;
        [ProtoMember(20, IsRequired = true)]
        public int CuiTiExp
        {
            get { return _CuiTiExp; }
            set { _CuiTiExp = value; this.CuiTiExpHasVal = true; }
        }
        public bool CuiTiExpSpecified { get { var __tmp = this.CuiTiExp; return this.CuiTiExpHasVal; } }

        private bool SenseHasVal;
        public int _Sense;
        [ProtoMember(21, IsRequired = true)]
        public int Sense
        {
            get { return _Sense; }
            set { _Sense = value; this.SenseHasVal = true; }
        }
        public bool SenseSpecified { get { var __tmp = this.Sense; return this.SenseHasVal; } }

        private bool WingBigLvlHasVal;
        public int _WingBigLvl;
        [ProtoMember(22, IsRequired = true)]
        public int WingBigLvl
        {
            get { return _WingBigLvl; }
            set { _WingBigLvl = value; this.WingBigLvlHasVal = true; }
        }
        public bool WingBigLvlSpecified { get { var __tmp = this.WingBigLvl; return this.WingBigLvlHasVal; } }

        private bool WingSmallLvlHasVal;
        public int _WingSmallLvl;
        [ProtoMember(23, IsRequired = true)]
        public int WingSmallLvl
        {
            get { return _WingSmallLvl; }
            set { _WingSmallLvl = value; this.WingSmallLvlHasVal = true; }
        }
        public bool WingSmallLvlSpecified { get { var __tmp = this.WingSmallLvl; return this.WingSmallLvlHasVal; } }

        private bool WingExpHasVal;
        public int _WingExp;
        [ProtoMember(24, IsRequired = true)]
        public int WingExp
        {
            get { return _WingExp; }
            set { _WingExp = value; this.WingExpHasVal = true; }
        }
        public bool WingExpSpecified { get { var __tmp = this.WingExp; return this.WingExpHasVal; } }

        private bool WingIdHasVal;
        public int _WingId;
        [ProtoMember(25, IsRequired = true)]
        public int WingId
        {
            get { return _WingId; }
            set { _WingId = value; this.WingIdHasVal = true; }
        }
        public bool WingIdSpecified { get { var __tmp = this.WingId; return this.WingIdHasVal; } }

        private bool TattooLvlHasVal;
        public int _TattooLvl;
        [ProtoMember(26, IsRequired = true)]
        public int TattooLvl
        {
            get { return _TattooLvl; }
            set { _TattooLvl = value; this.TattooLvlHasVal = true; }
        }
        public bool TattooLvlSpecified { get { var __tmp = this.TattooLvl; return this.TattooLvlHasVal; } }

        private bool ScenePosXHasVal;
        public float _ScenePosX;
        /// <summary>
        /// protobuf-net writes float members as 32-bit fixed-width values by default, so each
        /// coordinate takes the same number of bytes whatever its magnitude.
        /// </summary>
        [ProtoMember(27, IsRequired = true)]
        public float ScenePosX
        {
            get { return _ScenePosX; }
            // The position is split into three float members at tags 27 to 29, each with its own
            // flag. Assigning ScenePosX alone leaves ScenePosY and ScenePosZ unspecified with
            // value 0.
            set { _ScenePosX = value; this.ScenePosXHasVal = true; }
        }
        public bool ScenePosXSpecified { get { var __tmp = this.ScenePosX; return this.ScenePosXHasVal; } }

        private bool ScenePosYHasVal;
        public float _ScenePosY;
        [ProtoMember(28, IsRequired = true)]
        public float ScenePosY
        {
            get { return _ScenePosY; }
            set { _ScenePosY = value; this.ScenePosYHasVal = true; }
        }
        public bool ScenePosYSpecified { get { var __tmp = this.ScenePosY; return this.ScenePosYHasVal; } }

        private bool ScenePosZHasVal;
        public float _ScenePosZ;
        [ProtoMember(29, IsRequired = true)]
        public float ScenePosZ
        {
            get { return _ScenePosZ; }
            set { _ScenePosZ = value; this.ScenePosZHasVal = true; }
        }
        public bool ScenePosZSpecified { get { var __tmp = this.ScenePosZ; return this.ScenePosZHasVal; } }

        private bool m_RealmBigLevelHasVal;
        public int _m_RealmBigLevel;
        /// <summary>
        /// The m_ prefix is part of the member name as declared. Only tag 30 reaches the wire, so
        /// the differing naming style has no effect on encoded data.
        /// </summary>
        [ProtoMember(30, IsRequired = true)]
        public int m_RealmBigLevel
        {
            get { return _m_RealmBigLevel; }
            set { _m_RealmBigLevel = value; this.m_RealmBigLevelHasVal = true; }
        }
        public bool m_RealmBigLevelSpecified { get { var __tmp = this.m_RealmBigLevel; return this.m_RealmBigLevelHasVal; } }

        private bool m_RealmSmallLevelHasVal;
        public int _m_RealmSmallLevel;
        [ProtoMember(31, IsRequired = true)]
        public int m_RealmSmallLevel
        {
            get { return _m_RealmSmallLevel; }
            set { _m_RealmSmallLevel = value; this.m_RealmSmallLevelHasVal = true; }
        }
        public bool m_RealmSmallLevelSpecified { get { var __tmp = this.m_RealmSmallLevel; return this.m_RealmSmallLevelHasVal; } }

        private bool m_RealmExpHasVal;
        public int _m_RealmExp;
        [ProtoMember(32, IsRequired = true)]
        public int m_RealmExp
        {
            get { return _m_RealmExp; }
            set { _m_RealmExp = value; this.m_RealmExpHasVal = true; }
        }
        public bool m_RealmExpSpecified { get { var __tmp = this.m_RealmExp; return this.m_RealmExpHasVal; } }

        private bool LastSceneClassIdHasVal;
        public int _LastSceneClassId;
        /// <summary>
        /// LastSceneClassId through LastScenePosZ, at tags 33 to 37, are storage separate from the
        /// current-scene members at tags 15, 16 and 27 to 29. Assigning one group neither copies
        /// into nor flags the other.
        /// </summary>
        [ProtoMember(33, IsRequired = true)]
        public int LastSceneClassId
        {
            get { return _LastSceneClassId; }
            set { _LastSceneClassId = value; this.LastSceneClassIdHasVal = true; }
        }
        public bool LastSceneClassIdSpecified { get { var __tmp = this.LastSceneClassId; return this.LastSceneClassIdHasVal; } }

        private bool LastSceneInstIdHasVal;
        public int _LastSceneInstId;
        [ProtoMember(34, IsRequired = true)]
        public int LastSceneInstId
        {
            get { return _LastSceneInstId; }
            set { _LastSceneInstId = value; this.LastSceneInstIdHasVal = true; }
        }
        public bool LastSceneInstIdSpecified { get { var __tmp = this.LastSceneInstId; return this.LastSceneInstIdHasVal; } }

        private bool LastScenePosXHasVal;
        public float _LastScenePosX;
        [ProtoMember(35, IsRequired = true)]
        public float LastScenePosX
        {
            get { return _LastScenePosX; }
            set { _LastScenePosX = value; this.LastScenePosXHasVal = true; }
        }
        /// <summary>
        /// The LastScenePos coordinates are flagged one by one like the current ones, so a partly
        /// assigned position shows a mix of specified and unspecified members.
        /// </summary>
        public bool LastScenePosXSpecified { get { var __tmp = this.LastScenePosX; return this.LastScenePosXHasVal; } }

        private bool LastScenePosYHasVal;
        public float _LastScenePosY;
        [ProtoMember(36, IsRequired = true)]
        public float LastScenePosY
        {
            get { return _LastScenePosY; }
            set { _LastScenePosY = value; this.LastScenePosYHasVal = true; }
        }
        public bool LastScenePosYSpecified { get { var __tmp = this.LastScenePosY; return this.LastScenePosYHasVal; } }

        private bool LastScenePosZHasVal;
        public float _LastScenePosZ;
        [ProtoMember(37, IsRequired = true)]
        public float LastScenePosZ
        {
            get { return _LastScenePosZ; }
            set { _LastScenePosZ = value; this.LastScenePosZHasVal = true; }
        }
        public bool LastScenePosZSpecified { get { var __tmp = this.LastScenePosZ; return this.LastScenePosZHasVal; } }

        private bool IsFlyStateHasVal;
        public bool _IsFlyState;
        [ProtoMember(38, IsRequired = true)]
        public bool IsFlyState
        {
            get { return _IsFlyState; }
            // A bool member: IsFlyState = false still raises the flag, so IsFlyStateSpecified
            // turns true even though false is the default value.
            set { _IsFlyState = value; this.IsFlyStateHasVal = true; }
        }
        public bool IsFlyStateSpecified { get { var __tmp = this.IsFlyState; return this.IsFlyStateHasVal; } }

        private bool IsFlyStateLastSceneHasVal;
        public bool _IsFlyStateLastScene;
        [ProtoMember(39, IsRequired = true)]
        public bool IsFlyStateLastScene
        {
            get { return _IsFlyStateLastScene; }
            set { _IsFlyStateLastScene = value; this.IsFlyStateLastSceneHasVal = true; }
        }
        /// <summary>
        /// Depends only on IsFlyStateLastSceneHasVal and is independent of IsFlyState at tag 38.
        /// </summary>
        public bool IsFlyStateLastSceneSpecified { get { var __tmp = this.IsFlyStateLastScene; return this.IsFlyStateLastSceneHasVal; } }

        private bool SelfZhenFaIdHasVal;
        public int _SelfZhenFaId;
        [ProtoMember(40, IsRequired = true)]
        public int SelfZhenFaId
        {
            get { return _SelfZhenFaId; }
            set { _SelfZhenFaId = value; this.SelfZhenFaIdHasVal = true; }
        }
        public bool SelfZhenFaIdSpecified { get { var __tmp = this.SelfZhenFaId; return this.SelfZhenFaIdHasVal; } }

        private bool GuildIdHasVal;
        public long _GuildId;
        /// <summary>
        /// GuildId is a long at tag 41. A 0 assigned through the setter is reported as specified,
        /// so the value alone does not tell whether it was assigned; the Specified property does.
        /// </summary>
        [ProtoMember(41, IsRequired = true)]
        public long GuildId
        {
            get { return _GuildId; }
            set { _GuildId = value; this.GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified { get { var __tmp = this.GuildId; return this.GuildIdHasVal; } }

        private bool CurContributeHasVal;
        public int _CurContribute;
        [ProtoMember(42, IsRequired = true)]
        public int CurContribute
        {
            get { return _CurContribute; }
            set { _CurContribute = value; this.CurContributeHasVal = true; }
        }
        public bool CurContributeSpecified { get { var __tmp = this.CurContribute; return this.CurContributeHasVal; } }

        private bool FrozenContributeHasVal;
        public int _FrozenContribute;
        /// <summary>
        /// FrozenContribute and CurContribute are separate ints, and nothing here keeps any
        /// relation between them.
        /// </summary>
        [ProtoMember(43, IsRequired = true)]
        public int FrozenContribute
        {
            get { return _FrozenContribute; }
            set { _FrozenContribute = value; this.FrozenContributeHasVal = true; }
        }
        public bool FrozenContributeSpecified { get { var __tmp = this.FrozenContribute; return this.FrozenContributeHasVal; } }

        private bool VipExpHasVal;
        public int _VipExp;
        [ProtoMember(44, IsRequired = true)]
        public int VipExp
        {
            get { return _VipExp; }
            set { _VipExp = value; this.VipExpHasVal = true; }
        }
        public bool VipExpSpecified { get { var __tmp = this.VipExp; return this.VipExpHasVal; } }

        private bool MountIdHasVal;
        public int _MountId;
        [ProtoMember(45, IsRequired = true)]
        public int MountId
        {
            get { return _MountId; }
            set { _MountId = value; this.MountIdHasVal = true; }
        }
        public bool MountIdSpecified { get { var __tmp = this.MountId; return this.MountIdHasVal; } }

        private bool FuTiValueHasVal;
        public int _FuTiValue;
        [ProtoMember(46, IsRequired = true)]
        public int FuTiValue
        {
            get { return _FuTiValue; }
            set { _FuTiValue = value; this.FuTiValueHasVal = true; }
        }
        public bool FuTiValueSpecified { get { var __tmp = this.FuTiValue; return this.FuTiValueHasVal; } }

        private bool FuTiLevelHasVal;
        public int _FuTiLevel;
        [ProtoMember(47, IsRequired = true)]
        public int FuTiLevel
        {
            get { return _FuTiLevel; }
            set { _FuTiLevel = value; this.FuTiLevelHasVal = true; }
        }
        public bool FuTiLevelSpecified { get { var __tmp = this.FuTiLevel; return this.FuTiLevelHasVal; } }

        private bool FuTiExpHasVal;
        public int _FuTiExp;
        [ProtoMember(48, IsRequired = true)]
        public int FuTiExp
        {
            get { return _FuTiExp; }
            set { _FuTiExp = value; this.FuTiExpHasVal = true; }
        }
        public bool FuTiExpSpecified { get { var __tmp = this.FuTiExp; return this.FuTiExpHasVal; } }

        private bool AchievementPointHasVal;
        public int _AchievementPoint;
        [ProtoMember(49, IsRequired = true)]
        public int AchievementPoint
        {
            get { return _AchievementPoint; }
            set { _AchievementPoint = value; this.AchievementPointHasVal = true; }
        }
        public bool AchievementPointSpecified { get { var __tmp = this.AchievementPoint; return this.AchievementPointHasVal; } }

        private bool CurrentTitleHasVal;
        public int _CurrentTitle;
        [ProtoMember(50, IsRequired = true)]
        public int CurrentTitle
        {
            get { return _CurrentTitle; }
            set { _CurrentTitle = value; this.CurrentTitleHasVal = true; }
        }
        public bool CurrentTitleSpecified { get { var __tmp = this.CurrentTitle; return this.CurrentTitleHasVal; } }

        private bool ArenaMoneyHasVal;
        public int _ArenaMoney;
        [ProtoMember(51, IsRequired = true)]
        public int ArenaMoney
        {
            get { return _ArenaMoney; }
            set { _ArenaMoney = value; this.ArenaMoneyHasVal = true; }
        }
        public bool ArenaMoneySpecified { get { var __tmp = this.ArenaMoney; return this.ArenaMoneyHasVal; } }

        private bool CurModelVisualIdHasVal;
        public int _CurModelVisualId;
        [ProtoMember(52, IsRequired = true)]
        public int CurModelVisualId
        {
            get { return _CurModelVisualId; }
            set { _CurModelVisualId = value; this.CurModelVisualIdHasVal = true; }
        }
        public bool CurModelVisualIdSpecified { get { var __tmp = this.CurModelVisualId; return this.CurModelVisualIdHasVal; } }

        private bool PosesHasVal;
        public long _Poses;
        [ProtoMember(53, IsRequired = true)]
        public long Poses
        {
            get { return _Poses; }
            set { _Poses = value; this.PosesHasVal = true; }
        }
        /// <summary>
        /// Poses is a long at tag 53, while most neighbouring members are ints; it is stored and
        /// flagged in the same way.
        /// </summary>
        public bool PosesSpecified { get { var __tmp = this.Poses; return this.PosesHasVal; } }

        private bool PkValueHasVal;
        public int _PkValue;
        [ProtoMember(54, IsRequired = true)]
        public int PkValue
        {
            get { return _PkValue; }
            set { _PkValue = value; this.PkValueHasVal = true; }
        }
        public bool PkValueSpecified { get { var __tmp = this.PkValue; return this.PkValueHasVal; } }

        private bool PvpMoneyHasVal;
        public int _PvpMoney;
        [ProtoMember(55, IsRequired = true)]
        public int PvpMoney
        {
            get { return _PvpMoney; }
            set { _PvpMoney = value; this.PvpMoneyHasVal = true; }
        }
        public bool PvpMoneySpecified { get { var __tmp = this.PvpMoney; return this.PvpMoneyHasVal; } }

        private bool LeaderValueHasVal;
        public int _LeaderValue;
        [ProtoMember(56, IsRequired = true)]
        public int LeaderValue
        {
            get { return _LeaderValue; }
            set { _LeaderValue = value; this.LeaderValueHasVal = true; }
        }
        public bool LeaderValueSpecified { get { var __tmp = this.LeaderValue; return this.LeaderValueHasVal; } }

        private bool CurTeamShipIdHasVal;
        public int _CurTeamShipId;
        [ProtoMember(57, IsRequired = true)]
        public int CurTeamShipId
        {
            get { return _CurTeamShipId; }
            set { _CurTeamShipId = value; this.CurTeamShipIdHasVal = true; }
        }
        public bool CurTeamShipIdSpecified { get { var __tmp = this.CurTeamShipId; return this.CurTeamShipIdHasVal; } }

        private bool ChivalrousHasVal;
        public int _Chivalrous;
        [ProtoMember(58, IsRequired = true)]
        public int Chivalrous
        {
            get { return _Chivalrous; }
            set { _Chivalrous = value; this.ChivalrousHasVal = true; }
        }
        public bool ChivalrousSpecified { get { var __tmp = this.Chivalrous; return this.ChivalrousHasVal; } }

        private bool CurStorySceneIdHasVal;
        public int _CurStorySceneId;
        [ProtoMember(59, IsRequired = true)]
        public int CurStorySceneId
        {
            get { return _CurStorySceneId; }
            set { _CurStorySceneId = value; this.CurStorySceneIdHasVal = true; }
        }
        public bool CurStorySceneIdSpecified { get { var __tmp = this.CurStorySceneId; return this.CurStorySceneIdHasVal; } }

        private bool CurActivityNumHasVal;
        public int _CurActivityNum;
        [ProtoMember(60, IsRequired = true)]
        public int CurActivityNum
        {
            get { return _CurActivityNum; }
            set { _CurActivityNum = value; this.CurActivityNumHasVal = true; }
        }
        public bool CurActivityNumSpecified { get { var __tmp = this.CurActivityNum; return this.CurActivityNumHasVal; } }

        private bool SceneAngleHasVal;
        public float _SceneAngle;
        /// <summary>
        /// SceneAngle is a float stored exactly as assigned, with no wrapping into a range, so 720
        /// or -90 is kept as given.
        /// </summary>
        [ProtoMember(61, IsRequired = true)]
        public float SceneAngle
        {
            get { return _SceneAngle; }
            set { _SceneAngle = value; this.SceneAngleHasVal = true; }
        }
        public bool SceneAngleSpecified { get { var __tmp = this.SceneAngle; return this.SceneAngleHasVal; } }

        private bool LastSceneAngleHasVal;
        public float _LastSceneAngle;
        [ProtoMember(62, IsRequired = true)]
        public float LastSceneAngle
        {
            get { return _LastSceneAngle; }
            set { _LastSceneAngle = value; this.LastSceneAngleHasVal = true; }
        }
        public bool LastSceneAngleSpecified { get { var __tmp = this.LastSceneAngle; return this.LastSceneAngleHasVal; } }

        private bool DBVersionHasVal;
        public long _DBVersion;
        /// <summary>
        /// DBVersion is stored and flagged like any other long; the class does nothing with it
        /// beyond holding it.
        /// </summary>
        [ProtoMember(63, IsRequired = true)]
        public long DBVersion
        {
            get { return _DBVersion; }
            set { _DBVersion = value; this.DBVersionHasVal = true; }
        }
        public bool DBVersionSpecified { get { var __tmp = this.DBVersion; return this.DBVersionHasVal; } }

        private bool OnlineStateHasVal;
        public int _OnlineState;
        [ProtoMember(64, IsRequired = true)]
        public int OnlineState
        {
            get { return _OnlineState; }
            set { _OnlineState = value; this.OnlineStateHasVal = true; }
        }
        public bool OnlineStateSpecified { get { var __tmp = this.OnlineState; return this.OnlineStateHasVal; } }

        private bool BindYuanBaoHasVal;
        public int _BindYuanBao;
        [ProtoMember(65, IsRequired = true)]
        public int BindYuanBao
        {
            get { return _BindYuanBao; }
            set { _BindYuanBao = value; this.BindYuanBaoHasVal = true; }
        }
        /// <summary>
        /// BindYuanBao at tag 65 is separate from YuanBao at tag 5, with its own value and flag.
        /// </summary>
        public bool BindYuanBaoSpecified { get { var __tmp = this.BindYuanBao; return this.BindYuanBaoHasVal; } }

        private bool OfflineTimeHasVal;
        public long _OfflineTime;
        /// <summary>
        /// OfflineTime, TimeInterruptOC and CreateTime are longs, and MinutesOC and ExpRateSecs are
        /// ints. This class does no unit conversion, so writers and readers must agree on units
        /// themselves.
        /// </summary>
        [ProtoMember(66, IsRequired = true)]
        public long OfflineTime
        {
            get { return _OfflineTime; }
            set { _OfflineTime = value; this.OfflineTimeHasVal = true; }
        }
        public bool OfflineTimeSpecified { get { var __tmp = this.OfflineTime; return this.OfflineTimeHasVal; } }

        private bool MinutesOCHasVal;
        public int _MinutesOC;
        [ProtoMember(67, IsRequired = true)]
        public int MinutesOC
        {
            get { return _MinutesOC; }
            set { _MinutesOC = value; this.MinutesOCHasVal = true; }
        }
        public bool MinutesOCSpecified { get { var __tmp = this.MinutesOC; return this.MinutesOCHasVal; } }

        private bool TimeInterruptOCHasVal;
        public long _TimeInterruptOC;
        [ProtoMember(68, IsRequired = true)]
        public long TimeInterruptOC
        {
            get { return _TimeInterruptOC; }
            set { _TimeInterruptOC = value; this.TimeInterruptOCHasVal = true; }
        }
        public bool TimeInterruptOCSpecified { get { var __tmp = this.TimeInterruptOC; return this.TimeInterruptOCHasVal; } }

        private bool ExpRateHasVal;
        public float _ExpRate;
        [ProtoMember(69, IsRequired = true)]
        public float ExpRate
        {
            get { return _ExpRate; }
            // ExpRate is a float stored exactly as assigned, including NaN or negative values. No
            // check ties it to ExpRateSecs at tag 70.
            set { _ExpRate = value; this.ExpRateHasVal = true; }
        }
        public bool ExpRateSpecified { get { var __tmp = this.ExpRate; return this.ExpRateHasVal; } }

        private bool ExpRateSecsHasVal;
        public int _ExpRateSecs;
        [ProtoMember(70, IsRequired = true)]
        public int ExpRateSecs
        {
            get { return _ExpRateSecs; }
            set { _ExpRateSecs = value; this.ExpRateSecsHasVal = true; }
        }
        public bool ExpRateSecsSpecified { get { var __tmp = this.ExpRateSecs; return this.ExpRateSecsHasVal; } }

        private bool CreateTimeHasVal;
        public long _CreateTime;
        [ProtoMember(71, IsRequired = true)]
        public long CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; this.CreateTimeHasVal = true; }
        }
        public bool CreateTimeSpecified { get { var __tmp = this.CreateTime; return this.CreateTimeHasVal; } }

        private bool channel_idHasVal;
        public string _channel_id;
        /// <summary>
        /// channel_id is the third string member, at tag 72. Its Specified property applies the
        /// same null test as Account and Name.
        /// </summary>
        [ProtoMember(72, IsRequired = true)]
        public string channel_id
        {
            get { return _channel_id; }
            set { _channel_id = value; this.channel_idHasVal = true; }
        }
        public bool channel_idSpecified { get { return this.channel_id != null && this.channel_idHasVal; } }

        private bool sexHasVal;
        public int _sex;
        [ProtoMember(73, IsRequired = true)]
        public int sex
        {
            get { return _sex; }
            // sex is an int with no range restriction in this class; any assigned value is stored
            // and flagged.
            set { _sex = value; this.sexHasVal = true; }
        }
        public bool sexSpecified { get { var __tmp = this.sex; return this.sexHasVal; } }

        private bool CombatPowerHasVal;
        public long _CombatPower;
        [ProtoMember(74, IsRequired = true)]
        public long CombatPower
        {
            get { return _CombatPower; }
            // CombatPower is a long, so it holds values beyond the int range, up to
            // 9223372036854775807.
            set { _CombatPower = value; this.CombatPowerHasVal = true; }
        }
        public bool CombatPowerSpecified { get { var __tmp = this.CombatPower; return this.CombatPowerHasVal; } }

        private bool BlackCardTicketHasVal;
        public int _BlackCardTicket;
        [ProtoMember(75, IsRequired = true)]
        public int BlackCardTicket
        {
            get { return _BlackCardTicket; }
            set { _BlackCardTicket = value; this.BlackCardTicketHasVal = true; }
        }
        public bool BlackCardTicketSpecified { get { var __tmp = this.BlackCardTicket; return this.BlackCardTicketHasVal; } }

        private bool platform_idHasVal;
        public string _platform_id;
        /// <summary>
        /// Tag 76 is the only member declared with IsRequired = false; every member from tag 1 to
        /// 75 is declared required.
        /// </summary>
        [ProtoMember(76, IsRequired = false)]
        public string platform_id
        {
            get { return _platform_id; }
            // Setting platform_id raises its flag even for null, matching the other string
            // setters.
            set { _platform_id = value; this.platform_idHasVal = true; }
        }
        /// <summary>
        /// True only for a non-null value assigned through the property. platform_id = null, or a
        /// direct write to _platform_id on a fresh instance, leaves it false.
        /// </summary>
        public bool platform_idSpecified { get { return this.platform_id != null && this.platform_idHasVal; } }

    }
	
}
