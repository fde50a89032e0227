/*
 * Carries one character's detail snapshot as a protobuf-net message: numeric stats, damage
 * modifiers, team and guild data, appearance ids and two repeated lists. Every scalar member
 * follows the same pattern: a public backing field, a private HasVal flag and a property whose
 * setter writes the field and raises the flag. A read-only Specified property exposes each flag,
 * and protobuf-net checks it to decide whether to write that member. Parsing assigns values
 * through the same setters, so after a read the Specified flags show which tags arrived. No code
 * path lowers a flag once raised, and the two lists have no flag at all.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// The 97 passed to Message is attached to the class as a whole and is separate from the
    /// ProtoMember numbers below, which identify fields inside the message body.
    /// </summary>
    [Message(97)]
    [ProtoContract]
    public class GC_DetailAttribute_Ladder
    {
        /// <summary>
        /// Only the field initializers run here. A new instance therefore starts with every HasVal
        /// flag false, every scalar at its type default, and both lists empty rather than null.
        /// </summary>
        public GC_DetailAttribute_Ladder() {}
        
        /// <summary>
        /// Only the HpMax setter writes this flag, and no member clears it. Once true,
        /// HpMaxSpecified stays true for the life of the object, even if HpMax is later set back to
        /// 0. To send a message without HpMax, use a fresh instance.
        /// </summary>
        private bool HpMaxHasVal;
		/// <summary>
		/// Public, so other code can write it directly, but such a write skips HpMaxHasVal. The
		/// value then stays unflagged, HpMaxSpecified keeps returning false, and the serializer
		/// treats HpMax as absent. Assign through the HpMax property for the value to count as set.
		/// </summary>
		public long _HpMax;
        /// <summary>
        /// 血量上限
        ///
        /// </summary>
        [ProtoMember(1, IsRequired = false)]
        public long HpMax
        {
            // Reads the backing field with no check. An untouched instance and one explicitly set
            // to 0 both return 0, so read HpMaxSpecified to tell them apart.
            get => _HpMax;
            // The flag is raised on every assignment, not only when the value changes. Assigning
            // the current value again still marks tag 1 as present for the serializer.
            set { _HpMax = value; HpMaxHasVal = true; }
        }
        /// <summary>
        /// 血量上限
        ///
        /// </summary>
        public bool HpMaxSpecified => HpMaxHasVal;

        /// <summary>
        /// Follows the same rule as HpMax. protobuf-net reads PAttackSpecified before writing tag
        /// 2, so PAttack goes out only after this flag has been raised by the setter.
        /// </summary>
        private bool PAttackHasVal;
		public int _PAttack;
        /// <summary>
        /// 物理攻击
        ///
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public int PAttack
        {
            get => _PAttack;
            // When a message is parsed, protobuf-net assigns tag 2 through this setter. A received
            // PAttack therefore also raises PAttackHasVal, and the receiver can see that the
            // sender supplied it.
            set { _PAttack = value; PAttackHasVal = true; }
        }
        /// <summary>
        /// 物理攻击
        ///
        /// </summary>
        public bool PAttackSpecified => PAttackHasVal;

        /// <summary>
        /// Tag 3 uses the same pattern. A sender that never assigns MAttack leaves this false, and
        /// the receiver then reads MAttack as 0 with MAttackSpecified false.
        /// </summary>
        private bool MAttackHasVal;
		public int _MAttack;
        /// <summary>
        /// 特殊攻击
        ///
        /// </summary>
        [ProtoMember(3, IsRequired = false)]
        public int MAttack
        {
            get => _MAttack;
            // Assigning the field and the flag in one statement keeps the two in step; a value can
            // only reach _MAttack through this setter if it is also to be marked present.
            set { _MAttack = value; MAttackHasVal = true; }
        }
        /// <summary>
        /// 特殊攻击
        ///
        /// </summary>
        public bool MAttackSpecified => MAttackHasVal;

        /// <summary>
        /// Independent of BasePMDefence at tag 82. Each has its own flag, so setting one says
        /// nothing about whether the other is sent.
        /// </summary>
        private bool PMDefenceHasVal;
		public int _PMDefence;
        /// <summary>
        /// 物理防御
        ///
        /// </summary>
        [ProtoMember(4, IsRequired = false)]
        public int PMDefence
        {
            get => _PMDefence;
            // A negative value is stored and flagged like any other int; nothing here limits the
            // range.
            set { _PMDefence = value; PMDefenceHasVal = true; }
        }
        /// <summary>
        /// 物理防御
        ///
        /// </summary>
        public bool PMDefenceSpecified => PMDefenceHasVal;

        /// <summary>
        /// Its flag is separate from those of DeCritical (tag 70) and CritDamInc (tag 14). Each of
        /// these members must be assigned on its own to be sent.
        /// </summary>
        private bool CriticalHasVal;
		public int _Critical;
        /// <summary>
        /// 暴击
        ///
        /// </summary>
        [ProtoMember(5, IsRequired = false)]
        public int Critical
        {
            get => _Critical;
            set { _Critical = value; CriticalHasVal = true; }
        }
        /// <summary>
        /// 暴击
        ///
        /// </summary>
        public bool CriticalSpecified => CriticalHasVal;

        /// <summary>
        /// Tag 6. ShenYuHitPercent at tag 118 is a different member, and assigning Hit leaves that
        /// member's flag false.
        /// </summary>
        private bool HitHasVal;
		public int _Hit;
        /// <summary>
        /// 命中
        ///
        /// </summary>
        [ProtoMember(6, IsRequired = false)]
        public int Hit
        {
            get => _Hit;
            set { _Hit = value; HitHasVal = true; }
        }
        /// <summary>
        /// 命中
        ///
        /// </summary>
        public bool HitSpecified => HitHasVal;

        /// <summary>
        /// Tag 7. ShanBiLv (tag 46) and ShenYuMissPercent (tag 119) each keep their own flags, so
        /// all three may be sent together, singly or not at all.
        /// </summary>
        private bool MissHasVal;
		public int _Miss;
        /// <summary>
        /// 闪避
        ///
        /// </summary>
        [ProtoMember(7, IsRequired = false)]
        public int Miss
        {
            get => _Miss;
            set { _Miss = value; MissHasVal = true; }
        }
        /// <summary>
        /// 闪避
        ///
        /// </summary>
        public bool MissSpecified => MissHasVal;

        /// <summary>
        /// Held as a 32-bit float, unlike the int stats around it. A value such as 1.1f is stored
        /// as the nearest float, so exact equality checks on computed values can miss.
        /// </summary>
        private bool AttackSpeedHasVal;
		public float _AttackSpeed;
        /// <summary>
        /// 攻速（系数，含装备，技能增加的攻速）
        ///
        /// </summary>
        [ProtoMember(8, IsRequired = false)]
        public float AttackSpeed
        {
            get => _AttackSpeed;
            // Setting this to float.NaN still raises the flag; the setter does no validation of
            // the value.
            set { _AttackSpeed = value; AttackSpeedHasVal = true; }
        }
        /// <summary>
        /// 攻速（系数，含装备，技能增加的攻速）
        ///
        /// </summary>
        public bool AttackSpeedSpecified => AttackSpeedHasVal;

        /// <summary>
        /// Also a float, at tag 9. It is flagged apart from AttackSpeed, so one speed can be sent
        /// without the other.
        /// </summary>
        private bool MoveSpeedHasVal;
		public float _MoveSpeed;
        /// <summary>
        /// 移速（系数，含装备，技能状态增加的移速）
        ///
        /// </summary>
        [ProtoMember(9, IsRequired = false)]
        public float MoveSpeed
        {
            get => _MoveSpeed;
            set { _MoveSpeed = value; MoveSpeedHasVal = true; }
        }
        /// <summary>
        /// 移速（系数，含装备，技能状态增加的移速）
        ///
        /// </summary>
        public bool MoveSpeedSpecified => MoveSpeedHasVal;

        /// <summary>
        /// Tags 10 and 11 form the ElemAttack and ElemDefence pair. Each is flagged separately, so
        /// a receiver may get one without the other.
        /// </summary>
        private bool ElemAttackHasVal;
		public int _ElemAttack;
        /// <summary>
        /// 五行的攻
        ///
        /// </summary>
        [ProtoMember(10, IsRequired = false)]
        public int ElemAttack
        {
            get => _ElemAttack;
            set { _ElemAttack = value; ElemAttackHasVal = true; }
        }
        /// <summary>
        /// 五行的攻
        ///
        /// </summary>
        public bool ElemAttackSpecified => ElemAttackHasVal;

        /// <summary>
        /// A receiver that gets ElemAttack without this member reads ElemDefence as 0 with
        /// ElemDefenceSpecified false.
        /// </summary>
        private bool ElemDefenceHasVal;
		public int _ElemDefence;
        /// <summary>
        /// 五行的防
        ///
        /// </summary>
        [ProtoMember(11, IsRequired = false)]
        public int ElemDefence
        {
            get => _ElemDefence;
            set { _ElemDefence = value; ElemDefenceHasVal = true; }
        }
        /// <summary>
        /// 五行的防
        ///
        /// </summary>
        public bool ElemDefenceSpecified => ElemDefenceHasVal;

        /// <summary>
        /// Tag 12. This is a separate member from DamageInc (tag 45) and from DamageIncPercent1 to
        /// DamageIncPercent8 (tags 48 to 55); none of their flags affect this one.
        /// </summary>
        private bool DamageIncPercentHasVal;
		public int _DamageIncPercent;
        /// <summary>
        /// 全伤害（造成伤害）
        ///
        /// </summary>
        [ProtoMember(12, IsRequired = false)]
        public int DamageIncPercent
        {
            get => _DamageIncPercent;
            set { _DamageIncPercent = value; DamageIncPercentHasVal = true; }
        }
        /// <summary>
        /// 全伤害（造成伤害）
        ///
        /// </summary>
        public bool DamageIncPercentSpecified => DamageIncPercentHasVal;

        /// <summary>
        /// Tag 13. The numbered variants PMDamageDecPercent1 to PMDamageDecPercent7 use tags 56 to
        /// 62 and carry their own flags.
        /// </summary>
        private bool PMDamageDecPercentHasVal;
		public int _PMDamageDecPercent;
        /// <summary>
        /// 全伤害（受到伤害）
        ///
        /// </summary>
        [ProtoMember(13, IsRequired = false)]
        public int PMDamageDecPercent
        {
            get => _PMDamageDecPercent;
            set { _PMDamageDecPercent = value; PMDamageDecPercentHasVal = true; }
        }
        /// <summary>
        /// 全伤害（受到伤害）
        ///
        /// </summary>
        public bool PMDamageDecPercentSpecified => PMDamageDecPercentHasVal;

        /// <summary>
        /// Tags 14 and 15 pair CritDamInc with CritDamDec. Both are plain ints with independent
        /// flags.
        /// </summary>
        private bool CritDamIncHasVal;
		public int _CritDamInc;
        /// <summary>
        /// 暴击伤害（造成）
        ///
        /// </summary>
        [ProtoMember(14, IsRequired = false)]
        public int CritDamInc
        {
            get => _CritDamInc;
            set { _CritDamInc = value; CritDamIncHasVal = true; }
        }
        /// <summary>
        /// 暴击伤害（造成）
        ///
        /// </summary>
        public bool CritDamIncSpecified => CritDamIncHasVal;

        /// <summary>
        /// Setting CritDamDec does not touch CritDamIncHasVal; each member of the pair must be
        /// assigned to be sent.
        /// </summary>
        private bool CritDamDecHasVal;
		public int _CritDamDec;
        /// <summary>
        /// 暴击伤害（受到）
        ///
        /// </summary>
        [ProtoMember(15, IsRequired = false)]
        public int CritDamDec
        {
            get => _CritDamDec;
            set { _CritDamDec = value; CritDamDecHasVal = true; }
        }
        /// <summary>
        /// 暴击伤害（受到）
        ///
        /// </summary>
        public bool CritDamDecSpecified => CritDamDecHasVal;

        /// <summary>
        /// Tag 16. HuiXinHitDecRate at tag 126 is a separate member with its own flag.
        /// </summary>
        private bool HuiXinHitRateHasVal;
		public int _HuiXinHitRate;
        /// <summary>
        /// 会心伤害（命中）
        ///
        /// </summary>
        [ProtoMember(16, IsRequired = false)]
        public int HuiXinHitRate
        {
            get => _HuiXinHitRate;
            set { _HuiXinHitRate = value; HuiXinHitRateHasVal = true; }
        }
        /// <summary>
        /// 会心伤害（命中）
        ///
        /// </summary>
        public bool HuiXinHitRateSpecified => HuiXinHitRateHasVal;

        /// <summary>
        /// Tag 17. HuiXinDamageDecPercent at tag 127 is handled on its own; assigning this member
        /// does not mark that one.
        /// </summary>
        private bool HXDamageIncPercentHasVal;
		public int _HXDamageIncPercent;
        /// <summary>
        /// 会心伤害加成
        ///
        /// </summary>
        [ProtoMember(17, IsRequired = false)]
        public int HXDamageIncPercent
        {
            get => _HXDamageIncPercent;
            set { _HXDamageIncPercent = value; HXDamageIncPercentHasVal = true; }
        }
        /// <summary>
        /// 会心伤害加成
        ///
        /// </summary>
        public bool HXDamageIncPercentSpecified => HXDamageIncPercentHasVal;

        /// <summary>
        /// Stored as a plain int at tag 18. Whatever number is assigned is sent as given, with no
        /// check against a known set.
        /// </summary>
        private bool MenPaiHasVal;
		public int _MenPai;
        /// <summary>
        /// 职业
        ///
        /// </summary>
        [ProtoMember(18, IsRequired = false)]
        public int MenPai
        {
            get => _MenPai;
            set { _MenPai = value; MenPaiHasVal = true; }
        }
        /// <summary>
        /// 职业
        ///
        /// </summary>
        public bool MenPaiSpecified => MenPaiHasVal;

        /// <summary>
        /// For this string the flag alone is not enough. UserNameSpecified also requires UserName
        /// to be non-null, so both conditions must hold before tag 19 is written.
        /// </summary>
        private bool UserNameHasVal;
		/// <summary>
		/// Defaults to null. Writing it directly bypasses the flag, just as for the numeric fields.
		/// </summary>
		public string _UserName;
        /// <summary>
        /// 用户名
        ///
        /// </summary>
        [ProtoMember(19, IsRequired = false)]
        public string UserName
        {
            // Returns null on an untouched instance, so callers that read it without checking
            // UserNameSpecified must handle null.
            get => _UserName;
            // Example: after UserName = "a" and then UserName = null, the flag is still true but
            // UserNameSpecified is false because the value is null, so tag 19 is left out.
            set { _UserName = value; UserNameHasVal = true; }
        }
        /// <summary>
        /// 用户名
        ///
        /// </summary>
        public bool UserNameSpecified => UserName != default && UserNameHasVal;

        /// <summary>
        /// Tag 20. BigLevel (33), SmallLevel (34), ChangeJobLevel (37) and HuaShenLevel (128) are
        /// separate ints with their own flags, and none is derived from this one.
        /// </summary>
        private bool LevelHasVal;
		public int _Level;
        /// <summary>
        /// 等级
        ///
        /// </summary>
        [ProtoMember(20, IsRequired = false)]
        public int Level
        {
            get => _Level;
            // The setter copies the value as given and does no arithmetic, so nothing keeps Level
            // consistent with BigLevel or SmallLevel.
            set { _Level = value; LevelHasVal = true; }
        }
        /// <summary>
        /// 等级
        ///
        /// </summary>
        public bool LevelSpecified => LevelHasVal;

        /// <summary>
        /// Repeated field 25 has no HasVal flag. protobuf-net writes one entry per element, so an
        /// empty list sends nothing. When a message is read, incoming items are added to this list,
        /// which the initializer has already created. The declaration sits out of tag order;
        /// members are matched by tag number, not by position.
        /// </summary>
        [ProtoMember(25)]
        public List<ChatShowEquip> OtherEquipList = new List<ChatShowEquip>();
        /// <summary>
        /// Tag 21, an int. Guid at tag 22 is a separate long with its own flag, so ObjId and Guid
        /// can be sent independently.
        /// </summary>
        private bool ObjIdHasVal;
		public int _ObjId;
        /// <summary>
        /// 目标角色
        ///
        /// </summary>
        [ProtoMember(21, IsRequired = false)]
        public int ObjId
        {
            get => _ObjId;
            // Like the other int setters, this accepts 0 and negative values and marks them
            // present.
            set { _ObjId = value; ObjIdHasVal = true; }
        }
        /// <summary>
        /// 目标角色
        ///
        /// </summary>
        public bool ObjIdSpecified => ObjIdHasVal;

        /// <summary>
        /// A long, so it can hold 64-bit ids. For example, 3000000000 fits here but exceeds the int
        /// range that ObjId uses.
        /// </summary>
        private bool GuidHasVal;
		public long _Guid;
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(22, IsRequired = false)]
        public long Guid
        {
            get => _Guid;
            // Assigning 0 still raises the flag, so a receiver sees Guid as supplied even though
            // the value equals the default.
            set { _Guid = value; GuidHasVal = true; }
        }
        /// <summary>
        /// 角色ID
        /// </summary>
        public bool GuidSpecified => GuidHasVal;

        /// <summary>
        /// Tags 23 and 24 are flagged apart. A TeamMemberCount can be sent with no TeamId, and the
        /// reverse is also possible.
        /// </summary>
        private bool TeamIdHasVal;
		public int _TeamId;
        /// <summary>
        /// 所在的队伍
        /// </summary>
        [ProtoMember(23, IsRequired = false)]
        public int TeamId
        {
            get => _TeamId;
            set { _TeamId = value; TeamIdHasVal = true; }
        }
        /// <summary>
        /// 所在的队伍
        /// </summary>
        public bool TeamIdSpecified => TeamIdHasVal;

        /// <summary>
        /// Nothing ties this count to the size of any list here; it is a plain int carried as
        /// given.
        /// </summary>
        private bool TeamMemberCountHasVal;
		public int _TeamMemberCount;
        /// <summary>
        /// 队伍人数
        /// </summary>
        [ProtoMember(24, IsRequired = false)]
        public int TeamMemberCount
        {
            get => _TeamMemberCount;
            set { _TeamMemberCount = value; TeamMemberCountHasVal = true; }
        }
        /// <summary>
        /// 队伍人数
        /// </summary>
        public bool TeamMemberCountSpecified => TeamMemberCountHasVal;

        /// <summary>
        /// For a bool the flag is what separates "sent as false" from "not sent". Assigning false
        /// raises the flag, while never assigning leaves TeamMemberRequestSpecified false, even
        /// though both read back as false.
        /// </summary>
        private bool TeamMemberRequestHasVal;
		public bool _TeamMemberRequest;
        /// <summary>
        /// 是否组队请求
        /// </summary>
        [ProtoMember(26, IsRequired = false)]
        public bool TeamMemberRequest
        {
            get => _TeamMemberRequest;
            // Example: TeamMemberRequest = false leaves _TeamMemberRequest false but sets
            // TeamMemberRequestHasVal to true, so tag 26 counts as present.
            set { _TeamMemberRequest = value; TeamMemberRequestHasVal = true; }
        }
        /// <summary>
        /// 是否组队请求
        /// </summary>
        public bool TeamMemberRequestSpecified => TeamMemberRequestHasVal;

        /// <summary>
        /// Tag 27. Number 28, which sits between this tag and GuildName's 29, belongs to the
        /// AvatarColorInfo list declared further down.
        /// </summary>
        private bool CurrentTitleHasVal;
		public int _CurrentTitle;
        /// <summary>
        /// 当前称谓
        /// </summary>
        [ProtoMember(27, IsRequired = false)]
        public int CurrentTitle
        {
            get => _CurrentTitle;
            set { _CurrentTitle = value; CurrentTitleHasVal = true; }
        }
        /// <summary>
        /// 当前称谓
        /// </summary>
        public bool CurrentTitleSpecified => CurrentTitleHasVal;

        /// <summary>
        /// Tag 29. GuildNameSpecified combines the flag with a non-null check, so both must hold
        /// for the name to be written.
        /// </summary>
        private bool GuildNameHasVal;
		public string _GuildName;
        /// <summary>
        /// 帮派名字
        /// </summary>
        [ProtoMember(29, IsRequired = false)]
        public string GuildName
        {
            get => _GuildName;
            // Assigning null after a real name turns GuildNameSpecified back to false, even though
            // GuildNameHasVal stays true.
            set { _GuildName = value; GuildNameHasVal = true; }
        }
        /// <summary>
        /// 帮派名字
        /// </summary>
        public bool GuildNameSpecified => GuildName != default && GuildNameHasVal;

        /// <summary>
        /// Tag 30. It is flagged independently of GuildName, so a position can be sent without a
        /// name.
        /// </summary>
        private bool GuildPositionHasVal;
		public int _GuildPosition;
        /// <summary>
        /// 帮派职位
        /// </summary>
        [ProtoMember(30, IsRequired = false)]
        public int GuildPosition
        {
            get => _GuildPosition;
            set { _GuildPosition = value; GuildPositionHasVal = true; }
        }
        /// <summary>
        /// 帮派职位
        /// </summary>
        public bool GuildPositionSpecified => GuildPositionHasVal;

        /// <summary>
        /// Tag 31. It is a single int; nothing in this class links it to other members.
        /// </summary>
        private bool TattooLevelHasVal;
		public int _TattooLevel;
        /// <summary>
        /// 玄铁石信息
        /// </summary>
        [ProtoMember(31, IsRequired = false)]
        public int TattooLevel
        {
            get => _TattooLevel;
            set { _TattooLevel = value; TattooLevelHasVal = true; }
        }
        /// <summary>
        /// 玄铁石信息
        /// </summary>
        public bool TattooLevelSpecified => TattooLevelHasVal;

        /// <summary>
        /// This bool flag at tag 32 and the AvatarColorInfo list at tag 28 are independent. Setting
        /// AvatarColorChange does not add list entries, and adding entries does not raise this
        /// flag.
        /// </summary>
        private bool AvatarColorChangeHasVal;
		public bool _AvatarColorChange;
        /// <summary>
        /// 染色信息
        /// </summary>
        [ProtoMember(32, IsRequired = false)]
        public bool AvatarColorChange
        {
            get => _AvatarColorChange;
            // As with the other bools, assigning false still marks tag 32 as present.
            set { _AvatarColorChange = value; AvatarColorChangeHasVal = true; }
        }
        /// <summary>
        /// 染色信息
        /// </summary>
        public bool AvatarColorChangeSpecified => AvatarColorChangeHasVal;

        /// <summary>
        /// Repeated field 28, declared after tag 32. Like OtherEquipList, it has no flag: an empty
        /// list sends nothing, and parsed items are added to the list the initializer created.
        /// </summary>
        [ProtoMember(28)]
        public List<AvatarColorInfo> AvatarColorInfo = new List<AvatarColorInfo>();
        /// <summary>
        /// Tags 33 and 34 pair BigLevel with SmallLevel, each flagged separately.
        /// </summary>
        private bool BigLevelHasVal;
		public int _BigLevel;
        /// <summary>
        /// 大等级
        /// </summary>
        [ProtoMember(33, IsRequired = false)]
        public int BigLevel
        {
            get => _BigLevel;
            set { _BigLevel = value; BigLevelHasVal = true; }
        }
        /// <summary>
        /// 大等级
        /// </summary>
        public bool BigLevelSpecified => BigLevelHasVal;

        /// <summary>
        /// A receiver may get SmallLevel without BigLevel; the missing one then reads 0 with its
        /// Specified property false.
        /// </summary>
        private bool SmallLevelHasVal;
		public int _SmallLevel;
        /// <summary>
        /// 小等级
        /// </summary>
        [ProtoMember(34, IsRequired = false)]
        public int SmallLevel
        {
            get => _SmallLevel;
            set { _SmallLevel = value; SmallLevelHasVal = true; }
        }
        /// <summary>
        /// 小等级
        /// </summary>
        public bool SmallLevelSpecified => SmallLevelHasVal;

        /// <summary>
        /// Tag 35. The appearance ids ClothModelId, WeaponModelId (36), WingId (41),
        /// ActivityAvatarId (67), HeadPeiShiId (80) and HairId (85) are independent ints, each
        /// needing its own assignment to be sent.
        /// </summary>
        private bool ClothModelIdHasVal;
		public int _ClothModelId;
        /// <summary>
        /// 衣服
        /// </summary>
        [ProtoMember(35, IsRequired = false)]
        public int ClothModelId
        {
            get => _ClothModelId;
            set { _ClothModelId = value; ClothModelIdHasVal = true; }
        }
        /// <summary>
        /// 衣服
        /// </summary>
        public bool ClothModelIdSpecified => ClothModelIdHasVal;

        /// <summary>
        /// Tag 36. Leaving this unassigned sends no weapon id, and the receiver reads 0 with
        /// WeaponModelIdSpecified false.
        /// </summary>
        private bool WeaponModelIdHasVal;
		public int _WeaponModelId;
        /// <summary>
        /// 武器
        /// </summary>
        [ProtoMember(36, IsRequired = false)]
        public int WeaponModelId
        {
            get => _WeaponModelId;
            set { _WeaponModelId = value; WeaponModelIdHasVal = true; }
        }
        /// <summary>
        /// 武器
        /// </summary>
        public bool WeaponModelIdSpecified => WeaponModelIdHasVal;

        /// <summary>
        /// Tag 37. The setter does no validation; any int is stored and marked present.
        /// </summary>
        private bool ChangeJobLevelHasVal;
		public int _ChangeJobLevel;
        /// <summary>
        /// 等阶
        /// </summary>
        [ProtoMember(37, IsRequired = false)]
        public int ChangeJobLevel
        {
            get => _ChangeJobLevel;
            set { _ChangeJobLevel = value; ChangeJobLevelHasVal = true; }
        }
        /// <summary>
        /// 等阶
        /// </summary>
        public bool ChangeJobLevelSpecified => ChangeJobLevelHasVal;

        /// <summary>
        /// A long at tag 38, so values above int.MaxValue (2147483647) such as 5000000000 are
        /// carried without loss.
        /// </summary>
        private bool CombatPowerHasVal;
		public long _CombatPower;
        /// <summary>
        /// 战力
        /// </summary>
        [ProtoMember(38, IsRequired = false)]
        public long CombatPower
        {
            get => _CombatPower;
            set { _CombatPower = value; CombatPowerHasVal = true; }
        }
        /// <summary>
        /// 战力
        /// </summary>
        public bool CombatPowerSpecified => CombatPowerHasVal;

        /// <summary>
        /// Held as a plain int, so nothing here restricts it to the values named in its summary;
        /// any assigned int is stored and sent.
        /// </summary>
        private bool AttackTypeHasVal;
		public int _AttackType;
        /// <summary>
        /// 攻击类型 0：近战 1:远程
        /// </summary>
        [ProtoMember(39, IsRequired = false)]
        public int AttackType
        {
            get => _AttackType;
            set { _AttackType = value; AttackTypeHasVal = true; }
        }
        /// <summary>
        /// 攻击类型 0：近战 1:远程
        /// </summary>
        public bool AttackTypeSpecified => AttackTypeHasVal;

        /// <summary>
        /// A long at tag 40, while PAttack at tag 2 is an int. The two members are stored and
        /// flagged separately, and neither is computed from the other.
        /// </summary>
        private bool PMAttackHasVal;
		public long _PMAttack;
        /// <summary>
        /// 物理攻击翻倍
        /// </summary>
        [ProtoMember(40, IsRequired = false)]
        public long PMAttack
        {
            get => _PMAttack;
            set { _PMAttack = value; PMAttackHasVal = true; }
        }
        /// <summary>
        /// 物理攻击翻倍
        /// </summary>
        public bool PMAttackSpecified => PMAttackHasVal;

        /// <summary>
        /// Tag 41. It follows the same flag rule as the other appearance ids.
        /// </summary>
        private bool WingIdHasVal;
		public int _WingId;
        /// <summary>
        /// 翅膀
        /// </summary>
        [ProtoMember(41, IsRequired = false)]
        public int WingId
        {
            get => _WingId;
            set { _WingId = value; WingIdHasVal = true; }
        }
        /// <summary>
        /// 翅膀
        /// </summary>
        public bool WingIdSpecified => WingIdHasVal;

        /// <summary>
        /// Tag 42. PenetrationPercent (66) and BlockDecPercent (65) are separate members; assigning
        /// this one does not flag them.
        /// </summary>
        private bool PenetrateHasVal;
		public int _Penetrate;
        /// <summary>
        /// 穿透伤害
        /// </summary>
        [ProtoMember(42, IsRequired = false)]
        public int Penetrate
        {
            get => _Penetrate;
            set { _Penetrate = value; PenetrateHasVal = true; }
        }
        /// <summary>
        /// 穿透伤害
        /// </summary>
        public bool PenetrateSpecified => PenetrateHasVal;

        /// <summary>
        /// Tag 43. It is independent of DeCritical at tag 70; each has its own flag.
        /// </summary>
        private bool TenacityHasVal;
		public int _Tenacity;
        /// <summary>
        /// 坚韧减益
        /// </summary>
        [ProtoMember(43, IsRequired = false)]
        public int Tenacity
        {
            get => _Tenacity;
            set { _Tenacity = value; TenacityHasVal = true; }
        }
        /// <summary>
        /// 坚韧减益
        /// </summary>
        public bool TenacitySpecified => TenacityHasVal;

        /// <summary>
        /// Tags 44 and 45 pair DamageDec with DamageInc. Both are distinct from the percent members
        /// at tags 12 and 13.
        /// </summary>
        private bool DamageDecHasVal;
		public int _DamageDec;
        /// <summary>
        /// 免伤
        /// </summary>
        [ProtoMember(44, IsRequired = false)]
        public int DamageDec
        {
            get => _DamageDec;
            set { _DamageDec = value; DamageDecHasVal = true; }
        }
        /// <summary>
        /// 免伤
        /// </summary>
        public bool DamageDecSpecified => DamageDecHasVal;

        /// <summary>
        /// Assigning DamageInc raises only DamageIncHasVal; DamageIncPercentHasVal is untouched.
        /// </summary>
        private bool DamageIncHasVal;
		public int _DamageInc;
        /// <summary>
        /// 伤害加成
        /// </summary>
        [ProtoMember(45, IsRequired = false)]
        public int DamageInc
        {
            get => _DamageInc;
            set { _DamageInc = value; DamageIncHasVal = true; }
        }
        /// <summary>
        /// 伤害加成
        /// </summary>
        public bool DamageIncSpecified => DamageIncHasVal;

        /// <summary>
        /// Tag 46. It is separate from Miss (tag 7) and ShenYuMissPercent (tag 119).
        /// </summary>
        private bool ShanBiLvHasVal;
		public int _ShanBiLv;
        /// <summary>
        /// 闪避率
        /// </summary>
        [ProtoMember(46, IsRequired = false)]
        public int ShanBiLv
        {
            get => _ShanBiLv;
            set { _ShanBiLv = value; ShanBiLvHasVal = true; }
        }
        /// <summary>
        /// 闪避率
        /// </summary>
        public bool ShanBiLvSpecified => ShanBiLvHasVal;

        /// <summary>
        /// A bool at tag 47 with the same false-versus-absent rule as TeamMemberRequest. Assign
        /// false explicitly when the receiver must see it as supplied.
        /// </summary>
        private bool GuildMemberRequestHasVal;
		public bool _GuildMemberRequest;
        /// <summary>
        /// 是否帮派请求
        /// </summary>
        [ProtoMember(47, IsRequired = false)]
        public bool GuildMemberRequest
        {
            get => _GuildMemberRequest;
            set { _GuildMemberRequest = value; GuildMemberRequestHasVal = true; }
        }
        /// <summary>
        /// 是否帮派请求
        /// </summary>
        public bool GuildMemberRequestSpecified => GuildMemberRequestHasVal;

        /// <summary>
        /// Tags 48 to 55 hold DamageIncPercent1 to DamageIncPercent8 in order. Each number in a
        /// name maps to tag 47 plus that number, for example DamageIncPercent3 at tag 50.
        /// </summary>
        private bool DamageIncPercent1HasVal;
		public int _DamageIncPercent1;
        /// <summary>
        /// 全伤害-近距离防守战（造成）
        ///
        /// </summary>
        [ProtoMember(48, IsRequired = false)]
        public int DamageIncPercent1
        {
            get => _DamageIncPercent1;
            set { _DamageIncPercent1 = value; DamageIncPercent1HasVal = true; }
        }
        /// <summary>
        /// 全伤害-近距离防守战（造成）
        ///
        /// </summary>
        public bool DamageIncPercent1Specified => DamageIncPercent1HasVal;

        /// <summary>
        /// Tag 49. This flag is independent of DamageIncPercent1 and of the unnumbered
        /// DamageIncPercent.
        /// </summary>
        private bool DamageIncPercent2HasVal;
		public int _DamageIncPercent2;
        /// <summary>
        /// 全伤害-远距离防守战（造成）
        ///
        /// </summary>
        [ProtoMember(49, IsRequired = false)]
        public int DamageIncPercent2
        {
            get => _DamageIncPercent2;
            set { _DamageIncPercent2 = value; DamageIncPercent2HasVal = true; }
        }
        /// <summary>
        /// 全伤害-远距离防守战（造成）
        ///
        /// </summary>
        public bool DamageIncPercent2Specified => DamageIncPercent2HasVal;

        /// <summary>
        /// Tag 50. Assigning it alone sends only this member among the eight numbered variants.
        /// </summary>
        private bool DamageIncPercent3HasVal;
		public int _DamageIncPercent3;
        /// <summary>
        /// 全伤害-近距离攻击战（造成）
        ///
        /// </summary>
        [ProtoMember(50, IsRequired = false)]
        public int DamageIncPercent3
        {
            get => _DamageIncPercent3;
            set { _DamageIncPercent3 = value; DamageIncPercent3HasVal = true; }
        }
        /// <summary>
        /// 全伤害-近距离攻击战（造成）
        ///
        /// </summary>
        public bool DamageIncPercent3Specified => DamageIncPercent3HasVal;

        /// <summary>
        /// Tag 51. It follows the same HasVal and Specified rule as its neighbours.
        /// </summary>
        private bool DamageIncPercent4HasVal;
		public int _DamageIncPercent4;
        /// <summary>
        /// 全伤害-远距离攻击战（造成）
        ///
        /// </summary>
        [ProtoMember(51, IsRequired = false)]
        public int DamageIncPercent4
        {
            get => _DamageIncPercent4;
            set { _DamageIncPercent4 = value; DamageIncPercent4HasVal = true; }
        }
        /// <summary>
        /// 全伤害-远距离攻击战（造成）
        ///
        /// </summary>
        public bool DamageIncPercent4Specified => DamageIncPercent4HasVal;

        /// <summary>
        /// Tag 52. An unassigned value reads as 0 with DamageIncPercent5Specified false.
        /// </summary>
        private bool DamageIncPercent5HasVal;
		public int _DamageIncPercent5;
        /// <summary>
        /// 全伤害-均衡类战（造成）
        ///
        /// </summary>
        [ProtoMember(52, IsRequired = false)]
        public int DamageIncPercent5
        {
            get => _DamageIncPercent5;
            set { _DamageIncPercent5 = value; DamageIncPercent5HasVal = true; }
        }
        /// <summary>
        /// 全伤害-均衡类战（造成）
        ///
        /// </summary>
        public bool DamageIncPercent5Specified => DamageIncPercent5HasVal;

        /// <summary>
        /// Tag 53. The setter stores the int unchanged; there is no clamping to a percent range.
        /// </summary>
        private bool DamageIncPercent6HasVal;
		public int _DamageIncPercent6;
        /// <summary>
        /// 全伤害-近程输出950收集（造成）
        ///
        /// </summary>
        [ProtoMember(53, IsRequired = false)]
        public int DamageIncPercent6
        {
            get => _DamageIncPercent6;
            set { _DamageIncPercent6 = value; DamageIncPercent6HasVal = true; }
        }
        /// <summary>
        /// 全伤害-近程输出950收集（造成）
        ///
        /// </summary>
        public bool DamageIncPercent6Specified => DamageIncPercent6HasVal;

        /// <summary>
        /// Tag 54. This member is flagged apart from DamageIncPercent6.
        /// </summary>
        private bool DamageIncPercent7HasVal;
		public int _DamageIncPercent7;
        /// <summary>
        /// 全伤害-远程输出950收集（造成）
        ///
        /// </summary>
        [ProtoMember(54, IsRequired = false)]
        public int DamageIncPercent7
        {
            get => _DamageIncPercent7;
            set { _DamageIncPercent7 = value; DamageIncPercent7HasVal = true; }
        }
        /// <summary>
        /// 全伤害-远程输出950收集（造成）
        ///
        /// </summary>
        public bool DamageIncPercent7Specified => DamageIncPercent7HasVal;

        /// <summary>
        /// Tag 55, the last of the DamageIncPercent variants. There are eight of these but only
        /// seven numbered PMDamageDecPercent members.
        /// </summary>
        private bool DamageIncPercent8HasVal;
		public int _DamageIncPercent8;
        /// <summary>
        /// 全伤害-全职业950收集（造成）
        /// </summary>
        [ProtoMember(55, IsRequired = false)]
        public int DamageIncPercent8
        {
            get => _DamageIncPercent8;
            set { _DamageIncPercent8 = value; DamageIncPercent8HasVal = true; }
        }
        /// <summary>
        /// 全伤害-全职业950收集（造成）
        /// </summary>
        public bool DamageIncPercent8Specified => DamageIncPercent8HasVal;

        /// <summary>
        /// Tags 56 to 62 hold PMDamageDecPercent1 to PMDamageDecPercent7. Each tag is 55 plus the
        /// number in the name, for example PMDamageDecPercent4 at tag 59.
        /// </summary>
        private bool PMDamageDecPercent1HasVal;
		public int _PMDamageDecPercent1;
        /// <summary>
        /// 全伤害-近距离防守战（受到）
        ///
        /// </summary>
        [ProtoMember(56, IsRequired = false)]
        public int PMDamageDecPercent1
        {
            get => _PMDamageDecPercent1;
            set { _PMDamageDecPercent1 = value; PMDamageDecPercent1HasVal = true; }
        }
        /// <summary>
        /// 全伤害-近距离防守战（受到）
        ///
        /// </summary>
        public bool PMDamageDecPercent1Specified => PMDamageDecPercent1HasVal;

        /// <summary>
        /// Tag 57. It is independent of the unnumbered PMDamageDecPercent at tag 13.
        /// </summary>
        private bool PMDamageDecPercent2HasVal;
		public int _PMDamageDecPercent2;
        /// <summary>
        /// 全伤害-远距离防守战（受到）
        ///
        /// </summary>
        [ProtoMember(57, IsRequired = false)]
        public int PMDamageDecPercent2
        {
            get => _PMDamageDecPercent2;
            set { _PMDamageDecPercent2 = value; PMDamageDecPercent2HasVal = true; }
        }
        /// <summary>
        /// 全伤害-远距离防守战（受到）
        ///
        /// </summary>
        public bool PMDamageDecPercent2Specified => PMDamageDecPercent2HasVal;

        /// <summary>
        /// Tag 58. It uses the same raise-on-assign flag as every scalar here.
        /// </summary>
        private bool PMDamageDecPercent3HasVal;
		public int _PMDamageDecPercent3;
        /// <summary>
        /// 全伤害-近距离攻击战（受到）
        ///
        /// </summary>
        [ProtoMember(58, IsRequired = false)]
        public int PMDamageDecPercent3
        {
            get => _PMDamageDecPercent3;
            set { _PMDamageDecPercent3 = value; PMDamageDecPercent3HasVal = true; }
        }
        /// <summary>
        /// 全伤害-近距离攻击战（受到）
        ///
        /// </summary>
        public bool PMDamageDecPercent3Specified => PMDamageDecPercent3HasVal;

        /// <summary>
        /// Tag 59. A negative value is stored and flagged as given.
        /// </summary>
        private bool PMDamageDecPercent4HasVal;
		public int _PMDamageDecPercent4;
        /// <summary>
        /// 全伤害-远距离攻击战（受到）
        ///
        /// </summary>
        [ProtoMember(59, IsRequired = false)]
        public int PMDamageDecPercent4
        {
            get => _PMDamageDecPercent4;
            set { _PMDamageDecPercent4 = value; PMDamageDecPercent4HasVal = true; }
        }
        /// <summary>
        /// 全伤害-远距离攻击战（受到）
        ///
        /// </summary>
        public bool PMDamageDecPercent4Specified => PMDamageDecPercent4HasVal;

        /// <summary>
        /// Tag 60. It is flagged apart from DamageIncPercent5, although the two share a category in
        /// their summaries.
        /// </summary>
        private bool PMDamageDecPercent5HasVal;
		public int _PMDamageDecPercent5;
        /// <summary>
        /// 全伤害-均衡类战（受到）
        ///
        /// </summary>
        [ProtoMember(60, IsRequired = false)]
        public int PMDamageDecPercent5
        {
            get => _PMDamageDecPercent5;
            set { _PMDamageDecPercent5 = value; PMDamageDecPercent5HasVal = true; }
        }
        /// <summary>
        /// 全伤害-均衡类战（受到）
        ///
        /// </summary>
        public bool PMDamageDecPercent5Specified => PMDamageDecPercent5HasVal;

        /// <summary>
        /// Tag 61. It needs its own assignment to be sent.
        /// </summary>
        private bool PMDamageDecPercent6HasVal;
		public int _PMDamageDecPercent6;
        /// <summary>
        /// 全伤害-近程输出960迷宫1500层（受到）
        ///
        /// </summary>
        [ProtoMember(61, IsRequired = false)]
        public int PMDamageDecPercent6
        {
            get => _PMDamageDecPercent6;
            set { _PMDamageDecPercent6 = value; PMDamageDecPercent6HasVal = true; }
        }
        /// <summary>
        /// 全伤害-近程输出960迷宫1500层（受到）
        ///
        /// </summary>
        public bool PMDamageDecPercent6Specified => PMDamageDecPercent6HasVal;

        /// <summary>
        /// Tag 62, the last numbered PMDamageDecPercent; no eighth variant is declared.
        /// </summary>
        private bool PMDamageDecPercent7HasVal;
		public int _PMDamageDecPercent7;
        /// <summary>
        /// 全伤害-远程输出960迷宫1500层（受到）
        /// </summary>
        [ProtoMember(62, IsRequired = false)]
        public int PMDamageDecPercent7
        {
            get => _PMDamageDecPercent7;
            set { _PMDamageDecPercent7 = value; PMDamageDecPercent7HasVal = true; }
        }
        /// <summary>
        /// 全伤害-远程输出960迷宫1500层（受到）
        /// </summary>
        public bool PMDamageDecPercent7Specified => PMDamageDecPercent7HasVal;

        /// <summary>
        /// Tags 63 to 66 are BlockPercent, BlockIncPerent, BlockDecPercent and PenetrationPercent.
        /// Each is a separate int with its own flag.
        /// </summary>
        private bool BlockPercentHasVal;
		public int _BlockPercent;
        /// <summary>
        /// 格挡
        /// </summary>
        [ProtoMember(63, IsRequired = false)]
        public int BlockPercent
        {
            get => _BlockPercent;
            set { _BlockPercent = value; BlockPercentHasVal = true; }
        }
        /// <summary>
        /// 格挡
        /// </summary>
        public bool BlockPercentSpecified => BlockPercentHasVal;

        /// <summary>
        /// The member name is BlockIncPerent as written, and its flag and Specified property use
        /// the same spelling, so a search for "Percent" misses it.
        /// </summary>
        private bool BlockIncPerentHasVal;
		public int _BlockIncPerent;
        /// <summary>
        /// 破格挡（系数）
        /// </summary>
        [ProtoMember(64, IsRequired = false)]
        public int BlockIncPerent
        {
            get => _BlockIncPerent;
            set { _BlockIncPerent = value; BlockIncPerentHasVal = true; }
        }
        /// <summary>
        /// 破格挡（系数）
        /// </summary>
        public bool BlockIncPerentSpecified => BlockIncPerentHasVal;

        /// <summary>
        /// Tag 65. It is independent of Penetrate (42) and PenetrationPercent (66).
        /// </summary>
        private bool BlockDecPercentHasVal;
		public int _BlockDecPercent;
        /// <summary>
        /// 穿透 ≈ 减伤
        /// </summary>
        [ProtoMember(65, IsRequired = false)]
        public int BlockDecPercent
        {
            get => _BlockDecPercent;
            set { _BlockDecPercent = value; BlockDecPercentHasVal = true; }
        }
        /// <summary>
        /// 穿透 ≈ 减伤
        /// </summary>
        public bool BlockDecPercentSpecified => BlockDecPercentHasVal;

        /// <summary>
        /// Tag 66. Assigning it raises only PenetrationPercentHasVal.
        /// </summary>
        private bool PenetrationPercentHasVal;
		public int _PenetrationPercent;
        /// <summary>
        /// 穿透（系数）
        /// </summary>
        [ProtoMember(66, IsRequired = false)]
        public int PenetrationPercent
        {
            get => _PenetrationPercent;
            set { _PenetrationPercent = value; PenetrationPercentHasVal = true; }
        }
        /// <summary>
        /// 穿透（系数）
        /// </summary>
        public bool PenetrationPercentSpecified => PenetrationPercentHasVal;

        /// <summary>
        /// Tag 67. It is flagged separately from the other appearance ids such as ClothModelId and
        /// HairId.
        /// </summary>
        private bool ActivityAvatarIdHasVal;
		public int _ActivityAvatarId;
        /// <summary>
        /// 活动中的模型id
        /// </summary>
        [ProtoMember(67, IsRequired = false)]
        public int ActivityAvatarId
        {
            get => _ActivityAvatarId;
            set { _ActivityAvatarId = value; ActivityAvatarIdHasVal = true; }
        }
        /// <summary>
        /// 活动中的模型id
        /// </summary>
        public bool ActivityAvatarIdSpecified => ActivityAvatarIdHasVal;

        /// <summary>
        /// Tag 68. It is not linked to AttackRecoverHp at tag 72; each is flagged on its own.
        /// </summary>
        private bool NormalBattleHealingHasVal;
		public int _NormalBattleHealing;
        /// <summary>
        /// 额外回血效果
        /// </summary>
        [ProtoMember(68, IsRequired = false)]
        public int NormalBattleHealing
        {
            get => _NormalBattleHealing;
            set { _NormalBattleHealing = value; NormalBattleHealingHasVal = true; }
        }
        /// <summary>
        /// 额外回血效果
        /// </summary>
        public bool NormalBattleHealingSpecified => NormalBattleHealingHasVal;

        /// <summary>
        /// Tag 69. SkillDamageIncPercent at tag 71 shares the same summary text, so tell the two
        /// apart by name and tag, not by their descriptions.
        /// </summary>
        private bool SkillDamageDelPercentHasVal;
		public int _SkillDamageDelPercent;
        /// <summary>
        /// 对技能伤害变化
        /// </summary>
        [ProtoMember(69, IsRequired = false)]
        public int SkillDamageDelPercent
        {
            get => _SkillDamageDelPercent;
            set { _SkillDamageDelPercent = value; SkillDamageDelPercentHasVal = true; }
        }
        /// <summary>
        /// 对技能伤害变化
        /// </summary>
        public bool SkillDamageDelPercentSpecified => SkillDamageDelPercentHasVal;

        /// <summary>
        /// Tag 70. It is separate from Tenacity at tag 43.
        /// </summary>
        private bool DeCriticalHasVal;
		public int _DeCritical;
        /// <summary>
        /// 坚韧
        /// </summary>
        [ProtoMember(70, IsRequired = false)]
        public int DeCritical
        {
            get => _DeCritical;
            set { _DeCritical = value; DeCriticalHasVal = true; }
        }
        /// <summary>
        /// 坚韧
        /// </summary>
        public bool DeCriticalSpecified => DeCriticalHasVal;

        /// <summary>
        /// Tag 71. See SkillDamageDelPercent at tag 69; the two carry the same summary but are
        /// distinct members with distinct flags.
        /// </summary>
        private bool SkillDamageIncPercentHasVal;
		public int _SkillDamageIncPercent;
        /// <summary>
        /// 对技能伤害变化
        /// </summary>
        [ProtoMember(71, IsRequired = false)]
        public int SkillDamageIncPercent
        {
            get => _SkillDamageIncPercent;
            set { _SkillDamageIncPercent = value; SkillDamageIncPercentHasVal = true; }
        }
        /// <summary>
        /// 对技能伤害变化
        /// </summary>
        public bool SkillDamageIncPercentSpecified => SkillDamageIncPercentHasVal;

        /// <summary>
        /// Tag 72. The setter stores any int as given.
        /// </summary>
        private bool AttackRecoverHpHasVal;
		public int _AttackRecoverHp;
        /// <summary>
        /// 攻击恢复血量
        /// </summary>
        [ProtoMember(72, IsRequired = false)]
        public int AttackRecoverHp
        {
            get => _AttackRecoverHp;
            set { _AttackRecoverHp = value; AttackRecoverHpHasVal = true; }
        }
        /// <summary>
        /// 攻击恢复血量
        /// </summary>
        public bool AttackRecoverHpSpecified => AttackRecoverHpHasVal;

        /// <summary>
        /// A string at tag 73 with the same null rule as UserName. PartnerNameSpecified is true
        /// only when the flag is raised and the value is non-null.
        /// </summary>
        private bool PartnerNameHasVal;
		public string _PartnerName;
        /// <summary>
        /// 玉华官名字
        /// </summary>
        [ProtoMember(73, IsRequired = false)]
        public string PartnerName
        {
            get => _PartnerName;
            // Setting null after a name keeps the flag true but makes PartnerNameSpecified false,
            // so tag 73 is omitted.
            set { _PartnerName = value; PartnerNameHasVal = true; }
        }
        /// <summary>
        /// 玉华官名字
        /// </summary>
        public bool PartnerNameSpecified => PartnerName != default && PartnerNameHasVal;

        /// <summary>
        /// Tags 74 to 79 form three attack and defence pairs: XuanMing, ChunYang and WuJi. Every
        /// member is flagged separately.
        /// </summary>
        private bool XuanMingAttackHasVal;
		public int _XuanMingAttack;
        /// <summary>
        /// 玄冥攻
        ///
        /// </summary>
        [ProtoMember(74, IsRequired = false)]
        public int XuanMingAttack
        {
            get => _XuanMingAttack;
            set { _XuanMingAttack = value; XuanMingAttackHasVal = true; }
        }
        /// <summary>
        /// 玄冥攻
        ///
        /// </summary>
        public bool XuanMingAttackSpecified => XuanMingAttackHasVal;

        /// <summary>
        /// Tag 75. It can be sent without XuanMingAttack; the missing one then reads 0 with its
        /// Specified property false.
        /// </summary>
        private bool XuanMingDefenceHasVal;
		public int _XuanMingDefence;
        /// <summary>
        /// 玄冥防
        ///
        /// </summary>
        [ProtoMember(75, IsRequired = false)]
        public int XuanMingDefence
        {
            get => _XuanMingDefence;
            set { _XuanMingDefence = value; XuanMingDefenceHasVal = true; }
        }
        /// <summary>
        /// 玄冥防
        ///
        /// </summary>
        public bool XuanMingDefenceSpecified => XuanMingDefenceHasVal;

        /// <summary>
        /// Tag 76. It follows the same per-member flag rule.
        /// </summary>
        private bool ChunYangAttackHasVal;
		public int _ChunYangAttack;
        /// <summary>
        /// 纯阳攻
        ///
        /// </summary>
        [ProtoMember(76, IsRequired = false)]
        public int ChunYangAttack
        {
            get => _ChunYangAttack;
            set { _ChunYangAttack = value; ChunYangAttackHasVal = true; }
        }
        /// <summary>
        /// 纯阳攻
        ///
        /// </summary>
        public bool ChunYangAttackSpecified => ChunYangAttackHasVal;

        /// <summary>
        /// Tag 77. Assigning it does not flag ChunYangAttack.
        /// </summary>
        private bool ChunYangDefenceHasVal;
		public int _ChunYangDefence;
        /// <summary>
        /// 纯阳防
        ///
        /// </summary>
        [ProtoMember(77, IsRequired = false)]
        public int ChunYangDefence
        {
            get => _ChunYangDefence;
            set { _ChunYangDefence = value; ChunYangDefenceHasVal = true; }
        }
        /// <summary>
        /// 纯阳防
        ///
        /// </summary>
        public bool ChunYangDefenceSpecified => ChunYangDefenceHasVal;

        /// <summary>
        /// Tag 78. It is a plain int with its own flag.
        /// </summary>
        private bool WuJiAttackHasVal;
		public int _WuJiAttack;
        /// <summary>
        /// 无极攻
        ///
        /// </summary>
        [ProtoMember(78, IsRequired = false)]
        public int WuJiAttack
        {
            get => _WuJiAttack;
            set { _WuJiAttack = value; WuJiAttackHasVal = true; }
        }
        /// <summary>
        /// 无极攻
        ///
        /// </summary>
        public bool WuJiAttackSpecified => WuJiAttackHasVal;

        /// <summary>
        /// Tag 79, the last of the three pairs.
        /// </summary>
        private bool WuJiDefenceHasVal;
		public int _WuJiDefence;
        /// <summary>
        /// 无极防
        ///
        /// </summary>
        [ProtoMember(79, IsRequired = false)]
        public int WuJiDefence
        {
            get => _WuJiDefence;
            set { _WuJiDefence = value; WuJiDefenceHasVal = true; }
        }
        /// <summary>
        /// 无极防
        ///
        /// </summary>
        public bool WuJiDefenceSpecified => WuJiDefenceHasVal;

        /// <summary>
        /// Tag 80. It follows the same per-member flag rule as the other appearance ids.
        /// </summary>
        private bool HeadPeiShiIdHasVal;
		public int _HeadPeiShiId;
        /// <summary>
        /// 佩饰ID
        /// </summary>
        [ProtoMember(80, IsRequired = false)]
        public int HeadPeiShiId
        {
            get => _HeadPeiShiId;
            set { _HeadPeiShiId = value; HeadPeiShiIdHasVal = true; }
        }
        /// <summary>
        /// 佩饰ID
        /// </summary>
        public bool HeadPeiShiIdSpecified => HeadPeiShiIdHasVal;

        /// <summary>
        /// Held as a plain int at tag 81. Nothing here checks it against the values listed in its
        /// summary.
        /// </summary>
        private bool XingHunSelectIdHasVal;
		public int _XingHunSelectId;
        /// <summary>
        /// 角色转职类型(人族1，仙族2，魔族3)
        /// </summary>
        [ProtoMember(81, IsRequired = false)]
        public int XingHunSelectId
        {
            get => _XingHunSelectId;
            set { _XingHunSelectId = value; XingHunSelectIdHasVal = true; }
        }
        /// <summary>
        /// 角色转职类型(人族1，仙族2，魔族3)
        /// </summary>
        public bool XingHunSelectIdSpecified => XingHunSelectIdHasVal;

        /// <summary>
        /// Tag 82. It is independent of PMDefence at tag 4; neither is computed from the other
        /// here.
        /// </summary>
        private bool BasePMDefenceHasVal;
		public int _BasePMDefence;
        /// <summary>
        /// 立即防御力
        /// </summary>
        [ProtoMember(82, IsRequired = false)]
        public int BasePMDefence
        {
            get => _BasePMDefence;
            set { _BasePMDefence = value; BasePMDefenceHasVal = true; }
        }
        /// <summary>
        /// 立即防御力
        /// </summary>
        public bool BasePMDefenceSpecified => BasePMDefenceHasVal;

        /// <summary>
        /// A plain int at tag 83. Values outside those in its summary are stored and sent
        /// unchanged.
        /// </summary>
        private bool SexHasVal;
		public int _Sex;
        /// <summary>
        /// 性别 1=男 2=女
        /// </summary>
        [ProtoMember(83, IsRequired = false)]
        public int Sex
        {
            get => _Sex;
            set { _Sex = value; SexHasVal = true; }
        }
        /// <summary>
        /// 性别 1=男 2=女
        /// </summary>
        public bool SexSpecified => SexHasVal;

        /// <summary>
        /// As with the strings, KneadFaceFinalDataSpecified needs both the raised flag and a value
        /// unequal to its type's default, so a default value is left unsent.
        /// </summary>
        private bool KneadFaceFinalDataHasVal;
		public WELTATROKneadFaceFinalData _KneadFaceFinalData;
        /// <summary>
        /// 捏脸最多资源
        /// </summary>
        [ProtoMember(84, IsRequired = false)]
        public WELTATROKneadFaceFinalData KneadFaceFinalData
        {
            get => _KneadFaceFinalData;
            // The assigned value is stored as given; no copy is made in this setter.
            set { _KneadFaceFinalData = value; KneadFaceFinalDataHasVal = true; }
        }
        /// <summary>
        /// 捏脸最多资源
        /// </summary>
        public bool KneadFaceFinalDataSpecified => KneadFaceFinalData != default && KneadFaceFinalDataHasVal;

        /// <summary>
        /// Tag 85. It follows the same flag rule as the other appearance ids.
        /// </summary>
        private bool HairIdHasVal;
		public int _HairId;
        /// <summary>
        /// 发型ID
        /// </summary>
        [ProtoMember(85, IsRequired = false)]
        public int HairId
        {
            get => _HairId;
            set { _HairId = value; HairIdHasVal = true; }
        }
        /// <summary>
        /// 发型ID
        /// </summary>
        public bool HairIdSpecified => HairIdHasVal;

        /// <summary>
        /// Tags 86 and 87 pair RealmSuppressPercent with RealmResistPercent, each flagged on its
        /// own.
        /// </summary>
        private bool RealmSuppressPercentHasVal;
		public int _RealmSuppressPercent;
        /// <summary>
        /// 压制境界
        /// </summary>
        [ProtoMember(86, IsRequired = false)]
        public int RealmSuppressPercent
        {
            get => _RealmSuppressPercent;
            set { _RealmSuppressPercent = value; RealmSuppressPercentHasVal = true; }
        }
        /// <summary>
        /// 压制境界
        /// </summary>
        public bool RealmSuppressPercentSpecified => RealmSuppressPercentHasVal;

        /// <summary>
        /// Tag 87. It can be sent without RealmSuppressPercent.
        /// </summary>
        private bool RealmResistPercentHasVal;
		public int _RealmResistPercent;
        /// <summary>
        /// 抵抗境界
        /// </summary>
        [ProtoMember(87, IsRequired = false)]
        public int RealmResistPercent
        {
            get => _RealmResistPercent;
            set { _RealmResistPercent = value; RealmResistPercentHasVal = true; }
        }
        /// <summary>
        /// 抵抗境界
        /// </summary>
        public bool RealmResistPercentSpecified => RealmResistPercentHasVal;

        /// <summary>
        /// Tags 88 and 89 pair PVPDamageIncPercent with PVPDamageDecPercent. They are separate from
        /// the general damage percents at tags 12 and 13.
        /// </summary>
        private bool PVPDamageIncPercentHasVal;
		public int _PVPDamageIncPercent;
        /// <summary>
        /// 造成PVP伤害
        /// </summary>
        [ProtoMember(88, IsRequired = false)]
        public int PVPDamageIncPercent
        {
            get => _PVPDamageIncPercent;
            set { _PVPDamageIncPercent = value; PVPDamageIncPercentHasVal = true; }
        }
        /// <summary>
        /// 造成PVP伤害
        /// </summary>
        public bool PVPDamageIncPercentSpecified => PVPDamageIncPercentHasVal;

        /// <summary>
        /// Tag 89. Assigning it raises only PVPDamageDecPercentHasVal.
        /// </summary>
        private bool PVPDamageDecPercentHasVal;
		public int _PVPDamageDecPercent;
        /// <summary>
        /// 受到PVP伤害
        /// </summary>
        [ProtoMember(89, IsRequired = false)]
        public int PVPDamageDecPercent
        {
            get => _PVPDamageDecPercent;
            set { _PVPDamageDecPercent = value; PVPDamageDecPercentHasVal = true; }
        }
        /// <summary>
        /// 受到PVP伤害
        /// </summary>
        public bool PVPDamageDecPercentSpecified => PVPDamageDecPercentHasVal;

        /// <summary>
        /// Tags 90 to 95 form the XingHuo, XingHui and XingHun attack and defence pairs. The
        /// defence names here use the spelling "Defense", unlike the "Defence" members earlier in
        /// the class.
        /// </summary>
        private bool XingHuoAttackHasVal;
		public int _XingHuoAttack;
        /// <summary>
        /// 人族攻击
        /// </summary>
        [ProtoMember(90, IsRequired = false)]
        public int XingHuoAttack
        {
            get => _XingHuoAttack;
            set { _XingHuoAttack = value; XingHuoAttackHasVal = true; }
        }
        /// <summary>
        /// 人族攻击
        /// </summary>
        public bool XingHuoAttackSpecified => XingHuoAttackHasVal;

        /// <summary>
        /// Tag 91. It is flagged apart from XingHuoAttack.
        /// </summary>
        private bool XingHuoDefenseHasVal;
		public int _XingHuoDefense;
        /// <summary>
        /// 人族防御
        /// </summary>
        [ProtoMember(91, IsRequired = false)]
        public int XingHuoDefense
        {
            get => _XingHuoDefense;
            set { _XingHuoDefense = value; XingHuoDefenseHasVal = true; }
        }
        /// <summary>
        /// 人族防御
        /// </summary>
        public bool XingHuoDefenseSpecified => XingHuoDefenseHasVal;

        /// <summary>
        /// Tag 92. It follows the same raise-on-assign rule.
        /// </summary>
        private bool XingHuiAttackHasVal;
		public int _XingHuiAttack;
        /// <summary>
        /// 仙族攻击
        /// </summary>
        [ProtoMember(92, IsRequired = false)]
        public int XingHuiAttack
        {
            get => _XingHuiAttack;
            set { _XingHuiAttack = value; XingHuiAttackHasVal = true; }
        }
        /// <summary>
        /// 仙族攻击
        /// </summary>
        public bool XingHuiAttackSpecified => XingHuiAttackHasVal;

        /// <summary>
        /// Tag 93. It needs its own assignment to be sent.
        /// </summary>
        private bool XingHuiDefenseHasVal;
		public int _XingHuiDefense;
        /// <summary>
        /// 仙族防御
        /// </summary>
        [ProtoMember(93, IsRequired = false)]
        public int XingHuiDefense
        {
            get => _XingHuiDefense;
            set { _XingHuiDefense = value; XingHuiDefenseHasVal = true; }
        }
        /// <summary>
        /// 仙族防御
        /// </summary>
        public bool XingHuiDefenseSpecified => XingHuiDefenseHasVal;

        /// <summary>
        /// Tag 94. XingHunSelectId at tag 81 is a different member; setting one does not flag the
        /// other.
        /// </summary>
        private bool XingHunAttackHasVal;
		public int _XingHunAttack;
        /// <summary>
        /// 魔族攻击
        /// </summary>
        [ProtoMember(94, IsRequired = false)]
        public int XingHunAttack
        {
            get => _XingHunAttack;
            set { _XingHunAttack = value; XingHunAttackHasVal = true; }
        }
        /// <summary>
        /// 魔族攻击
        /// </summary>
        public bool XingHunAttackSpecified => XingHunAttackHasVal;

        /// <summary>
        /// Tag 95, the last of these three pairs.
        /// </summary>
        private bool XingHunDefenseHasVal;
		public int _XingHunDefense;
        /// <summary>
        /// 魔族防御
        /// </summary>
        [ProtoMember(95, IsRequired = false)]
        public int XingHunDefense
        {
            get => _XingHunDefense;
            set { _XingHunDefense = value; XingHunDefenseHasVal = true; }
        }
        /// <summary>
        /// 魔族防御
        /// </summary>
        public bool XingHunDefenseSpecified => XingHunDefenseHasVal;

        /// <summary>
        /// Tags 96 to 98 hold one IncPercent int for each of XingHuo, XingHui and XingHun, flagged
        /// separately from their attack and defence members.
        /// </summary>
        private bool XingHuoIncPercentHasVal;
		public int _XingHuoIncPercent;
        /// <summary>
        /// 人族伤害系数
        /// </summary>
        [ProtoMember(96, IsRequired = false)]
        public int XingHuoIncPercent
        {
            get => _XingHuoIncPercent;
            set { _XingHuoIncPercent = value; XingHuoIncPercentHasVal = true; }
        }
        /// <summary>
        /// 人族伤害系数
        /// </summary>
        public bool XingHuoIncPercentSpecified => XingHuoIncPercentHasVal;

        /// <summary>
        /// Tag 97 happens to equal the number passed to Message on the class, but the two are used
        /// by different attributes and are not related by anything in this code.
        /// </summary>
        private bool XingHuiIncPercentHasVal;
		public int _XingHuiIncPercent;
        /// <summary>
        /// 仙族伤害系数
        /// </summary>
        [ProtoMember(97, IsRequired = false)]
        public int XingHuiIncPercent
        {
            get => _XingHuiIncPercent;
            set { _XingHuiIncPercent = value; XingHuiIncPercentHasVal = true; }
        }
        /// <summary>
        /// 仙族伤害系数
        /// </summary>
        public bool XingHuiIncPercentSpecified => XingHuiIncPercentHasVal;

        /// <summary>
        /// Tag 98. It is independent of XingHunAttack and XingHunDefense.
        /// </summary>
        private bool XingHunIncPercentHasVal;
		public int _XingHunIncPercent;
        /// <summary>
        /// 魔族伤害系数
        /// </summary>
        [ProtoMember(98, IsRequired = false)]
        public int XingHunIncPercent
        {
            get => _XingHunIncPercent;
            set { _XingHunIncPercent = value; XingHunIncPercentHasVal = true; }
        }
        /// <summary>
        /// 魔族伤害系数
        /// </summary>
        public bool XingHunIncPercentSpecified => XingHunIncPercentHasVal;

        /// <summary>
        /// Tags 99 to 101 hold the three ShenWangZhanJia members, each a plain int with its own
        /// flag.
        /// </summary>
        private bool ShenWangZhanJiaAttackHasVal;
		public int _ShenWangZhanJiaAttack;
        /// <summary>
        /// 神王战甲攻击
        /// </summary>
        [ProtoMember(99, IsRequired = false)]
        public int ShenWangZhanJiaAttack
        {
            get => _ShenWangZhanJiaAttack;
            set { _ShenWangZhanJiaAttack = value; ShenWangZhanJiaAttackHasVal = true; }
        }
        /// <summary>
        /// 神王战甲攻击
        /// </summary>
        public bool ShenWangZhanJiaAttackSpecified => ShenWangZhanJiaAttackHasVal;

        /// <summary>
        /// Tag 100. It can be sent without ShenWangZhanJiaAttack.
        /// </summary>
        private bool ShenWangZhanJiaDefenseHasVal;
		public int _ShenWangZhanJiaDefense;
        /// <summary>
        /// 神王战甲防御
        /// </summary>
        [ProtoMember(100, IsRequired = false)]
        public int ShenWangZhanJiaDefense
        {
            get => _ShenWangZhanJiaDefense;
            set { _ShenWangZhanJiaDefense = value; ShenWangZhanJiaDefenseHasVal = true; }
        }
        /// <summary>
        /// 神王战甲防御
        /// </summary>
        public bool ShenWangZhanJiaDefenseSpecified => ShenWangZhanJiaDefenseHasVal;

        /// <summary>
        /// Tag 101. The next member jumps to tag 106; tags 102 to 105 are not used by any member of
        /// this class.
        /// </summary>
        private bool ShenWangZhanJiaDamIncHasVal;
		public int _ShenWangZhanJiaDamInc;
        /// <summary>
        /// 神王战甲伤害系数
        /// </summary>
        [ProtoMember(101, IsRequired = false)]
        public int ShenWangZhanJiaDamInc
        {
            get => _ShenWangZhanJiaDamInc;
            set { _ShenWangZhanJiaDamInc = value; ShenWangZhanJiaDamIncHasVal = true; }
        }
        /// <summary>
        /// 神王战甲伤害系数
        /// </summary>
        public bool ShenWangZhanJiaDamIncSpecified => ShenWangZhanJiaDamIncHasVal;

        /// <summary>
        /// Tags 106 to 117 are six attack and defence pairs: Ice, Fire, Thunder, Electric, Forst
        /// and Snow. Each attack tag is even and its defence partner is the next odd tag.
        /// </summary>
        private bool GoldAttackIceHasVal;
		public int _GoldAttackIce;
        /// <summary>
        /// 冰攻击
        /// </summary>
        [ProtoMember(106, IsRequired = false)]
        public int GoldAttackIce
        {
            get => _GoldAttackIce;
            set { _GoldAttackIce = value; GoldAttackIceHasVal = true; }
        }
        /// <summary>
        /// 冰攻击
        /// </summary>
        public bool GoldAttackIceSpecified => GoldAttackIceHasVal;

        /// <summary>
        /// Tag 107. It is flagged apart from GoldAttackIce.
        /// </summary>
        private bool GoldDefenceIceHasVal;
		public int _GoldDefenceIce;
        /// <summary>
        /// 冰防御
        /// </summary>
        [ProtoMember(107, IsRequired = false)]
        public int GoldDefenceIce
        {
            get => _GoldDefenceIce;
            set { _GoldDefenceIce = value; GoldDefenceIceHasVal = true; }
        }
        /// <summary>
        /// 冰防御
        /// </summary>
        public bool GoldDefenceIceSpecified => GoldDefenceIceHasVal;

        /// <summary>
        /// Tag 108. It follows the same per-member flag rule.
        /// </summary>
        private bool GoldAttackFireHasVal;
		public int _GoldAttackFire;
        /// <summary>
        /// 火攻击
        /// </summary>
        [ProtoMember(108, IsRequired = false)]
        public int GoldAttackFire
        {
            get => _GoldAttackFire;
            set { _GoldAttackFire = value; GoldAttackFireHasVal = true; }
        }
        /// <summary>
        /// 火攻击
        /// </summary>
        public bool GoldAttackFireSpecified => GoldAttackFireHasVal;

        /// <summary>
        /// Tag 109. It needs its own assignment to be sent.
        /// </summary>
        private bool GoldDefenceFireHasVal;
		public int _GoldDefenceFire;
        /// <summary>
        /// 火防御
        /// </summary>
        [ProtoMember(109, IsRequired = false)]
        public int GoldDefenceFire
        {
            get => _GoldDefenceFire;
            set { _GoldDefenceFire = value; GoldDefenceFireHasVal = true; }
        }
        /// <summary>
        /// 火防御
        /// </summary>
        public bool GoldDefenceFireSpecified => GoldDefenceFireHasVal;

        /// <summary>
        /// Tag 110. It stores any int unchanged.
        /// </summary>
        private bool GoldAttackThunderHasVal;
		public int _GoldAttackThunder;
        /// <summary>
        /// 雷攻击
        /// </summary>
        [ProtoMember(110, IsRequired = false)]
        public int GoldAttackThunder
        {
            get => _GoldAttackThunder;
            set { _GoldAttackThunder = value; GoldAttackThunderHasVal = true; }
        }
        /// <summary>
        /// 雷攻击
        /// </summary>
        public bool GoldAttackThunderSpecified => GoldAttackThunderHasVal;

        /// <summary>
        /// Tag 111. It is independent of GoldAttackThunder.
        /// </summary>
        private bool GoldDefenceThunderHasVal;
		public int _GoldDefenceThunder;
        /// <summary>
        /// 雷防御
        /// </summary>
        [ProtoMember(111, IsRequired = false)]
        public int GoldDefenceThunder
        {
            get => _GoldDefenceThunder;
            set { _GoldDefenceThunder = value; GoldDefenceThunderHasVal = true; }
        }
        /// <summary>
        /// 雷防御
        /// </summary>
        public bool GoldDefenceThunderSpecified => GoldDefenceThunderHasVal;

        /// <summary>
        /// Tag 112. Unassigned, it reads as 0 with GoldAttackElectricSpecified false.
        /// </summary>
        private bool GoldAttackElectricHasVal;
		public int _GoldAttackElectric;
        /// <summary>
        /// 电攻击
        /// </summary>
        [ProtoMember(112, IsRequired = false)]
        public int GoldAttackElectric
        {
            get => _GoldAttackElectric;
            set { _GoldAttackElectric = value; GoldAttackElectricHasVal = true; }
        }
        /// <summary>
        /// 电攻击
        /// </summary>
        public bool GoldAttackElectricSpecified => GoldAttackElectricHasVal;

        /// <summary>
        /// Tag 113. It follows the same per-member flag rule.
        /// </summary>
        private bool GoldDefenceElectricHasVal;
		public int _GoldDefenceElectric;
        /// <summary>
        /// 电防御
        /// </summary>
        [ProtoMember(113, IsRequired = false)]
        public int GoldDefenceElectric
        {
            get => _GoldDefenceElectric;
            set { _GoldDefenceElectric = value; GoldDefenceElectricHasVal = true; }
        }
        /// <summary>
        /// 电防御
        /// </summary>
        public bool GoldDefenceElectricSpecified => GoldDefenceElectricHasVal;

        /// <summary>
        /// The member name is GoldAttackForst as written, at tag 114, and its flag and Specified
        /// property use the same spelling.
        /// </summary>
        private bool GoldAttackForstHasVal;
		public int _GoldAttackForst;
        /// <summary>
        /// 霜攻击
        /// </summary>
        [ProtoMember(114, IsRequired = false)]
        public int GoldAttackForst
        {
            get => _GoldAttackForst;
            set { _GoldAttackForst = value; GoldAttackForstHasVal = true; }
        }
        /// <summary>
        /// 霜攻击
        /// </summary>
        public bool GoldAttackForstSpecified => GoldAttackForstHasVal;

        /// <summary>
        /// Tag 115, the GoldDefenceForst partner of tag 114, spelled the same way.
        /// </summary>
        private bool GoldDefenceForstHasVal;
		public int _GoldDefenceForst;
        /// <summary>
        /// 霜防御
        /// </summary>
        [ProtoMember(115, IsRequired = false)]
        public int GoldDefenceForst
        {
            get => _GoldDefenceForst;
            set { _GoldDefenceForst = value; GoldDefenceForstHasVal = true; }
        }
        /// <summary>
        /// 霜防御
        /// </summary>
        public bool GoldDefenceForstSpecified => GoldDefenceForstHasVal;

        /// <summary>
        /// Tag 116. It follows the same flag rule.
        /// </summary>
        private bool GoldAttackSnowHasVal;
		public int _GoldAttackSnow;
        /// <summary>
        /// 雪攻击
        /// </summary>
        [ProtoMember(116, IsRequired = false)]
        public int GoldAttackSnow
        {
            get => _GoldAttackSnow;
            set { _GoldAttackSnow = value; GoldAttackSnowHasVal = true; }
        }
        /// <summary>
        /// 雪攻击
        /// </summary>
        public bool GoldAttackSnowSpecified => GoldAttackSnowHasVal;

        /// <summary>
        /// Tag 117, the last pair in this group.
        /// </summary>
        private bool GoldDefenceSnowHasVal;
		public int _GoldDefenceSnow;
        /// <summary>
        /// 雪防御
        /// </summary>
        [ProtoMember(117, IsRequired = false)]
        public int GoldDefenceSnow
        {
            get => _GoldDefenceSnow;
            set { _GoldDefenceSnow = value; GoldDefenceSnowHasVal = true; }
        }
        /// <summary>
        /// 雪防御
        /// </summary>
        public bool GoldDefenceSnowSpecified => GoldDefenceSnowHasVal;

        /// <summary>
        /// Tags 118 to 121 hold the four ShenYu members. They are separate from Hit, Miss and the
        /// general damage members.
        /// </summary>
        private bool ShenYuHitPercentHasVal;
		public int _ShenYuHitPercent;
        /// <summary>
        /// 神羽命中率
        /// </summary>
        [ProtoMember(118, IsRequired = false)]
        public int ShenYuHitPercent
        {
            get => _ShenYuHitPercent;
            set { _ShenYuHitPercent = value; ShenYuHitPercentHasVal = true; }
        }
        /// <summary>
        /// 神羽命中率
        /// </summary>
        public bool ShenYuHitPercentSpecified => ShenYuHitPercentHasVal;

        /// <summary>
        /// Tag 119. It is independent of Miss and ShanBiLv.
        /// </summary>
        private bool ShenYuMissPercentHasVal;
		public int _ShenYuMissPercent;
        /// <summary>
        /// 神羽闪避率
        /// </summary>
        [ProtoMember(119, IsRequired = false)]
        public int ShenYuMissPercent
        {
            get => _ShenYuMissPercent;
            set { _ShenYuMissPercent = value; ShenYuMissPercentHasVal = true; }
        }
        /// <summary>
        /// 神羽闪避率
        /// </summary>
        public bool ShenYuMissPercentSpecified => ShenYuMissPercentHasVal;

        /// <summary>
        /// Tag 120. Assigning it raises only ShenYuPercentHasVal.
        /// </summary>
        private bool ShenYuPercentHasVal;
		public int _ShenYuPercent;
        /// <summary>
        /// 神羽额外减伤
        /// </summary>
        [ProtoMember(120, IsRequired = false)]
        public int ShenYuPercent
        {
            get => _ShenYuPercent;
            set { _ShenYuPercent = value; ShenYuPercentHasVal = true; }
        }
        /// <summary>
        /// 神羽额外减伤
        /// </summary>
        public bool ShenYuPercentSpecified => ShenYuPercentHasVal;

        /// <summary>
        /// Tag 121. It needs its own assignment to be sent.
        /// </summary>
        private bool ShenYuIncPercentHasVal;
		public int _ShenYuIncPercent;
        /// <summary>
        /// 神羽额外增伤
        /// </summary>
        [ProtoMember(121, IsRequired = false)]
        public int ShenYuIncPercent
        {
            get => _ShenYuIncPercent;
            set { _ShenYuIncPercent = value; ShenYuIncPercentHasVal = true; }
        }
        /// <summary>
        /// 神羽额外增伤
        /// </summary>
        public bool ShenYuIncPercentSpecified => ShenYuIncPercentHasVal;

        /// <summary>
        /// Tags 122 to 125 hold the four ShenJi members, each a plain int with its own flag.
        /// </summary>
        private bool ShenJiPercentHasVal;
		public int _ShenJiPercent;
        /// <summary>
        /// 神器减伤不可降低减伤的比例
        /// </summary>
        [ProtoMember(122, IsRequired = false)]
        public int ShenJiPercent
        {
            get => _ShenJiPercent;
            set { _ShenJiPercent = value; ShenJiPercentHasVal = true; }
        }
        /// <summary>
        /// 神器减伤不可降低减伤的比例
        /// </summary>
        public bool ShenJiPercentSpecified => ShenJiPercentHasVal;

        /// <summary>
        /// Tag 123. It is separate from ShenJiPercent at tag 122.
        /// </summary>
        private bool ShenJiDelPercentHasVal;
		public int _ShenJiDelPercent;
        /// <summary>
        /// 神器额外减伤
        /// </summary>
        [ProtoMember(123, IsRequired = false)]
        public int ShenJiDelPercent
        {
            get => _ShenJiDelPercent;
            set { _ShenJiDelPercent = value; ShenJiDelPercentHasVal = true; }
        }
        /// <summary>
        /// 神器额外减伤
        /// </summary>
        public bool ShenJiDelPercentSpecified => ShenJiDelPercentHasVal;

        /// <summary>
        /// Tag 124. It follows the same raise-on-assign rule.
        /// </summary>
        private bool ShenJiDamIncPercentHasVal;
		public int _ShenJiDamIncPercent;
        /// <summary>
        /// 神器额外增伤
        /// </summary>
        [ProtoMember(124, IsRequired = false)]
        public int ShenJiDamIncPercent
        {
            get => _ShenJiDamIncPercent;
            set { _ShenJiDamIncPercent = value; ShenJiDamIncPercentHasVal = true; }
        }
        /// <summary>
        /// 神器额外增伤
        /// </summary>
        public bool ShenJiDamIncPercentSpecified => ShenJiDamIncPercentHasVal;

        /// <summary>
        /// Tag 125. It is independent of ShenJiDamIncPercent.
        /// </summary>
        private bool ShenJiDamDelPercentHasVal;
		public int _ShenJiDamDelPercent;
        /// <summary>
        /// 神器额外无视减伤伤害
        /// </summary>
        [ProtoMember(125, IsRequired = false)]
        public int ShenJiDamDelPercent
        {
            get => _ShenJiDamDelPercent;
            set { _ShenJiDamDelPercent = value; ShenJiDamDelPercentHasVal = true; }
        }
        /// <summary>
        /// 神器额外无视减伤伤害
        /// </summary>
        public bool ShenJiDamDelPercentSpecified => ShenJiDamDelPercentHasVal;

        /// <summary>
        /// Tag 126. It pairs by name with HuiXinHitRate at tag 16, but the two are separate members
        /// with separate flags.
        /// </summary>
        private bool HuiXinHitDecRateHasVal;
		public int _HuiXinHitDecRate;
        /// <summary>
        /// 会心伤害降低几率
        /// </summary>
        [ProtoMember(126, IsRequired = false)]
        public int HuiXinHitDecRate
        {
            get => _HuiXinHitDecRate;
            set { _HuiXinHitDecRate = value; HuiXinHitDecRateHasVal = true; }
        }
        /// <summary>
        /// 会心伤害降低几率
        /// </summary>
        public bool HuiXinHitDecRateSpecified => HuiXinHitDecRateHasVal;

        /// <summary>
        /// Tag 127. It is independent of HXDamageIncPercent at tag 17.
        /// </summary>
        private bool HuiXinDamageDecPercentHasVal;
		public int _HuiXinDamageDecPercent;
        /// <summary>
        /// 会心伤害降低比例
        /// </summary>
        [ProtoMember(127, IsRequired = false)]
        public int HuiXinDamageDecPercent
        {
            get => _HuiXinDamageDecPercent;
            set { _HuiXinDamageDecPercent = value; HuiXinDamageDecPercentHasVal = true; }
        }
        /// <summary>
        /// 会心伤害降低比例
        /// </summary>
        public bool HuiXinDamageDecPercentSpecified => HuiXinDamageDecPercentHasVal;

        /// <summary>
        /// Tag 128 is the highest number used in this class. A new member needs a number not
        /// already taken here, so that its values are not read into an existing member.
        /// </summary>
        private bool HuaShenLevelHasVal;
		public int _HuaShenLevel;
        /// <summary>
        /// 化神期 玩家当前的化神等级
        /// </summary>
        [ProtoMember(128, IsRequired = false)]
        public int HuaShenLevel
        {
            get => _HuaShenLevel;
            // As with every scalar here, assignment raises the flag for good; later reads of
            // HuaShenLevelSpecified stay true even if the value returns to 0.
            set { _HuaShenLevel = value; HuaShenLevelHasVal = true; }
        }
        /// <summary>
        /// 化神期 玩家当前的化神等级
        /// </summary>
        public bool HuaShenLevelSpecified => HuaShenLevelHasVal;

    }
}
