/*
 * Carries a flat set of numeric attributes in a single protobuf message, mapped through
 * protobuf-net. Every attribute repeats the same four parts: a private flag, a public backing
 * field, a ProtoMember property whose setter stores the value and raises the flag, and a read-only
 * Specified property that returns the flag. protobuf-net reads and writes only the attributed
 * properties, so values enter and leave an instance through those setters. The Specified members
 * let protobuf-net and callers tell an attribute that was assigned, even with zero, from one that
 * never was. Nothing here computes, checks or links values; the class only holds data.
 */
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// The Message attribute carries the number 95 cast to ushort, and this class never reads it.
	/// ProtoContract marks the type for protobuf-net. It sets no ImplicitFields option, so only
	/// members that carry ProtoMember are mapped. That leaves out every HasVal flag, every
	/// underscore field and every Specified property.
	/// </summary>
	[global::Message((ushort)95)]
	[global::ProtoBuf.ProtoContract]
	public class GC_DetailAttribute
	{
		/// <summary>
		/// Starts false with each new instance and turns true only inside the HpMax setter. Nothing
		/// in the class sets it back to false, so once HpMax has been assigned, even with 0,
		/// HpMaxSpecified stays true for the life of the object. To send a message without this
		/// attribute, start from a fresh instance.
		/// </summary>
		private bool HpMaxHasVal;

		/// <summary>
		/// Public and without ProtoMember, so protobuf-net neither writes nor reads it directly.
		/// Assigning _HpMax skips the setter and leaves HpMaxHasVal as it was. For example, setting
		/// _HpMax = 500 on a fresh instance still leaves HpMaxSpecified false, and protobuf-net
		/// skips a member whose Specified property is false.
		/// </summary>
		public long _HpMax;

		/// <summary>
		/// Tag 1 with varint wire type gives the key byte (1 &lt;&lt; 3) | 0 = 8, so a present
		/// value costs one key byte plus its varint. As a long it holds values beyond int.MaxValue
		/// (2,147,483,647). For example, 3,000,000,000 fits here and takes five value bytes.
		/// IsRequired = false means a stream without tag 1 still deserializes, leaving HpMax at 0
		/// and HpMaxSpecified false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public long HpMax { get => _HpMax; set { _HpMax = value; HpMaxHasVal = true; } }

		/// <summary>
		/// Has no setter, so protobuf-net cannot write it directly while deserializing. It becomes
		/// true there only because the reader assigns HpMax through its setter. It carries no
		/// ProtoMember, so the flag itself never travels on the wire.
		/// </summary>
		public bool HpMaxSpecified
		{
			// Returns the flag alone and never compares _HpMax with zero. An instance where HpMax
			// was assigned 0 reports true here, while one where it was never assigned reports
			// false, although both hold 0.
			get => HpMaxHasVal;
		}

		/// <summary>
		/// Each attribute owns a separate flag like this one. Setting PAttack raises only
		/// PAttackHasVal and touches no neighbour's flag, so a message can carry any subset of the
		/// attributes, from none to all.
		/// </summary>
		private bool PAttackHasVal;

		public int _PAttack;

		/// <summary>
		/// No DataFormat is given, so this int is written as a plain varint, not zigzag. A positive
		/// value such as 300 takes two value bytes (0xAC 0x02). A negative value is sign-extended
		/// to 64 bits and always takes ten value bytes, so -1 costs eleven bytes with its key.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int PAttack { get => _PAttack; set { _PAttack = value; PAttackHasVal = true; } }

		public bool PAttackSpecified
		{
			get => PAttackHasVal;
		}

		private bool MAttackHasVal;

		public int _MAttack;

		/// <summary>
		/// Object initializers such as new GC_DetailAttribute { MAttack = 0 } run this setter, so
		/// the flag goes up even for 0. This is how a caller marks an attribute as present with a
		/// zero value, which reading MAttack alone cannot show.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int MAttack { get => _MAttack; set { _MAttack = value; MAttackHasVal = true; } }

		public bool MAttackSpecified
		{
			get => MAttackHasVal;
		}

		private bool HitHasVal;

		public int _Hit;

		/// <summary>
		/// Setting Hit twice keeps only the last value, and the flag stays true. A stream that
		/// repeats tag 4 behaves the same way, because protobuf keeps the last occurrence of a
		/// scalar field and each occurrence runs this setter again.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int Hit { get => _Hit; set { _Hit = value; HitHasVal = true; } }

		public bool HitSpecified
		{
			get => HitHasVal;
		}

		private bool MissHasVal;

		public int _Miss;

		/// <summary>
		/// The int setters check no range. Values such as -1 or int.MinValue are stored exactly as
		/// given, and no member here clamps, rounds or rejects them, so any limits must be enforced
		/// by whoever fills or reads the message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int Miss { get => _Miss; set { _Miss = value; MissHasVal = true; } }

		public bool MissSpecified
		{
			get => MissHasVal;
		}

		private bool CriticalHasVal;

		public int _Critical;

		/// <summary>
		/// The size of a present int grows with its magnitude: 127 needs one value byte, 128 needs
		/// two, 16,384 three, and int.MaxValue five. With the one-byte key that tags 1 to 15 get,
		/// Critical = 16,384 costs four bytes in total.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public int Critical { get => _Critical; set { _Critical = value; CriticalHasVal = true; } }

		public bool CriticalSpecified
		{
			get => CriticalHasVal;
		}

		private bool PenetrateHasVal;

		public int _Penetrate;

		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public int Penetrate { get => _Penetrate; set { _Penetrate = value; PenetrateHasVal = true; } }

		public bool PenetrateSpecified
		{
			get => PenetrateHasVal;
		}

		private bool TenacityHasVal;

		public int _Tenacity;

		/// <summary>
		/// protobuf readers accept fields in any order on the wire, so the declaration order of
		/// these members does not matter. Only the tag number links a property to its field, and
		/// each tag appears on exactly one property in this class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public int Tenacity { get => _Tenacity; set { _Tenacity = value; TenacityHasVal = true; } }

		public bool TenacitySpecified
		{
			get => TenacityHasVal;
		}

		private bool CritDamIncHasVal;

		public int _CritDamInc;

		/// <summary>
		/// CritDamInc at tag 9 and ExCritDamInc at tag 206 are separate fields with separate flags.
		/// The class never adds, copies or compares one with the other, so setting one leaves the
		/// other unset.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
		public int CritDamInc { get => _CritDamInc; set { _CritDamInc = value; CritDamIncHasVal = true; } }

		public bool CritDamIncSpecified
		{
			get => CritDamIncHasVal;
		}

		private bool CritDamDecHasVal;

		public int _CritDamDec;

		[global::ProtoBuf.ProtoMember(10, IsRequired = false)]
		public int CritDamDec { get => _CritDamDec; set { _CritDamDec = value; CritDamDecHasVal = true; } }

		public bool CritDamDecSpecified
		{
			get => CritDamDecHasVal;
		}

		private bool MoveSpeedHasVal;

		public float _MoveSpeed;

		/// <summary>
		/// The first float member. It uses protobuf's fixed 32-bit encoding: the key (11 &lt;&lt;
		/// 3) | 5 = 93 is one byte, followed by exactly four value bytes whatever the magnitude, so
		/// 1.5f and 0.0001f both cost five bytes. NaN and infinities pass through the setter
		/// unchecked.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false)]
		public float MoveSpeed { get => _MoveSpeed; set { _MoveSpeed = value; MoveSpeedHasVal = true; } }

		/// <summary>
		/// For floats the flag is the only dependable sign of presence. Comparing MoveSpeed with 0f
		/// cannot tell an unset value from an explicit 0f, and NaN compares unequal to everything,
		/// itself included, so an equality test against a sentinel fails.
		/// </summary>
		public bool MoveSpeedSpecified
		{
			get => MoveSpeedHasVal;
		}

		private bool HpMaxPercentHasVal;

		public int _HpMaxPercent;

		/// <summary>
		/// Percent-named members are plain ints with no scale stored in the class. Nothing clamps
		/// them to 0–100, so 150 or -20 is kept as given. HpMax is not adjusted by this value
		/// anywhere here; the two are independent fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false)]
		public int HpMaxPercent { get => _HpMaxPercent; set { _HpMaxPercent = value; HpMaxPercentHasVal = true; } }

		public bool HpMaxPercentSpecified
		{
			get => HpMaxPercentHasVal;
		}

		private bool PAttackPercentHasVal;

		public int _PAttackPercent;

		[global::ProtoBuf.ProtoMember(13, IsRequired = false)]
		public int PAttackPercent { get => _PAttackPercent; set { _PAttackPercent = value; PAttackPercentHasVal = true; } }

		public bool PAttackPercentSpecified
		{
			get => PAttackPercentHasVal;
		}

		private bool MAttackPercentHasVal;

		public int _MAttackPercent;

		[global::ProtoBuf.ProtoMember(14, IsRequired = false)]
		public int MAttackPercent { get => _MAttackPercent; set { _MAttackPercent = value; MAttackPercentHasVal = true; } }

		public bool MAttackPercentSpecified
		{
			get => MAttackPercentHasVal;
		}

		private bool DamageIncPercentHasVal;

		public int _DamageIncPercent;

		/// <summary>
		/// Tag 15 is the last number whose key fits in one byte: (15 &lt;&lt; 3) | 0 = 120, which
		/// is below 128. The next tag, 16, gives 128 and needs two key bytes, so every member from
		/// PMAttack onward costs one extra byte whenever it is present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false)]
		public int DamageIncPercent { get => _DamageIncPercent; set { _DamageIncPercent = value; DamageIncPercentHasVal = true; } }

		public bool DamageIncPercentSpecified
		{
			get => DamageIncPercentHasVal;
		}

		private bool PMAttackHasVal;

		public long _PMAttack;

		/// <summary>
		/// A long, unlike most neighbours, so it takes values past 2,147,483,647. ExPMAttack at tag
		/// 198 is an int, so moving a large PMAttack into it needs an explicit cast, which keeps
		/// only the low 32 bits. For example, 4,294,967,297 becomes 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false)]
		public long PMAttack { get => _PMAttack; set { _PMAttack = value; PMAttackHasVal = true; } }

		public bool PMAttackSpecified
		{
			get => PMAttackHasVal;
		}

		private bool PMDefenceHasVal;

		public int _PMDefence;

		/// <summary>
		/// PMDefence at tag 17, BasePMDefence at tag 100, RealPMDefence at tag 42 and ExPMDefence
		/// at tag 199 are four independent ints. No member derives one from another, so each must
		/// be assigned on its own to be sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, IsRequired = false)]
		public int PMDefence { get => _PMDefence; set { _PMDefence = value; PMDefenceHasVal = true; } }

		public bool PMDefenceSpecified
		{
			get => PMDefenceHasVal;
		}

		private bool PMAttackPercentHasVal;

		public int _PMAttackPercent;

		[global::ProtoBuf.ProtoMember(18, IsRequired = false)]
		public int PMAttackPercent { get => _PMAttackPercent; set { _PMAttackPercent = value; PMAttackPercentHasVal = true; } }

		public bool PMAttackPercentSpecified
		{
			get => PMAttackPercentHasVal;
		}

		private bool PMDefencePercentHasVal;

		public int _PMDefencePercent;

		[global::ProtoBuf.ProtoMember(19, IsRequired = false)]
		public int PMDefencePercent { get => _PMDefencePercent; set { _PMDefencePercent = value; PMDefencePercentHasVal = true; } }

		public bool PMDefencePercentSpecified
		{
			get => PMDefencePercentHasVal;
		}

		private bool NormalBattleHealingHasVal;

		public int _NormalBattleHealing;

		/// <summary>
		/// Its key (20 &lt;&lt; 3) | 0 = 160 takes two bytes, so a present value of 1 costs three
		/// bytes on the wire and a value of 200 costs four.
		/// </summary>
		[global::ProtoBuf.ProtoMember(20, IsRequired = false)]
		public int NormalBattleHealing { get => _NormalBattleHealing; set { _NormalBattleHealing = value; NormalBattleHealingHasVal = true; } }

		public bool NormalBattleHealingSpecified
		{
			get => NormalBattleHealingHasVal;
		}

		private bool PMDamageDecPercentHasVal;

		public int _PMDamageDecPercent;

		/// <summary>
		/// The unnumbered member of the PMDamageDecPercent series. The numbered members sit at tags
		/// 52–58 and then 88–99, so suffix and tag follow no fixed offset: suffix 7 is tag 58,
		/// while suffix 8 is tag 88.
		/// </summary>
		[global::ProtoBuf.ProtoMember(21, IsRequired = false)]
		public int PMDamageDecPercent { get => _PMDamageDecPercent; set { _PMDamageDecPercent = value; PMDamageDecPercentHasVal = true; } }

		public bool PMDamageDecPercentSpecified
		{
			get => PMDamageDecPercentHasVal;
		}

		private bool MissIncPercentHasVal;

		public int _MissIncPercent;

		[global::ProtoBuf.ProtoMember(22, IsRequired = false)]
		public int MissIncPercent { get => _MissIncPercent; set { _MissIncPercent = value; MissIncPercentHasVal = true; } }

		public bool MissIncPercentSpecified
		{
			get => MissIncPercentHasVal;
		}

		private bool AttackSpeedHasVal;

		public float _AttackSpeed;

		/// <summary>
		/// A float at tag 23. Its key (23 &lt;&lt; 3) | 5 = 189 needs two bytes, so a present
		/// AttackSpeed always costs six bytes, compared with five for MoveSpeed at tag 11.
		/// </summary>
		[global::ProtoBuf.ProtoMember(23, IsRequired = false)]
		public float AttackSpeed { get => _AttackSpeed; set { _AttackSpeed = value; AttackSpeedHasVal = true; } }

		public bool AttackSpeedSpecified
		{
			get => AttackSpeedHasVal;
		}

		private bool MoneyDropPercentHasVal;

		public int _MoneyDropPercent;

		[global::ProtoBuf.ProtoMember(24, IsRequired = false)]
		public int MoneyDropPercent { get => _MoneyDropPercent; set { _MoneyDropPercent = value; MoneyDropPercentHasVal = true; } }

		public bool MoneyDropPercentSpecified
		{
			get => MoneyDropPercentHasVal;
		}

		private bool EquipDropPercentHasVal;

		public int _EquipDropPercent;

		[global::ProtoBuf.ProtoMember(25, IsRequired = false)]
		public int EquipDropPercent { get => _EquipDropPercent; set { _EquipDropPercent = value; EquipDropPercentHasVal = true; } }

		public bool EquipDropPercentSpecified
		{
			get => EquipDropPercentHasVal;
		}

		private bool ExpRateHasVal;

		public float _ExpRate;

		/// <summary>
		/// A float, like MoveSpeed and AttackSpeed. Its key (26 &lt;&lt; 3) | 5 = 213 is two bytes.
		/// YuanShenAddExpRate at tag 193 is an int, and the class converts neither value into the
		/// other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(26, IsRequired = false)]
		public float ExpRate { get => _ExpRate; set { _ExpRate = value; ExpRateHasVal = true; } }

		public bool ExpRateSpecified
		{
			get => ExpRateHasVal;
		}

		private bool ElemAttackHasVal;

		public int _ElemAttack;

		[global::ProtoBuf.ProtoMember(27, IsRequired = false)]
		public int ElemAttack { get => _ElemAttack; set { _ElemAttack = value; ElemAttackHasVal = true; } }

		public bool ElemAttackSpecified
		{
			get => ElemAttackHasVal;
		}

		private bool ElemDefenceHasVal;

		public int _ElemDefence;

		[global::ProtoBuf.ProtoMember(28, IsRequired = false)]
		public int ElemDefence { get => _ElemDefence; set { _ElemDefence = value; ElemDefenceHasVal = true; } }

		public bool ElemDefenceSpecified
		{
			get => ElemDefenceHasVal;
		}

		private bool HuiXinHitRateHasVal;

		public int _HuiXinHitRate;

		[global::ProtoBuf.ProtoMember(29, IsRequired = false)]
		public int HuiXinHitRate { get => _HuiXinHitRate; set { _HuiXinHitRate = value; HuiXinHitRateHasVal = true; } }

		public bool HuiXinHitRateSpecified
		{
			get => HuiXinHitRateHasVal;
		}

		private bool HXDamageIncPercentHasVal;

		public int _HXDamageIncPercent;

		[global::ProtoBuf.ProtoMember(30, IsRequired = false)]
		public int HXDamageIncPercent { get => _HXDamageIncPercent; set { _HXDamageIncPercent = value; HXDamageIncPercentHasVal = true; } }

		public bool HXDamageIncPercentSpecified
		{
			get => HXDamageIncPercentHasVal;
		}

		/// <summary>
		/// If no setter has run, every flag in the instance is false and protobuf-net skips each
		/// member whose Specified property is false. A freshly constructed GC_DetailAttribute
		/// therefore encodes to an empty byte sequence.
		/// </summary>
		private bool OCMinutesHasVal;

		public int _OCMinutes;

		[global::ProtoBuf.ProtoMember(31, IsRequired = false)]
		public int OCMinutes { get => _OCMinutes; set { _OCMinutes = value; OCMinutesHasVal = true; } }

		public bool OCMinutesSpecified
		{
			get => OCMinutesHasVal;
		}

		private bool CurActivityNumHasVal;

		public int _CurActivityNum;

		/// <summary>
		/// Its key (32 &lt;&lt; 3) | 0 = 256 needs two bytes. Its value is a plain int with no link
		/// to any other member here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(32, IsRequired = false)]
		public int CurActivityNum { get => _CurActivityNum; set { _CurActivityNum = value; CurActivityNumHasVal = true; } }

		public bool CurActivityNumSpecified
		{
			get => CurActivityNumHasVal;
		}

		private bool ShowAttrChangeHasVal;

		public bool _ShowAttrChange;

		/// <summary>
		/// The only bool member. It is encoded as varint 0 or 1, so a present field costs three
		/// bytes: two for the key (33 &lt;&lt; 3 = 264) and one for the value. Because assigning
		/// false still raises the flag, false can be sent explicitly.
		/// </summary>
		[global::ProtoBuf.ProtoMember(33, IsRequired = false)]
		public bool ShowAttrChange { get => _ShowAttrChange; set { _ShowAttrChange = value; ShowAttrChangeHasVal = true; } }

		/// <summary>
		/// For a bool the flag separates three states: never set, set false and set true. Reading
		/// ShowAttrChange alone returns false for both of the first two.
		/// </summary>
		public bool ShowAttrChangeSpecified
		{
			get => ShowAttrChangeHasVal;
		}

		private bool CombatPowerHasVal;

		public long _CombatPower;

		/// <summary>
		/// A long, so values past int.MaxValue fit. 10,000,000,000 needs 34 bits and so five varint
		/// bytes, since each varint byte carries 7 bits and 5 × 7 = 35. long.MaxValue takes nine
		/// bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(34, IsRequired = false)]
		public long CombatPower { get => _CombatPower; set { _CombatPower = value; CombatPowerHasVal = true; } }

		public bool CombatPowerSpecified
		{
			get => CombatPowerHasVal;
		}

		private bool AutoPickUpHasVal;

		public int _AutoPickUp;

		[global::ProtoBuf.ProtoMember(35, IsRequired = false)]
		public int AutoPickUp { get => _AutoPickUp; set { _AutoPickUp = value; AutoPickUpHasVal = true; } }

		public bool AutoPickUpSpecified
		{
			get => AutoPickUpHasVal;
		}

		private bool StarSoulAttackHasVal;

		public int _StarSoulAttack;

		[global::ProtoBuf.ProtoMember(36, IsRequired = false)]
		public int StarSoulAttack { get => _StarSoulAttack; set { _StarSoulAttack = value; StarSoulAttackHasVal = true; } }

		public bool StarSoulAttackSpecified
		{
			get => StarSoulAttackHasVal;
		}

		private bool DamageIncHasVal;

		public int _DamageInc;

		/// <summary>
		/// DamageInc at tag 37, DamageIncPercent at tag 15, the numbered DamageIncPercent1–18 and
		/// ExDamageInc at tag 222 are all distinct fields. Assigning one raises only its own flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(37, IsRequired = false)]
		public int DamageInc { get => _DamageInc; set { _DamageInc = value; DamageIncHasVal = true; } }

		public bool DamageIncSpecified
		{
			get => DamageIncHasVal;
		}

		private bool DamageDecHasVal;

		public int _DamageDec;

		[global::ProtoBuf.ProtoMember(38, IsRequired = false)]
		public int DamageDec { get => _DamageDec; set { _DamageDec = value; DamageDecHasVal = true; } }

		public bool DamageDecSpecified
		{
			get => DamageDecHasVal;
		}

		private bool PMDefenceIncPercentByArmorHasVal;

		public int _PMDefenceIncPercentByArmor;

		/// <summary>
		/// The ByArmor members (tags 39 and 40), the ByWeapon member (tag 41) and the ByFashion
		/// members (tags 236 to 238) are separate fields. The class combines none of them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(39, IsRequired = false)]
		public int PMDefenceIncPercentByArmor { get => _PMDefenceIncPercentByArmor; set { _PMDefenceIncPercentByArmor = value; PMDefenceIncPercentByArmorHasVal = true; } }

		public bool PMDefenceIncPercentByArmorSpecified
		{
			get => PMDefenceIncPercentByArmorHasVal;
		}

		private bool HpMaxIncPercentByArmorHasVal;

		public int _HpMaxIncPercentByArmor;

		[global::ProtoBuf.ProtoMember(40, IsRequired = false)]
		public int HpMaxIncPercentByArmor { get => _HpMaxIncPercentByArmor; set { _HpMaxIncPercentByArmor = value; HpMaxIncPercentByArmorHasVal = true; } }

		public bool HpMaxIncPercentByArmorSpecified
		{
			get => HpMaxIncPercentByArmorHasVal;
		}

		private bool PMAttackIncPercentByWeaponHasVal;

		public int _PMAttackIncPercentByWeapon;

		[global::ProtoBuf.ProtoMember(41, IsRequired = false)]
		public int PMAttackIncPercentByWeapon { get => _PMAttackIncPercentByWeapon; set { _PMAttackIncPercentByWeapon = value; PMAttackIncPercentByWeaponHasVal = true; } }

		public bool PMAttackIncPercentByWeaponSpecified
		{
			get => PMAttackIncPercentByWeaponHasVal;
		}

		private bool RealPMDefenceHasVal;

		public int _RealPMDefence;

		/// <summary>
		/// Not computed from PMDefence or BasePMDefence. Whatever value the sender places here is
		/// carried unchanged, so consistency between these defence fields is outside this class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(42, IsRequired = false)]
		public int RealPMDefence { get => _RealPMDefence; set { _RealPMDefence = value; RealPMDefenceHasVal = true; } }

		public bool RealPMDefenceSpecified
		{
			get => RealPMDefenceHasVal;
		}

		private bool CurHpHasVal;

		public long _CurHp;

		/// <summary>
		/// A long like HpMax, but the class does not relate the two. Nothing keeps CurHp at or
		/// below HpMax, or at zero or above, so CurHp = 900 with HpMax = 500 is stored without
		/// complaint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(43, IsRequired = false)]
		public long CurHp { get => _CurHp; set { _CurHp = value; CurHpHasVal = true; } }

		public bool CurHpSpecified
		{
			get => CurHpHasVal;
		}

		private bool DamageIncPercent1HasVal;

		public int _DamageIncPercent1;

		/// <summary>
		/// DamageIncPercent1 to 8 occupy tags 44 to 51, and the series resumes with 9 to 18 at tags
		/// 78 to 87 after other members. A new member in this series needs a tag not already used
		/// anywhere in the class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(44, IsRequired = false)]
		public int DamageIncPercent1 { get => _DamageIncPercent1; set { _DamageIncPercent1 = value; DamageIncPercent1HasVal = true; } }

		public bool DamageIncPercent1Specified
		{
			get => DamageIncPercent1HasVal;
		}

		private bool DamageIncPercent2HasVal;

		public int _DamageIncPercent2;

		[global::ProtoBuf.ProtoMember(45, IsRequired = false)]
		public int DamageIncPercent2 { get => _DamageIncPercent2; set { _DamageIncPercent2 = value; DamageIncPercent2HasVal = true; } }

		public bool DamageIncPercent2Specified
		{
			get => DamageIncPercent2HasVal;
		}

		private bool DamageIncPercent3HasVal;

		public int _DamageIncPercent3;

		[global::ProtoBuf.ProtoMember(46, IsRequired = false)]
		public int DamageIncPercent3 { get => _DamageIncPercent3; set { _DamageIncPercent3 = value; DamageIncPercent3HasVal = true; } }

		public bool DamageIncPercent3Specified
		{
			get => DamageIncPercent3HasVal;
		}

		private bool DamageIncPercent4HasVal;

		public int _DamageIncPercent4;

		[global::ProtoBuf.ProtoMember(47, IsRequired = false)]
		public int DamageIncPercent4 { get => _DamageIncPercent4; set { _DamageIncPercent4 = value; DamageIncPercent4HasVal = true; } }

		public bool DamageIncPercent4Specified
		{
			get => DamageIncPercent4HasVal;
		}

		private bool DamageIncPercent5HasVal;

		public int _DamageIncPercent5;

		[global::ProtoBuf.ProtoMember(48, IsRequired = false)]
		public int DamageIncPercent5 { get => _DamageIncPercent5; set { _DamageIncPercent5 = value; DamageIncPercent5HasVal = true; } }

		public bool DamageIncPercent5Specified
		{
			get => DamageIncPercent5HasVal;
		}

		private bool DamageIncPercent6HasVal;

		public int _DamageIncPercent6;

		[global::ProtoBuf.ProtoMember(49, IsRequired = false)]
		public int DamageIncPercent6 { get => _DamageIncPercent6; set { _DamageIncPercent6 = value; DamageIncPercent6HasVal = true; } }

		public bool DamageIncPercent6Specified
		{
			get => DamageIncPercent6HasVal;
		}

		private bool DamageIncPercent7HasVal;

		public int _DamageIncPercent7;

		[global::ProtoBuf.ProtoMember(50, IsRequired = false)]
		public int DamageIncPercent7 { get => _DamageIncPercent7; set { _DamageIncPercent7 = value; DamageIncPercent7HasVal = true; } }

		public bool DamageIncPercent7Specified
		{
			get => DamageIncPercent7HasVal;
		}

		private bool DamageIncPercent8HasVal;

		public int _DamageIncPercent8;

		/// <summary>
		/// The last member of the first DamageIncPercent block, at tag 51. The following tags 52–58
		/// belong to the PMDamageDecPercent series, and DamageIncPercent9 picks up at tag 78.
		/// </summary>
		[global::ProtoBuf.ProtoMember(51, IsRequired = false)]
		public int DamageIncPercent8 { get => _DamageIncPercent8; set { _DamageIncPercent8 = value; DamageIncPercent8HasVal = true; } }

		public bool DamageIncPercent8Specified
		{
			get => DamageIncPercent8HasVal;
		}

		private bool PMDamageDecPercent1HasVal;

		public int _PMDamageDecPercent1;

		/// <summary>
		/// PMDamageDecPercent1 to 7 take tags 52 to 58 and follow the DamageIncPercent block
		/// directly. Each is independent of the unnumbered PMDamageDecPercent at tag 21.
		/// </summary>
		[global::ProtoBuf.ProtoMember(52, IsRequired = false)]
		public int PMDamageDecPercent1 { get => _PMDamageDecPercent1; set { _PMDamageDecPercent1 = value; PMDamageDecPercent1HasVal = true; } }

		public bool PMDamageDecPercent1Specified
		{
			get => PMDamageDecPercent1HasVal;
		}

		private bool PMDamageDecPercent2HasVal;

		public int _PMDamageDecPercent2;

		[global::ProtoBuf.ProtoMember(53, IsRequired = false)]
		public int PMDamageDecPercent2 { get => _PMDamageDecPercent2; set { _PMDamageDecPercent2 = value; PMDamageDecPercent2HasVal = true; } }

		public bool PMDamageDecPercent2Specified
		{
			get => PMDamageDecPercent2HasVal;
		}

		private bool PMDamageDecPercent3HasVal;

		public int _PMDamageDecPercent3;

		[global::ProtoBuf.ProtoMember(54, IsRequired = false)]
		public int PMDamageDecPercent3 { get => _PMDamageDecPercent3; set { _PMDamageDecPercent3 = value; PMDamageDecPercent3HasVal = true; } }

		public bool PMDamageDecPercent3Specified
		{
			get => PMDamageDecPercent3HasVal;
		}

		private bool PMDamageDecPercent4HasVal;

		public int _PMDamageDecPercent4;

		[global::ProtoBuf.ProtoMember(55, IsRequired = false)]
		public int PMDamageDecPercent4 { get => _PMDamageDecPercent4; set { _PMDamageDecPercent4 = value; PMDamageDecPercent4HasVal = true; } }

		public bool PMDamageDecPercent4Specified
		{
			get => PMDamageDecPercent4HasVal;
		}

		private bool PMDamageDecPercent5HasVal;

		public int _PMDamageDecPercent5;

		[global::ProtoBuf.ProtoMember(56, IsRequired = false)]
		public int PMDamageDecPercent5 { get => _PMDamageDecPercent5; set { _PMDamageDecPercent5 = value; PMDamageDecPercent5HasVal = true; } }

		public bool PMDamageDecPercent5Specified
		{
			get => PMDamageDecPercent5HasVal;
		}

		private bool PMDamageDecPercent6HasVal;

		public int _PMDamageDecPercent6;

		[global::ProtoBuf.ProtoMember(57, IsRequired = false)]
		public int PMDamageDecPercent6 { get => _PMDamageDecPercent6; set { _PMDamageDecPercent6 = value; PMDamageDecPercent6HasVal = true; } }

		public bool PMDamageDecPercent6Specified
		{
			get => PMDamageDecPercent6HasVal;
		}

		private bool PMDamageDecPercent7HasVal;

		public int _PMDamageDecPercent7;

		/// <summary>
		/// The highest suffix in the first PMDamageDecPercent block. The series continues with
		/// suffix 8 at tag 88, after the DamageIncPercent9–18 block at tags 78–87.
		/// </summary>
		[global::ProtoBuf.ProtoMember(58, IsRequired = false)]
		public int PMDamageDecPercent7 { get => _PMDamageDecPercent7; set { _PMDamageDecPercent7 = value; PMDamageDecPercent7HasVal = true; } }

		public bool PMDamageDecPercent7Specified
		{
			get => PMDamageDecPercent7HasVal;
		}

		private bool ShanBiLvHasVal;

		public int _ShanBiLv;

		[global::ProtoBuf.ProtoMember(59, IsRequired = false)]
		public int ShanBiLv { get => _ShanBiLv; set { _ShanBiLv = value; ShanBiLvHasVal = true; } }

		public bool ShanBiLvSpecified
		{
			get => ShanBiLvHasVal;
		}

		private bool BlockPercentHasVal;

		public int _BlockPercent;

		/// <summary>
		/// BlockPercent, BlockIncPercent and BlockDecPercent (tags 60 to 62) and their Ex
		/// counterparts (tags 213 to 215) are six independent ints. No value bounds or offsets
		/// another.
		/// </summary>
		[global::ProtoBuf.ProtoMember(60, IsRequired = false)]
		public int BlockPercent { get => _BlockPercent; set { _BlockPercent = value; BlockPercentHasVal = true; } }

		public bool BlockPercentSpecified
		{
			get => BlockPercentHasVal;
		}

		private bool BlockIncPercentHasVal;

		public int _BlockIncPercent;

		[global::ProtoBuf.ProtoMember(61, IsRequired = false)]
		public int BlockIncPercent { get => _BlockIncPercent; set { _BlockIncPercent = value; BlockIncPercentHasVal = true; } }

		public bool BlockIncPercentSpecified
		{
			get => BlockIncPercentHasVal;
		}

		private bool BlockDecPercentHasVal;

		public int _BlockDecPercent;

		[global::ProtoBuf.ProtoMember(62, IsRequired = false)]
		public int BlockDecPercent { get => _BlockDecPercent; set { _BlockDecPercent = value; BlockDecPercentHasVal = true; } }

		public bool BlockDecPercentSpecified
		{
			get => BlockDecPercentHasVal;
		}

		private bool PenetrationPercentHasVal;

		public int _PenetrationPercent;

		[global::ProtoBuf.ProtoMember(63, IsRequired = false)]
		public int PenetrationPercent { get => _PenetrationPercent; set { _PenetrationPercent = value; PenetrationPercentHasVal = true; } }

		public bool PenetrationPercentSpecified
		{
			get => PenetrationPercentHasVal;
		}

		private bool SkillDamageDelPercentHasVal;

		public int _SkillDamageDelPercent;

		[global::ProtoBuf.ProtoMember(64, IsRequired = false)]
		public int SkillDamageDelPercent { get => _SkillDamageDelPercent; set { _SkillDamageDelPercent = value; SkillDamageDelPercentHasVal = true; } }

		public bool SkillDamageDelPercentSpecified
		{
			get => SkillDamageDelPercentHasVal;
		}

		private bool PVPDamageIncPercentHasVal;

		public int _PVPDamageIncPercent;

		/// <summary>
		/// Separate from PVPDamIncPercent at tag 191, ExPVPDamageIncPercent at tag 230 and
		/// ShenTongPVPDamageIncPercent at tag 101. Each has its own tag and flag, so receiving one
		/// never fills another.
		/// </summary>
		[global::ProtoBuf.ProtoMember(65, IsRequired = false)]
		public int PVPDamageIncPercent { get => _PVPDamageIncPercent; set { _PVPDamageIncPercent = value; PVPDamageIncPercentHasVal = true; } }

		public bool PVPDamageIncPercentSpecified
		{
			get => PVPDamageIncPercentHasVal;
		}

		private bool PVPDamageDecPercentHasVal;

		public int _PVPDamageDecPercent;

		[global::ProtoBuf.ProtoMember(66, IsRequired = false)]
		public int PVPDamageDecPercent { get => _PVPDamageDecPercent; set { _PVPDamageDecPercent = value; PVPDamageDecPercentHasVal = true; } }

		public bool PVPDamageDecPercentSpecified
		{
			get => PVPDamageDecPercentHasVal;
		}

		private bool BaoShiPMAttackIncPercentHasVal;

		public int _BaoShiPMAttackIncPercent;

		[global::ProtoBuf.ProtoMember(67, IsRequired = false)]
		public int BaoShiPMAttackIncPercent { get => _BaoShiPMAttackIncPercent; set { _BaoShiPMAttackIncPercent = value; BaoShiPMAttackIncPercentHasVal = true; } }

		public bool BaoShiPMAttackIncPercentSpecified
		{
			get => BaoShiPMAttackIncPercentHasVal;
		}

		private bool BaoShiHpMaxIncPercentHasVal;

		public int _BaoShiHpMaxIncPercent;

		[global::ProtoBuf.ProtoMember(68, IsRequired = false)]
		public int BaoShiHpMaxIncPercent { get => _BaoShiHpMaxIncPercent; set { _BaoShiHpMaxIncPercent = value; BaoShiHpMaxIncPercentHasVal = true; } }

		public bool BaoShiHpMaxIncPercentSpecified
		{
			get => BaoShiHpMaxIncPercentHasVal;
		}

		private bool DeCriticalHasVal;

		public int _DeCritical;

		/// <summary>
		/// DeCritical at tag 69 sits apart from Critical at tag 6 and from ExDeCritical at tag 205.
		/// The class neither subtracts nor compares them, so Critical = 10 with DeCritical = 50 is
		/// stored as given.
		/// </summary>
		[global::ProtoBuf.ProtoMember(69, IsRequired = false)]
		public int DeCritical { get => _DeCritical; set { _DeCritical = value; DeCriticalHasVal = true; } }

		public bool DeCriticalSpecified
		{
			get => DeCriticalHasVal;
		}

		private bool SkillDamageIncPercentHasVal;

		public int _SkillDamageIncPercent;

		[global::ProtoBuf.ProtoMember(70, IsRequired = false)]
		public int SkillDamageIncPercent { get => _SkillDamageIncPercent; set { _SkillDamageIncPercent = value; SkillDamageIncPercentHasVal = true; } }

		public bool SkillDamageIncPercentSpecified
		{
			get => SkillDamageIncPercentHasVal;
		}

		private bool AttackRecoverHpHasVal;

		public int _AttackRecoverHp;

		[global::ProtoBuf.ProtoMember(71, IsRequired = false)]
		public int AttackRecoverHp { get => _AttackRecoverHp; set { _AttackRecoverHp = value; AttackRecoverHpHasVal = true; } }

		public bool AttackRecoverHpSpecified
		{
			get => AttackRecoverHpHasVal;
		}

		private bool XuanMingAttackHasVal;

		public int _XuanMingAttack;

		/// <summary>
		/// XuanMingAttack through WuJiDefence use the consecutive tags 72 to 77, but adjacency on
		/// the wire creates no link. Each pair member can be present without the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(72, IsRequired = false)]
		public int XuanMingAttack { get => _XuanMingAttack; set { _XuanMingAttack = value; XuanMingAttackHasVal = true; } }

		public bool XuanMingAttackSpecified
		{
			get => XuanMingAttackHasVal;
		}

		private bool XuanMingDefenceHasVal;

		public int _XuanMingDefence;

		[global::ProtoBuf.ProtoMember(73, IsRequired = false)]
		public int XuanMingDefence { get => _XuanMingDefence; set { _XuanMingDefence = value; XuanMingDefenceHasVal = true; } }

		public bool XuanMingDefenceSpecified
		{
			get => XuanMingDefenceHasVal;
		}

		private bool ChunYangAttackHasVal;

		public int _ChunYangAttack;

		[global::ProtoBuf.ProtoMember(74, IsRequired = false)]
		public int ChunYangAttack { get => _ChunYangAttack; set { _ChunYangAttack = value; ChunYangAttackHasVal = true; } }

		public bool ChunYangAttackSpecified
		{
			get => ChunYangAttackHasVal;
		}

		private bool ChunYangDefenceHasVal;

		public int _ChunYangDefence;

		[global::ProtoBuf.ProtoMember(75, IsRequired = false)]
		public int ChunYangDefence { get => _ChunYangDefence; set { _ChunYangDefence = value; ChunYangDefenceHasVal = true; } }

		public bool ChunYangDefenceSpecified
		{
			get => ChunYangDefenceHasVal;
		}

		private bool WuJiAttackHasVal;

		public int _WuJiAttack;

		[global::ProtoBuf.ProtoMember(76, IsRequired = false)]
		public int WuJiAttack { get => _WuJiAttack; set { _WuJiAttack = value; WuJiAttackHasVal = true; } }

		public bool WuJiAttackSpecified
		{
			get => WuJiAttackHasVal;
		}

		private bool WuJiDefenceHasVal;

		public int _WuJiDefence;

		[global::ProtoBuf.ProtoMember(77, IsRequired = false)]
		public int WuJiDefence { get => _WuJiDefence; set { _WuJiDefence = value; WuJiDefenceHasVal = true; } }

		public bool WuJiDefenceSpecified
		{
			get => WuJiDefenceHasVal;
		}

		private bool DamageIncPercent9HasVal;

		public int _DamageIncPercent9;

		/// <summary>
		/// Resumes the DamageIncPercent series at tag 78, whose key (78 &lt;&lt; 3) | 0 = 624 is
		/// two bytes. The series ends with DamageIncPercent18 at tag 87.
		/// </summary>
		[global::ProtoBuf.ProtoMember(78, IsRequired = false)]
		public int DamageIncPercent9 { get => _DamageIncPercent9; set { _DamageIncPercent9 = value; DamageIncPercent9HasVal = true; } }

		public bool DamageIncPercent9Specified
		{
			get => DamageIncPercent9HasVal;
		}

		private bool DamageIncPercent10HasVal;

		public int _DamageIncPercent10;

		[global::ProtoBuf.ProtoMember(79, IsRequired = false)]
		public int DamageIncPercent10 { get => _DamageIncPercent10; set { _DamageIncPercent10 = value; DamageIncPercent10HasVal = true; } }

		public bool DamageIncPercent10Specified
		{
			get => DamageIncPercent10HasVal;
		}

		private bool DamageIncPercent11HasVal;

		public int _DamageIncPercent11;

		[global::ProtoBuf.ProtoMember(80, IsRequired = false)]
		public int DamageIncPercent11 { get => _DamageIncPercent11; set { _DamageIncPercent11 = value; DamageIncPercent11HasVal = true; } }

		public bool DamageIncPercent11Specified
		{
			get => DamageIncPercent11HasVal;
		}

		private bool DamageIncPercent12HasVal;

		public int _DamageIncPercent12;

		[global::ProtoBuf.ProtoMember(81, IsRequired = false)]
		public int DamageIncPercent12 { get => _DamageIncPercent12; set { _DamageIncPercent12 = value; DamageIncPercent12HasVal = true; } }

		public bool DamageIncPercent12Specified
		{
			get => DamageIncPercent12HasVal;
		}

		private bool DamageIncPercent13HasVal;

		public int _DamageIncPercent13;

		[global::ProtoBuf.ProtoMember(82, IsRequired = false)]
		public int DamageIncPercent13 { get => _DamageIncPercent13; set { _DamageIncPercent13 = value; DamageIncPercent13HasVal = true; } }

		public bool DamageIncPercent13Specified
		{
			get => DamageIncPercent13HasVal;
		}

		private bool DamageIncPercent14HasVal;

		public int _DamageIncPercent14;

		[global::ProtoBuf.ProtoMember(83, IsRequired = false)]
		public int DamageIncPercent14 { get => _DamageIncPercent14; set { _DamageIncPercent14 = value; DamageIncPercent14HasVal = true; } }

		public bool DamageIncPercent14Specified
		{
			get => DamageIncPercent14HasVal;
		}

		private bool DamageIncPercent15HasVal;

		public int _DamageIncPercent15;

		[global::ProtoBuf.ProtoMember(84, IsRequired = false)]
		public int DamageIncPercent15 { get => _DamageIncPercent15; set { _DamageIncPercent15 = value; DamageIncPercent15HasVal = true; } }

		public bool DamageIncPercent15Specified
		{
			get => DamageIncPercent15HasVal;
		}

		private bool DamageIncPercent16HasVal;

		public int _DamageIncPercent16;

		[global::ProtoBuf.ProtoMember(85, IsRequired = false)]
		public int DamageIncPercent16 { get => _DamageIncPercent16; set { _DamageIncPercent16 = value; DamageIncPercent16HasVal = true; } }

		public bool DamageIncPercent16Specified
		{
			get => DamageIncPercent16HasVal;
		}

		private bool DamageIncPercent17HasVal;

		public int _DamageIncPercent17;

		[global::ProtoBuf.ProtoMember(86, IsRequired = false)]
		public int DamageIncPercent17 { get => _DamageIncPercent17; set { _DamageIncPercent17 = value; DamageIncPercent17HasVal = true; } }

		public bool DamageIncPercent17Specified
		{
			get => DamageIncPercent17HasVal;
		}

		private bool DamageIncPercent18HasVal;

		public int _DamageIncPercent18;

		/// <summary>
		/// Highest suffix of the DamageIncPercent series, at tag 87. Counting both blocks, suffixes
		/// 1 to 8 and 9 to 18 make eighteen numbered members.
		/// </summary>
		[global::ProtoBuf.ProtoMember(87, IsRequired = false)]
		public int DamageIncPercent18 { get => _DamageIncPercent18; set { _DamageIncPercent18 = value; DamageIncPercent18HasVal = true; } }

		public bool DamageIncPercent18Specified
		{
			get => DamageIncPercent18HasVal;
		}

		private bool PMDamageDecPercent8HasVal;

		public int _PMDamageDecPercent8;

		/// <summary>
		/// The second PMDamageDecPercent block starts here at tag 88 and runs to suffix 19 at tag
		/// 99, so suffix and tag differ by 80 within this block only.
		/// </summary>
		[global::ProtoBuf.ProtoMember(88, IsRequired = false)]
		public int PMDamageDecPercent8 { get => _PMDamageDecPercent8; set { _PMDamageDecPercent8 = value; PMDamageDecPercent8HasVal = true; } }

		public bool PMDamageDecPercent8Specified
		{
			get => PMDamageDecPercent8HasVal;
		}

		private bool PMDamageDecPercent9HasVal;

		public int _PMDamageDecPercent9;

		[global::ProtoBuf.ProtoMember(89, IsRequired = false)]
		public int PMDamageDecPercent9 { get => _PMDamageDecPercent9; set { _PMDamageDecPercent9 = value; PMDamageDecPercent9HasVal = true; } }

		public bool PMDamageDecPercent9Specified
		{
			get => PMDamageDecPercent9HasVal;
		}

		private bool PMDamageDecPercent10HasVal;

		public int _PMDamageDecPercent10;

		[global::ProtoBuf.ProtoMember(90, IsRequired = false)]
		public int PMDamageDecPercent10 { get => _PMDamageDecPercent10; set { _PMDamageDecPercent10 = value; PMDamageDecPercent10HasVal = true; } }

		public bool PMDamageDecPercent10Specified
		{
			get => PMDamageDecPercent10HasVal;
		}

		private bool PMDamageDecPercent11HasVal;

		public int _PMDamageDecPercent11;

		[global::ProtoBuf.ProtoMember(91, IsRequired = false)]
		public int PMDamageDecPercent11 { get => _PMDamageDecPercent11; set { _PMDamageDecPercent11 = value; PMDamageDecPercent11HasVal = true; } }

		public bool PMDamageDecPercent11Specified
		{
			get => PMDamageDecPercent11HasVal;
		}

		private bool PMDamageDecPercent12HasVal;

		public int _PMDamageDecPercent12;

		[global::ProtoBuf.ProtoMember(92, IsRequired = false)]
		public int PMDamageDecPercent12 { get => _PMDamageDecPercent12; set { _PMDamageDecPercent12 = value; PMDamageDecPercent12HasVal = true; } }

		public bool PMDamageDecPercent12Specified
		{
			get => PMDamageDecPercent12HasVal;
		}

		private bool PMDamageDecPercent13HasVal;

		public int _PMDamageDecPercent13;

		[global::ProtoBuf.ProtoMember(93, IsRequired = false)]
		public int PMDamageDecPercent13 { get => _PMDamageDecPercent13; set { _PMDamageDecPercent13 = value; PMDamageDecPercent13HasVal = true; } }

		public bool PMDamageDecPercent13Specified
		{
			get => PMDamageDecPercent13HasVal;
		}

		private bool PMDamageDecPercent14HasVal;

		public int _PMDamageDecPercent14;

		[global::ProtoBuf.ProtoMember(94, IsRequired = false)]
		public int PMDamageDecPercent14 { get => _PMDamageDecPercent14; set { _PMDamageDecPercent14 = value; PMDamageDecPercent14HasVal = true; } }

		public bool PMDamageDecPercent14Specified
		{
			get => PMDamageDecPercent14HasVal;
		}

		private bool PMDamageDecPercent15HasVal;

		public int _PMDamageDecPercent15;

		[global::ProtoBuf.ProtoMember(95, IsRequired = false)]
		public int PMDamageDecPercent15 { get => _PMDamageDecPercent15; set { _PMDamageDecPercent15 = value; PMDamageDecPercent15HasVal = true; } }

		public bool PMDamageDecPercent15Specified
		{
			get => PMDamageDecPercent15HasVal;
		}

		private bool PMDamageDecPercent16HasVal;

		public int _PMDamageDecPercent16;

		[global::ProtoBuf.ProtoMember(96, IsRequired = false)]
		public int PMDamageDecPercent16 { get => _PMDamageDecPercent16; set { _PMDamageDecPercent16 = value; PMDamageDecPercent16HasVal = true; } }

		public bool PMDamageDecPercent16Specified
		{
			get => PMDamageDecPercent16HasVal;
		}

		private bool PMDamageDecPercent17HasVal;

		public int _PMDamageDecPercent17;

		[global::ProtoBuf.ProtoMember(97, IsRequired = false)]
		public int PMDamageDecPercent17 { get => _PMDamageDecPercent17; set { _PMDamageDecPercent17 = value; PMDamageDecPercent17HasVal = true; } }

		public bool PMDamageDecPercent17Specified
		{
			get => PMDamageDecPercent17HasVal;
		}

		private bool PMDamageDecPercent18HasVal;

		public int _PMDamageDecPercent18;

		[global::ProtoBuf.ProtoMember(98, IsRequired = false)]
		public int PMDamageDecPercent18 { get => _PMDamageDecPercent18; set { _PMDamageDecPercent18 = value; PMDamageDecPercent18HasVal = true; } }

		public bool PMDamageDecPercent18Specified
		{
			get => PMDamageDecPercent18HasVal;
		}

		private bool PMDamageDecPercent19HasVal;

		public int _PMDamageDecPercent19;

		/// <summary>
		/// The last PMDamageDecPercent member: suffix 19 at tag 99. Together with the unnumbered
		/// member at tag 21, the series holds twenty fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(99, IsRequired = false)]
		public int PMDamageDecPercent19 { get => _PMDamageDecPercent19; set { _PMDamageDecPercent19 = value; PMDamageDecPercent19HasVal = true; } }

		public bool PMDamageDecPercent19Specified
		{
			get => PMDamageDecPercent19HasVal;
		}

		private bool BasePMDefenceHasVal;

		public int _BasePMDefence;

		/// <summary>
		/// Tag 100 gives the key (100 &lt;&lt; 3) | 0 = 800, which is two bytes. Every tag from 16
		/// up to 2047 costs two key bytes, and tag 2048 would be the first to need three.
		/// </summary>
		[global::ProtoBuf.ProtoMember(100, IsRequired = false)]
		public int BasePMDefence { get => _BasePMDefence; set { _BasePMDefence = value; BasePMDefenceHasVal = true; } }

		public bool BasePMDefenceSpecified
		{
			get => BasePMDefenceHasVal;
		}

		private bool ShenTongPVPDamageIncPercentHasVal;

		public int _ShenTongPVPDamageIncPercent;

		[global::ProtoBuf.ProtoMember(101, IsRequired = false)]
		public int ShenTongPVPDamageIncPercent { get => _ShenTongPVPDamageIncPercent; set { _ShenTongPVPDamageIncPercent = value; ShenTongPVPDamageIncPercentHasVal = true; } }

		public bool ShenTongPVPDamageIncPercentSpecified
		{
			get => ShenTongPVPDamageIncPercentHasVal;
		}

		private bool ShenTongPVEDamageIncPercent1HasVal;

		public int _ShenTongPVEDamageIncPercent1;

		/// <summary>
		/// ShenTongPVEDamageIncPercent1 and 2 take tags 102 and 103, right after the PVP member at
		/// tag 101. All three are independent ints.
		/// </summary>
		[global::ProtoBuf.ProtoMember(102, IsRequired = false)]
		public int ShenTongPVEDamageIncPercent1 { get => _ShenTongPVEDamageIncPercent1; set { _ShenTongPVEDamageIncPercent1 = value; ShenTongPVEDamageIncPercent1HasVal = true; } }

		public bool ShenTongPVEDamageIncPercent1Specified
		{
			get => ShenTongPVEDamageIncPercent1HasVal;
		}

		private bool ShenTongPVEDamageIncPercent2HasVal;

		public int _ShenTongPVEDamageIncPercent2;

		[global::ProtoBuf.ProtoMember(103, IsRequired = false)]
		public int ShenTongPVEDamageIncPercent2 { get => _ShenTongPVEDamageIncPercent2; set { _ShenTongPVEDamageIncPercent2 = value; ShenTongPVEDamageIncPercent2HasVal = true; } }

		public bool ShenTongPVEDamageIncPercent2Specified
		{
			get => ShenTongPVEDamageIncPercent2HasVal;
		}

		private bool LingGangValueHasVal;

		public long _LingGangValue;

		/// <summary>
		/// A long again. It holds a value above 2,147,483,647 that an int member could not.
		/// RecoverLGValueIncPercent at tag 116 is an int and does not change this value inside the
		/// class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(104, IsRequired = false)]
		public long LingGangValue { get => _LingGangValue; set { _LingGangValue = value; LingGangValueHasVal = true; } }

		public bool LingGangValueSpecified
		{
			get => LingGangValueHasVal;
		}

		private bool HealingIncPercent1HasVal;

		public int _HealingIncPercent1;

		/// <summary>
		/// HealingIncPercent1 to 5 take tags 105 to 109, and HealingDecPercent1 to 5 take tags 110
		/// to 114. Unlike the damage series, both blocks are contiguous, so suffix plus 104 gives
		/// the Inc tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(105, IsRequired = false)]
		public int HealingIncPercent1 { get => _HealingIncPercent1; set { _HealingIncPercent1 = value; HealingIncPercent1HasVal = true; } }

		public bool HealingIncPercent1Specified
		{
			get => HealingIncPercent1HasVal;
		}

		private bool HealingIncPercent2HasVal;

		public int _HealingIncPercent2;

		[global::ProtoBuf.ProtoMember(106, IsRequired = false)]
		public int HealingIncPercent2 { get => _HealingIncPercent2; set { _HealingIncPercent2 = value; HealingIncPercent2HasVal = true; } }

		public bool HealingIncPercent2Specified
		{
			get => HealingIncPercent2HasVal;
		}

		private bool HealingIncPercent3HasVal;

		public int _HealingIncPercent3;

		[global::ProtoBuf.ProtoMember(107, IsRequired = false)]
		public int HealingIncPercent3 { get => _HealingIncPercent3; set { _HealingIncPercent3 = value; HealingIncPercent3HasVal = true; } }

		public bool HealingIncPercent3Specified
		{
			get => HealingIncPercent3HasVal;
		}

		private bool HealingIncPercent4HasVal;

		public int _HealingIncPercent4;

		[global::ProtoBuf.ProtoMember(108, IsRequired = false)]
		public int HealingIncPercent4 { get => _HealingIncPercent4; set { _HealingIncPercent4 = value; HealingIncPercent4HasVal = true; } }

		public bool HealingIncPercent4Specified
		{
			get => HealingIncPercent4HasVal;
		}

		private bool HealingIncPercent5HasVal;

		public int _HealingIncPercent5;

		[global::ProtoBuf.ProtoMember(109, IsRequired = false)]
		public int HealingIncPercent5 { get => _HealingIncPercent5; set { _HealingIncPercent5 = value; HealingIncPercent5HasVal = true; } }

		public bool HealingIncPercent5Specified
		{
			get => HealingIncPercent5HasVal;
		}

		private bool HealingDecPercent1HasVal;

		public int _HealingDecPercent1;

		/// <summary>
		/// The HealingDecPercent block starts at tag 110, so its suffix plus 109 gives the tag:
		/// suffix 5 is tag 114. Inc and Dec values are not netted against each other here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(110, IsRequired = false)]
		public int HealingDecPercent1 { get => _HealingDecPercent1; set { _HealingDecPercent1 = value; HealingDecPercent1HasVal = true; } }

		public bool HealingDecPercent1Specified
		{
			get => HealingDecPercent1HasVal;
		}

		private bool HealingDecPercent2HasVal;

		public int _HealingDecPercent2;

		[global::ProtoBuf.ProtoMember(111, IsRequired = false)]
		public int HealingDecPercent2 { get => _HealingDecPercent2; set { _HealingDecPercent2 = value; HealingDecPercent2HasVal = true; } }

		public bool HealingDecPercent2Specified
		{
			get => HealingDecPercent2HasVal;
		}

		private bool HealingDecPercent3HasVal;

		public int _HealingDecPercent3;

		[global::ProtoBuf.ProtoMember(112, IsRequired = false)]
		public int HealingDecPercent3 { get => _HealingDecPercent3; set { _HealingDecPercent3 = value; HealingDecPercent3HasVal = true; } }

		public bool HealingDecPercent3Specified
		{
			get => HealingDecPercent3HasVal;
		}

		private bool HealingDecPercent4HasVal;

		public int _HealingDecPercent4;

		[global::ProtoBuf.ProtoMember(113, IsRequired = false)]
		public int HealingDecPercent4 { get => _HealingDecPercent4; set { _HealingDecPercent4 = value; HealingDecPercent4HasVal = true; } }

		public bool HealingDecPercent4Specified
		{
			get => HealingDecPercent4HasVal;
		}

		private bool HealingDecPercent5HasVal;

		public int _HealingDecPercent5;

		[global::ProtoBuf.ProtoMember(114, IsRequired = false)]
		public int HealingDecPercent5 { get => _HealingDecPercent5; set { _HealingDecPercent5 = value; HealingDecPercent5HasVal = true; } }

		public bool HealingDecPercent5Specified
		{
			get => HealingDecPercent5HasVal;
		}

		private bool DecAddHpDecPercentHasVal;

		public int _DecAddHpDecPercent;

		[global::ProtoBuf.ProtoMember(115, IsRequired = false)]
		public int DecAddHpDecPercent { get => _DecAddHpDecPercent; set { _DecAddHpDecPercent = value; DecAddHpDecPercentHasVal = true; } }

		public bool DecAddHpDecPercentSpecified
		{
			get => DecAddHpDecPercentHasVal;
		}

		private bool RecoverLGValueIncPercentHasVal;

		public int _RecoverLGValueIncPercent;

		[global::ProtoBuf.ProtoMember(116, IsRequired = false)]
		public int RecoverLGValueIncPercent { get => _RecoverLGValueIncPercent; set { _RecoverLGValueIncPercent = value; RecoverLGValueIncPercentHasVal = true; } }

		public bool RecoverLGValueIncPercentSpecified
		{
			get => RecoverLGValueIncPercentHasVal;
		}

		private bool RealmSuppressPercentHasVal;

		public int _RealmSuppressPercent;

		/// <summary>
		/// RealmSuppressPercent at tag 117 and RealmResistPercent at tag 118 are independent ints.
		/// Neither limits or offsets the other in this class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(117, IsRequired = false)]
		public int RealmSuppressPercent { get => _RealmSuppressPercent; set { _RealmSuppressPercent = value; RealmSuppressPercentHasVal = true; } }

		public bool RealmSuppressPercentSpecified
		{
			get => RealmSuppressPercentHasVal;
		}

		private bool RealmResistPercentHasVal;

		public int _RealmResistPercent;

		[global::ProtoBuf.ProtoMember(118, IsRequired = false)]
		public int RealmResistPercent { get => _RealmResistPercent; set { _RealmResistPercent = value; RealmResistPercentHasVal = true; } }

		public bool RealmResistPercentSpecified
		{
			get => RealmResistPercentHasVal;
		}

		private bool XingHuoAttackHasVal;

		public int _XingHuoAttack;

		/// <summary>
		/// XingHuoAttack through XingHunDefense take tags 119 to 124, and their names end in
		/// Defense rather than the Defence used elsewhere, so a text search for one spelling misses
		/// the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(119, IsRequired = false)]
		public int XingHuoAttack { get => _XingHuoAttack; set { _XingHuoAttack = value; XingHuoAttackHasVal = true; } }

		public bool XingHuoAttackSpecified
		{
			get => XingHuoAttackHasVal;
		}

		private bool XingHuoDefenseHasVal;

		public int _XingHuoDefense;

		[global::ProtoBuf.ProtoMember(120, IsRequired = false)]
		public int XingHuoDefense { get => _XingHuoDefense; set { _XingHuoDefense = value; XingHuoDefenseHasVal = true; } }

		public bool XingHuoDefenseSpecified
		{
			get => XingHuoDefenseHasVal;
		}

		private bool XingHuiAttackHasVal;

		public int _XingHuiAttack;

		[global::ProtoBuf.ProtoMember(121, IsRequired = false)]
		public int XingHuiAttack { get => _XingHuiAttack; set { _XingHuiAttack = value; XingHuiAttackHasVal = true; } }

		public bool XingHuiAttackSpecified
		{
			get => XingHuiAttackHasVal;
		}

		private bool XingHuiDefenseHasVal;

		public int _XingHuiDefense;

		[global::ProtoBuf.ProtoMember(122, IsRequired = false)]
		public int XingHuiDefense { get => _XingHuiDefense; set { _XingHuiDefense = value; XingHuiDefenseHasVal = true; } }

		public bool XingHuiDefenseSpecified
		{
			get => XingHuiDefenseHasVal;
		}

		private bool XingHunAttackHasVal;

		public int _XingHunAttack;

		[global::ProtoBuf.ProtoMember(123, IsRequired = false)]
		public int XingHunAttack { get => _XingHunAttack; set { _XingHunAttack = value; XingHunAttackHasVal = true; } }

		public bool XingHunAttackSpecified
		{
			get => XingHunAttackHasVal;
		}

		private bool XingHunDefenseHasVal;

		public int _XingHunDefense;

		[global::ProtoBuf.ProtoMember(124, IsRequired = false)]
		public int XingHunDefense { get => _XingHunDefense; set { _XingHunDefense = value; XingHunDefenseHasVal = true; } }

		public bool XingHunDefenseSpecified
		{
			get => XingHunDefenseHasVal;
		}

		private bool XingHuoIncPercentHasVal;

		public int _XingHuoIncPercent;

		/// <summary>
		/// XingHuoIncPercent, XingHuiIncPercent and XingHunIncPercent take tags 125 to 127. The
		/// class applies none of them to the attack or defense fields at tags 119 to 124.
		/// </summary>
		[global::ProtoBuf.ProtoMember(125, IsRequired = false)]
		public int XingHuoIncPercent { get => _XingHuoIncPercent; set { _XingHuoIncPercent = value; XingHuoIncPercentHasVal = true; } }

		public bool XingHuoIncPercentSpecified
		{
			get => XingHuoIncPercentHasVal;
		}

		private bool XingHuiIncPercentHasVal;

		public int _XingHuiIncPercent;

		[global::ProtoBuf.ProtoMember(126, IsRequired = false)]
		public int XingHuiIncPercent { get => _XingHuiIncPercent; set { _XingHuiIncPercent = value; XingHuiIncPercentHasVal = true; } }

		public bool XingHuiIncPercentSpecified
		{
			get => XingHuiIncPercentHasVal;
		}

		private bool XingHunIncPercentHasVal;

		public int _XingHunIncPercent;

		[global::ProtoBuf.ProtoMember(127, IsRequired = false)]
		public int XingHunIncPercent { get => _XingHunIncPercent; set { _XingHunIncPercent = value; XingHunIncPercentHasVal = true; } }

		public bool XingHunIncPercentSpecified
		{
			get => XingHunIncPercentHasVal;
		}

		private bool ShenWangZhanJiaAttackHasVal;

		public int _ShenWangZhanJiaAttack;

		[global::ProtoBuf.ProtoMember(128, IsRequired = false)]
		public int ShenWangZhanJiaAttack { get => _ShenWangZhanJiaAttack; set { _ShenWangZhanJiaAttack = value; ShenWangZhanJiaAttackHasVal = true; } }

		public bool ShenWangZhanJiaAttackSpecified
		{
			get => ShenWangZhanJiaAttackHasVal;
		}

		private bool ShenWangZhanJiaDefenseHasVal;

		public int _ShenWangZhanJiaDefense;

		[global::ProtoBuf.ProtoMember(129, IsRequired = false)]
		public int ShenWangZhanJiaDefense { get => _ShenWangZhanJiaDefense; set { _ShenWangZhanJiaDefense = value; ShenWangZhanJiaDefenseHasVal = true; } }

		public bool ShenWangZhanJiaDefenseSpecified
		{
			get => ShenWangZhanJiaDefenseHasVal;
		}

		private bool WarPetAttackHasVal;

		public int _WarPetAttack;

		/// <summary>
		/// WarPetAttack, WarPetAttDamInc and WarPetCritical take tags 130 to 132. They are separate
		/// from the player-level Critical at tag 6 and are never merged with it here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(130, IsRequired = false)]
		public int WarPetAttack { get => _WarPetAttack; set { _WarPetAttack = value; WarPetAttackHasVal = true; } }

		public bool WarPetAttackSpecified
		{
			get => WarPetAttackHasVal;
		}

		private bool WarPetAttDamIncHasVal;

		public int _WarPetAttDamInc;

		[global::ProtoBuf.ProtoMember(131, IsRequired = false)]
		public int WarPetAttDamInc { get => _WarPetAttDamInc; set { _WarPetAttDamInc = value; WarPetAttDamIncHasVal = true; } }

		public bool WarPetAttDamIncSpecified
		{
			get => WarPetAttDamIncHasVal;
		}

		private bool WarPetCriticalHasVal;

		public int _WarPetCritical;

		[global::ProtoBuf.ProtoMember(132, IsRequired = false)]
		public int WarPetCritical { get => _WarPetCritical; set { _WarPetCritical = value; WarPetCriticalHasVal = true; } }

		public bool WarPetCriticalSpecified
		{
			get => WarPetCriticalHasVal;
		}

		private bool ShenWangZhanJiaDamIncHasVal;

		public int _ShenWangZhanJiaDamInc;

		[global::ProtoBuf.ProtoMember(133, IsRequired = false)]
		public int ShenWangZhanJiaDamInc { get => _ShenWangZhanJiaDamInc; set { _ShenWangZhanJiaDamInc = value; ShenWangZhanJiaDamIncHasVal = true; } }

		public bool ShenWangZhanJiaDamIncSpecified
		{
			get => ShenWangZhanJiaDamIncHasVal;
		}

		private bool SoulRingAttackHasVal;

		public int _SoulRingAttack;

		[global::ProtoBuf.ProtoMember(134, IsRequired = false)]
		public int SoulRingAttack { get => _SoulRingAttack; set { _SoulRingAttack = value; SoulRingAttackHasVal = true; } }

		public bool SoulRingAttackSpecified
		{
			get => SoulRingAttackHasVal;
		}

		private bool SoulRingDamIncHasVal;

		public int _SoulRingDamInc;

		/// <summary>
		/// The highest tag of the first contiguous block, 1 to 135. The next member jumps to 170,
		/// so no member here uses 136 to 169. A field with one of those numbers in a stream has no
		/// property to land in, and protobuf-net drops it when reading.
		/// </summary>
		[global::ProtoBuf.ProtoMember(135, IsRequired = false)]
		public int SoulRingDamInc { get => _SoulRingDamInc; set { _SoulRingDamInc = value; SoulRingDamIncHasVal = true; } }

		public bool SoulRingDamIncSpecified
		{
			get => SoulRingDamIncHasVal;
		}

		private bool ShenYuHitPercentHasVal;

		public int _ShenYuHitPercent;

		/// <summary>
		/// Opens the second block at tag 170. Its key (170 &lt;&lt; 3) | 0 = 1360 is two bytes, the
		/// same cost as tags 16 to 135.
		/// </summary>
		[global::ProtoBuf.ProtoMember(170, IsRequired = false)]
		public int ShenYuHitPercent { get => _ShenYuHitPercent; set { _ShenYuHitPercent = value; ShenYuHitPercentHasVal = true; } }

		public bool ShenYuHitPercentSpecified
		{
			get => ShenYuHitPercentHasVal;
		}

		private bool ShenYuMissPercentHasVal;

		public int _ShenYuMissPercent;

		[global::ProtoBuf.ProtoMember(171, IsRequired = false)]
		public int ShenYuMissPercent { get => _ShenYuMissPercent; set { _ShenYuMissPercent = value; ShenYuMissPercentHasVal = true; } }

		public bool ShenYuMissPercentSpecified
		{
			get => ShenYuMissPercentHasVal;
		}

		private bool ShenYuPercentHasVal;

		public int _ShenYuPercent;

		[global::ProtoBuf.ProtoMember(172, IsRequired = false)]
		public int ShenYuPercent { get => _ShenYuPercent; set { _ShenYuPercent = value; ShenYuPercentHasVal = true; } }

		public bool ShenYuPercentSpecified
		{
			get => ShenYuPercentHasVal;
		}

		private bool ShenYuIncPercentHasVal;

		public int _ShenYuIncPercent;

		[global::ProtoBuf.ProtoMember(173, IsRequired = false)]
		public int ShenYuIncPercent { get => _ShenYuIncPercent; set { _ShenYuIncPercent = value; ShenYuIncPercentHasVal = true; } }

		public bool ShenYuIncPercentSpecified
		{
			get => ShenYuIncPercentHasVal;
		}

		private bool ShenJiPercentHasVal;

		public int _ShenJiPercent;

		/// <summary>
		/// ShenJiPercent, ShenJiDelPercent, ShenJiDamIncPercent and ShenJiDamDelPercent take tags
		/// 174 to 177. The class pairs none of them, so each needs its own assignment to be
		/// present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(174, IsRequired = false)]
		public int ShenJiPercent { get => _ShenJiPercent; set { _ShenJiPercent = value; ShenJiPercentHasVal = true; } }

		public bool ShenJiPercentSpecified
		{
			get => ShenJiPercentHasVal;
		}

		private bool ShenJiDelPercentHasVal;

		public int _ShenJiDelPercent;

		[global::ProtoBuf.ProtoMember(175, IsRequired = false)]
		public int ShenJiDelPercent { get => _ShenJiDelPercent; set { _ShenJiDelPercent = value; ShenJiDelPercentHasVal = true; } }

		public bool ShenJiDelPercentSpecified
		{
			get => ShenJiDelPercentHasVal;
		}

		private bool ShenJiDamIncPercentHasVal;

		public int _ShenJiDamIncPercent;

		[global::ProtoBuf.ProtoMember(176, IsRequired = false)]
		public int ShenJiDamIncPercent { get => _ShenJiDamIncPercent; set { _ShenJiDamIncPercent = value; ShenJiDamIncPercentHasVal = true; } }

		public bool ShenJiDamIncPercentSpecified
		{
			get => ShenJiDamIncPercentHasVal;
		}

		private bool ShenJiDamDelPercentHasVal;

		public int _ShenJiDamDelPercent;

		[global::ProtoBuf.ProtoMember(177, IsRequired = false)]
		public int ShenJiDamDelPercent { get => _ShenJiDamDelPercent; set { _ShenJiDamDelPercent = value; ShenJiDamDelPercentHasVal = true; } }

		public bool ShenJiDamDelPercentSpecified
		{
			get => ShenJiDamDelPercentHasVal;
		}

		private bool GoldAttackElectricHasVal;

		public int _GoldAttackElectric;

		/// <summary>
		/// On the wire a field is known by its tag, here 178, not by the C# name. Renaming this
		/// property keeps old streams readable as long as the tag stays 178. Changing the tag makes
		/// readers store the value under a different member, or nowhere.
		/// </summary>
		[global::ProtoBuf.ProtoMember(178, IsRequired = false)]
		public int GoldAttackElectric { get => _GoldAttackElectric; set { _GoldAttackElectric = value; GoldAttackElectricHasVal = true; } }

		public bool GoldAttackElectricSpecified
		{
			get => GoldAttackElectricHasVal;
		}

		private bool GoldDefenceElectricHasVal;

		public int _GoldDefenceElectric;

		[global::ProtoBuf.ProtoMember(179, IsRequired = false)]
		public int GoldDefenceElectric { get => _GoldDefenceElectric; set { _GoldDefenceElectric = value; GoldDefenceElectricHasVal = true; } }

		public bool GoldDefenceElectricSpecified
		{
			get => GoldDefenceElectricHasVal;
		}

		private bool GoldAttackForstHasVal;

		public int _GoldAttackForst;

		[global::ProtoBuf.ProtoMember(180, IsRequired = false)]
		public int GoldAttackForst { get => _GoldAttackForst; set { _GoldAttackForst = value; GoldAttackForstHasVal = true; } }

		public bool GoldAttackForstSpecified
		{
			get => GoldAttackForstHasVal;
		}

		private bool GoldDefenceForstHasVal;

		public int _GoldDefenceForst;

		[global::ProtoBuf.ProtoMember(181, IsRequired = false)]
		public int GoldDefenceForst { get => _GoldDefenceForst; set { _GoldDefenceForst = value; GoldDefenceForstHasVal = true; } }

		public bool GoldDefenceForstSpecified
		{
			get => GoldDefenceForstHasVal;
		}

		private bool GoldAttackSnowHasVal;

		public int _GoldAttackSnow;

		[global::ProtoBuf.ProtoMember(182, IsRequired = false)]
		public int GoldAttackSnow { get => _GoldAttackSnow; set { _GoldAttackSnow = value; GoldAttackSnowHasVal = true; } }

		public bool GoldAttackSnowSpecified
		{
			get => GoldAttackSnowHasVal;
		}

		private bool GoldDefenceSnowHasVal;

		public int _GoldDefenceSnow;

		[global::ProtoBuf.ProtoMember(183, IsRequired = false)]
		public int GoldDefenceSnow { get => _GoldDefenceSnow; set { _GoldDefenceSnow = value; GoldDefenceSnowHasVal = true; } }

		public bool GoldDefenceSnowSpecified
		{
			get => GoldDefenceSnowHasVal;
		}

		private bool GoldAttackIceHasVal;

		public int _GoldAttackIce;

		[global::ProtoBuf.ProtoMember(184, IsRequired = false)]
		public int GoldAttackIce { get => _GoldAttackIce; set { _GoldAttackIce = value; GoldAttackIceHasVal = true; } }

		public bool GoldAttackIceSpecified
		{
			get => GoldAttackIceHasVal;
		}

		private bool GoldDefenceIceHasVal;

		public int _GoldDefenceIce;

		[global::ProtoBuf.ProtoMember(185, IsRequired = false)]
		public int GoldDefenceIce { get => _GoldDefenceIce; set { _GoldDefenceIce = value; GoldDefenceIceHasVal = true; } }

		public bool GoldDefenceIceSpecified
		{
			get => GoldDefenceIceHasVal;
		}

		private bool GoldAttackFireHasVal;

		public int _GoldAttackFire;

		[global::ProtoBuf.ProtoMember(186, IsRequired = false)]
		public int GoldAttackFire { get => _GoldAttackFire; set { _GoldAttackFire = value; GoldAttackFireHasVal = true; } }

		public bool GoldAttackFireSpecified
		{
			get => GoldAttackFireHasVal;
		}

		private bool GoldDefenceFireHasVal;

		public int _GoldDefenceFire;

		[global::ProtoBuf.ProtoMember(187, IsRequired = false)]
		public int GoldDefenceFire { get => _GoldDefenceFire; set { _GoldDefenceFire = value; GoldDefenceFireHasVal = true; } }

		public bool GoldDefenceFireSpecified
		{
			get => GoldDefenceFireHasVal;
		}

		private bool GoldAttackThunderHasVal;

		public int _GoldAttackThunder;

		[global::ProtoBuf.ProtoMember(188, IsRequired = false)]
		public int GoldAttackThunder { get => _GoldAttackThunder; set { _GoldAttackThunder = value; GoldAttackThunderHasVal = true; } }

		public bool GoldAttackThunderSpecified
		{
			get => GoldAttackThunderHasVal;
		}

		private bool GoldDefenceThunderHasVal;

		public int _GoldDefenceThunder;

		[global::ProtoBuf.ProtoMember(189, IsRequired = false)]
		public int GoldDefenceThunder { get => _GoldDefenceThunder; set { _GoldDefenceThunder = value; GoldDefenceThunderHasVal = true; } }

		public bool GoldDefenceThunderSpecified
		{
			get => GoldDefenceThunderHasVal;
		}

		private bool GodAttackDamIncPercnetHasVal;

		public int _GodAttackDamIncPercnet;

		/// <summary>
		/// The name is used as it stands. It is the wire field with tag 190, independent of
		/// GodDefenceDamDelPercent at tag 194.
		/// </summary>
		[global::ProtoBuf.ProtoMember(190, IsRequired = false)]
		public int GodAttackDamIncPercnet { get => _GodAttackDamIncPercnet; set { _GodAttackDamIncPercnet = value; GodAttackDamIncPercnetHasVal = true; } }

		public bool GodAttackDamIncPercnetSpecified
		{
			get => GodAttackDamIncPercnetHasVal;
		}

		private bool PVPDamIncPercentHasVal;

		public int _PVPDamIncPercent;

		/// <summary>
		/// Distinct from PVPDamageIncPercent at tag 65, despite the similar name. Assigning one
		/// leaves the other's flag false, and a reader gets both only if both were set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(191, IsRequired = false)]
		public int PVPDamIncPercent { get => _PVPDamIncPercent; set { _PVPDamIncPercent = value; PVPDamIncPercentHasVal = true; } }

		public bool PVPDamIncPercentSpecified
		{
			get => PVPDamIncPercentHasVal;
		}

		private bool PVPDamDelPercentHasVal;

		public int _PVPDamDelPercent;

		[global::ProtoBuf.ProtoMember(192, IsRequired = false)]
		public int PVPDamDelPercent { get => _PVPDamDelPercent; set { _PVPDamDelPercent = value; PVPDamDelPercentHasVal = true; } }

		public bool PVPDamDelPercentSpecified
		{
			get => PVPDamDelPercentHasVal;
		}

		private bool YuanShenAddExpRateHasVal;

		public int _YuanShenAddExpRate;

		/// <summary>
		/// An int, while ExRate at tag 26 is a float. Moving a fractional rate such as 1.5f into
		/// this member through a cast drops the fraction and leaves 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(193, IsRequired = false)]
		public int YuanShenAddExpRate { get => _YuanShenAddExpRate; set { _YuanShenAddExpRate = value; YuanShenAddExpRateHasVal = true; } }

		public bool YuanShenAddExpRateSpecified
		{
			get => YuanShenAddExpRateHasVal;
		}

		private bool GodDefenceDamDelPercentHasVal;

		public int _GodDefenceDamDelPercent;

		[global::ProtoBuf.ProtoMember(194, IsRequired = false)]
		public int GodDefenceDamDelPercent { get => _GodDefenceDamDelPercent; set { _GodDefenceDamDelPercent = value; GodDefenceDamDelPercentHasVal = true; } }

		public bool GodDefenceDamDelPercentSpecified
		{
			get => GodDefenceDamDelPercentHasVal;
		}

		private bool HuiXinHitDecRateHasVal;

		public int _HuiXinHitDecRate;

		[global::ProtoBuf.ProtoMember(195, IsRequired = false)]
		public int HuiXinHitDecRate { get => _HuiXinHitDecRate; set { _HuiXinHitDecRate = value; HuiXinHitDecRateHasVal = true; } }

		public bool HuiXinHitDecRateSpecified
		{
			get => HuiXinHitDecRateHasVal;
		}

		private bool HuiXinDamageDecPercentHasVal;

		public int _HuiXinDamageDecPercent;

		[global::ProtoBuf.ProtoMember(196, IsRequired = false)]
		public int HuiXinDamageDecPercent { get => _HuiXinDamageDecPercent; set { _HuiXinDamageDecPercent = value; HuiXinDamageDecPercentHasVal = true; } }

		public bool HuiXinDamageDecPercentSpecified
		{
			get => HuiXinDamageDecPercentHasVal;
		}

		private bool ExHpMaxHasVal;

		public long _ExHpMax;

		/// <summary>
		/// A long like HpMax, but a separate field at tag 197 with its own flag. The class never
		/// adds ExHpMax to HpMax or compares the two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(197, IsRequired = false)]
		public long ExHpMax { get => _ExHpMax; set { _ExHpMax = value; ExHpMaxHasVal = true; } }

		public bool ExHpMaxSpecified
		{
			get => ExHpMaxHasVal;
		}

		private bool ExPMAttackHasVal;

		public int _ExPMAttack;

		/// <summary>
		/// An int, unlike PMAttack at tag 16, which is a long. A value above 2,147,483,647 fits
		/// PMAttack but not this member.
		/// </summary>
		[global::ProtoBuf.ProtoMember(198, IsRequired = false)]
		public int ExPMAttack { get => _ExPMAttack; set { _ExPMAttack = value; ExPMAttackHasVal = true; } }

		public bool ExPMAttackSpecified
		{
			get => ExPMAttackHasVal;
		}

		private bool ExPMDefenceHasVal;

		public int _ExPMDefence;

		[global::ProtoBuf.ProtoMember(199, IsRequired = false)]
		public int ExPMDefence { get => _ExPMDefence; set { _ExPMDefence = value; ExPMDefenceHasVal = true; } }

		public bool ExPMDefenceSpecified
		{
			get => ExPMDefenceHasVal;
		}

		private bool ExHitHasVal;

		public int _ExHit;

		[global::ProtoBuf.ProtoMember(200, IsRequired = false)]
		public int ExHit { get => _ExHit; set { _ExHit = value; ExHitHasVal = true; } }

		public bool ExHitSpecified
		{
			get => ExHitHasVal;
		}

		private bool ExAbsoluteHitPercentHasVal;

		public int _ExAbsoluteHitPercent;

		/// <summary>
		/// ExAbsoluteHitPercent at tag 201 and ExAbsoluteMissPercent at tag 203 are independent
		/// ints. Nothing checks that their values are in range or that they add up to any total.
		/// </summary>
		[global::ProtoBuf.ProtoMember(201, IsRequired = false)]
		public int ExAbsoluteHitPercent { get => _ExAbsoluteHitPercent; set { _ExAbsoluteHitPercent = value; ExAbsoluteHitPercentHasVal = true; } }

		public bool ExAbsoluteHitPercentSpecified
		{
			get => ExAbsoluteHitPercentHasVal;
		}

		private bool ExMissHasVal;

		public int _ExMiss;

		[global::ProtoBuf.ProtoMember(202, IsRequired = false)]
		public int ExMiss { get => _ExMiss; set { _ExMiss = value; ExMissHasVal = true; } }

		public bool ExMissSpecified
		{
			get => ExMissHasVal;
		}

		private bool ExAbsoluteMissPercentHasVal;

		public int _ExAbsoluteMissPercent;

		[global::ProtoBuf.ProtoMember(203, IsRequired = false)]
		public int ExAbsoluteMissPercent { get => _ExAbsoluteMissPercent; set { _ExAbsoluteMissPercent = value; ExAbsoluteMissPercentHasVal = true; } }

		public bool ExAbsoluteMissPercentSpecified
		{
			get => ExAbsoluteMissPercentHasVal;
		}

		private bool ExCriticalHasVal;

		public int _ExCritical;

		[global::ProtoBuf.ProtoMember(204, IsRequired = false)]
		public int ExCritical { get => _ExCritical; set { _ExCritical = value; ExCriticalHasVal = true; } }

		public bool ExCriticalSpecified
		{
			get => ExCriticalHasVal;
		}

		private bool ExDeCriticalHasVal;

		public int _ExDeCritical;

		[global::ProtoBuf.ProtoMember(205, IsRequired = false)]
		public int ExDeCritical { get => _ExDeCritical; set { _ExDeCritical = value; ExDeCriticalHasVal = true; } }

		public bool ExDeCriticalSpecified
		{
			get => ExDeCriticalHasVal;
		}

		private bool ExCritDamIncHasVal;

		public int _ExCritDamInc;

		[global::ProtoBuf.ProtoMember(206, IsRequired = false)]
		public int ExCritDamInc { get => _ExCritDamInc; set { _ExCritDamInc = value; ExCritDamIncHasVal = true; } }

		public bool ExCritDamIncSpecified
		{
			get => ExCritDamIncHasVal;
		}

		private bool ExCritDamDecHasVal;

		public int _ExCritDamDec;

		[global::ProtoBuf.ProtoMember(207, IsRequired = false)]
		public int ExCritDamDec { get => _ExCritDamDec; set { _ExCritDamDec = value; ExCritDamDecHasVal = true; } }

		public bool ExCritDamDecSpecified
		{
			get => ExCritDamDecHasVal;
		}

		private bool ExHuiXinHitRateHasVal;

		public int _ExHuiXinHitRate;

		[global::ProtoBuf.ProtoMember(208, IsRequired = false)]
		public int ExHuiXinHitRate { get => _ExHuiXinHitRate; set { _ExHuiXinHitRate = value; ExHuiXinHitRateHasVal = true; } }

		public bool ExHuiXinHitRateSpecified
		{
			get => ExHuiXinHitRateHasVal;
		}

		private bool ExHuiXinHitDecRateHasVal;

		public int _ExHuiXinHitDecRate;

		[global::ProtoBuf.ProtoMember(209, IsRequired = false)]
		public int ExHuiXinHitDecRate { get => _ExHuiXinHitDecRate; set { _ExHuiXinHitDecRate = value; ExHuiXinHitDecRateHasVal = true; } }

		public bool ExHuiXinHitDecRateSpecified
		{
			get => ExHuiXinHitDecRateHasVal;
		}

		private bool ExHXDamageIncPercentHasVal;

		public int _ExHXDamageIncPercent;

		[global::ProtoBuf.ProtoMember(210, IsRequired = false)]
		public int ExHXDamageIncPercent { get => _ExHXDamageIncPercent; set { _ExHXDamageIncPercent = value; ExHXDamageIncPercentHasVal = true; } }

		public bool ExHXDamageIncPercentSpecified
		{
			get => ExHXDamageIncPercentHasVal;
		}

		private bool ExHuiXinDamageDecPrecentHasVal;

		public int _ExHuiXinDamageDecPrecent;

		/// <summary>
		/// The name is used as it stands. The wire only sees tag 211, and its flag rises only
		/// through this setter.
		/// </summary>
		[global::ProtoBuf.ProtoMember(211, IsRequired = false)]
		public int ExHuiXinDamageDecPrecent { get => _ExHuiXinDamageDecPrecent; set { _ExHuiXinDamageDecPrecent = value; ExHuiXinDamageDecPrecentHasVal = true; } }

		public bool ExHuiXinDamageDecPrecentSpecified
		{
			get => ExHuiXinDamageDecPrecentHasVal;
		}

		private bool ExPenetrationPercentHasVal;

		public int _ExPenetrationPercent;

		[global::ProtoBuf.ProtoMember(212, IsRequired = false)]
		public int ExPenetrationPercent { get => _ExPenetrationPercent; set { _ExPenetrationPercent = value; ExPenetrationPercentHasVal = true; } }

		public bool ExPenetrationPercentSpecified
		{
			get => ExPenetrationPercentHasVal;
		}

		private bool ExBlockPercentHasVal;

		public int _ExBlockPercent;

		[global::ProtoBuf.ProtoMember(213, IsRequired = false)]
		public int ExBlockPercent { get => _ExBlockPercent; set { _ExBlockPercent = value; ExBlockPercentHasVal = true; } }

		public bool ExBlockPercentSpecified
		{
			get => ExBlockPercentHasVal;
		}

		private bool ExBlockIncPercentHasVal;

		public int _ExBlockIncPercent;

		[global::ProtoBuf.ProtoMember(214, IsRequired = false)]
		public int ExBlockIncPercent { get => _ExBlockIncPercent; set { _ExBlockIncPercent = value; ExBlockIncPercentHasVal = true; } }

		public bool ExBlockIncPercentSpecified
		{
			get => ExBlockIncPercentHasVal;
		}

		private bool ExBlockDecPercentHasVal;

		public int _ExBlockDecPercent;

		[global::ProtoBuf.ProtoMember(215, IsRequired = false)]
		public int ExBlockDecPercent { get => _ExBlockDecPercent; set { _ExBlockDecPercent = value; ExBlockDecPercentHasVal = true; } }

		public bool ExBlockDecPercentSpecified
		{
			get => ExBlockDecPercentHasVal;
		}

		private bool ExSkillDamageIncPercentHasVal;

		public int _ExSkillDamageIncPercent;

		[global::ProtoBuf.ProtoMember(216, IsRequired = false)]
		public int ExSkillDamageIncPercent { get => _ExSkillDamageIncPercent; set { _ExSkillDamageIncPercent = value; ExSkillDamageIncPercentHasVal = true; } }

		public bool ExSkillDamageIncPercentSpecified
		{
			get => ExSkillDamageIncPercentHasVal;
		}

		private bool ExSkillDamageDelPercentHasVal;

		public int _ExSkillDamageDelPercent;

		[global::ProtoBuf.ProtoMember(217, IsRequired = false)]
		public int ExSkillDamageDelPercent { get => _ExSkillDamageDelPercent; set { _ExSkillDamageDelPercent = value; ExSkillDamageDelPercentHasVal = true; } }

		public bool ExSkillDamageDelPercentSpecified
		{
			get => ExSkillDamageDelPercentHasVal;
		}

		private bool ExSkillIncPercentHasVal;

		public int _ExSkillIncPercent;

		[global::ProtoBuf.ProtoMember(218, IsRequired = false)]
		public int ExSkillIncPercent { get => _ExSkillIncPercent; set { _ExSkillIncPercent = value; ExSkillIncPercentHasVal = true; } }

		public bool ExSkillIncPercentSpecified
		{
			get => ExSkillIncPercentHasVal;
		}

		private bool ExSkillDecPercentHasVal;

		public int _ExSkillDecPercent;

		[global::ProtoBuf.ProtoMember(219, IsRequired = false)]
		public int ExSkillDecPercent { get => _ExSkillDecPercent; set { _ExSkillDecPercent = value; ExSkillDecPercentHasVal = true; } }

		public bool ExSkillDecPercentSpecified
		{
			get => ExSkillDecPercentHasVal;
		}

		private bool ExDefenceDecPercentHasVal;

		public int _ExDefenceDecPercent;

		/// <summary>
		/// ExDefenceDecPercent at tag 220 and ExDefenceDecAntiPercent at tag 221 are stored side by
		/// side, but the class never subtracts one from the other. The same holds for the ExHpDec
		/// pair at 224 and 225 and the ExIgnoreDef pair at 234 and 235.
		/// </summary>
		[global::ProtoBuf.ProtoMember(220, IsRequired = false)]
		public int ExDefenceDecPercent { get => _ExDefenceDecPercent; set { _ExDefenceDecPercent = value; ExDefenceDecPercentHasVal = true; } }

		public bool ExDefenceDecPercentSpecified
		{
			get => ExDefenceDecPercentHasVal;
		}

		private bool ExDefenceDecAntiPercentHasVal;

		public int _ExDefenceDecAntiPercent;

		[global::ProtoBuf.ProtoMember(221, IsRequired = false)]
		public int ExDefenceDecAntiPercent { get => _ExDefenceDecAntiPercent; set { _ExDefenceDecAntiPercent = value; ExDefenceDecAntiPercentHasVal = true; } }

		public bool ExDefenceDecAntiPercentSpecified
		{
			get => ExDefenceDecAntiPercentHasVal;
		}

		private bool ExDamageIncHasVal;

		public int _ExDamageInc;

		[global::ProtoBuf.ProtoMember(222, IsRequired = false)]
		public int ExDamageInc { get => _ExDamageInc; set { _ExDamageInc = value; ExDamageIncHasVal = true; } }

		public bool ExDamageIncSpecified
		{
			get => ExDamageIncHasVal;
		}

		private bool ExDamageDecHasVal;

		public int _ExDamageDec;

		[global::ProtoBuf.ProtoMember(223, IsRequired = false)]
		public int ExDamageDec { get => _ExDamageDec; set { _ExDamageDec = value; ExDamageDecHasVal = true; } }

		public bool ExDamageDecSpecified
		{
			get => ExDamageDecHasVal;
		}

		private bool ExHpDecMaxPercentHasVal;

		public int _ExHpDecMaxPercent;

		/// <summary>
		/// Its key (224 &lt;&lt; 3) | 0 = 1792 is two bytes. Any negative value here, as with every
		/// int member, takes ten value bytes because of sign extension.
		/// </summary>
		[global::ProtoBuf.ProtoMember(224, IsRequired = false)]
		public int ExHpDecMaxPercent { get => _ExHpDecMaxPercent; set { _ExHpDecMaxPercent = value; ExHpDecMaxPercentHasVal = true; } }

		public bool ExHpDecMaxPercentSpecified
		{
			get => ExHpDecMaxPercentHasVal;
		}

		private bool ExHpDecAntiMaxPercentHasVal;

		public int _ExHpDecAntiMaxPercent;

		[global::ProtoBuf.ProtoMember(225, IsRequired = false)]
		public int ExHpDecAntiMaxPercent { get => _ExHpDecAntiMaxPercent; set { _ExHpDecAntiMaxPercent = value; ExHpDecAntiMaxPercentHasVal = true; } }

		public bool ExHpDecAntiMaxPercentSpecified
		{
			get => ExHpDecAntiMaxPercentHasVal;
		}

		private bool ExDamageIncPercentHasVal;

		public int _ExDamageIncPercent;

		[global::ProtoBuf.ProtoMember(226, IsRequired = false)]
		public int ExDamageIncPercent { get => _ExDamageIncPercent; set { _ExDamageIncPercent = value; ExDamageIncPercentHasVal = true; } }

		public bool ExDamageIncPercentSpecified
		{
			get => ExDamageIncPercentHasVal;
		}

		private bool ExDamageDecPercentHasVal;

		public int _ExDamageDecPercent;

		[global::ProtoBuf.ProtoMember(227, IsRequired = false)]
		public int ExDamageDecPercent { get => _ExDamageDecPercent; set { _ExDamageDecPercent = value; ExDamageDecPercentHasVal = true; } }

		public bool ExDamageDecPercentSpecified
		{
			get => ExDamageDecPercentHasVal;
		}

		private bool ExDamageIncBuffPercentHasVal;

		public int _ExDamageIncBuffPercent;

		/// <summary>
		/// The Buff-named members at tags 228, 229, 232 and 233 are separate from the non-Buff
		/// members at 226, 227, 230 and 231. No total across them is kept here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(228, IsRequired = false)]
		public int ExDamageIncBuffPercent { get => _ExDamageIncBuffPercent; set { _ExDamageIncBuffPercent = value; ExDamageIncBuffPercentHasVal = true; } }

		public bool ExDamageIncBuffPercentSpecified
		{
			get => ExDamageIncBuffPercentHasVal;
		}

		private bool ExDamageDecBuffPercentHasVal;

		public int _ExDamageDecBuffPercent;

		[global::ProtoBuf.ProtoMember(229, IsRequired = false)]
		public int ExDamageDecBuffPercent { get => _ExDamageDecBuffPercent; set { _ExDamageDecBuffPercent = value; ExDamageDecBuffPercentHasVal = true; } }

		public bool ExDamageDecBuffPercentSpecified
		{
			get => ExDamageDecBuffPercentHasVal;
		}

		private bool ExPVPDamageIncPercentHasVal;

		public int _ExPVPDamageIncPercent;

		[global::ProtoBuf.ProtoMember(230, IsRequired = false)]
		public int ExPVPDamageIncPercent { get => _ExPVPDamageIncPercent; set { _ExPVPDamageIncPercent = value; ExPVPDamageIncPercentHasVal = true; } }

		public bool ExPVPDamageIncPercentSpecified
		{
			get => ExPVPDamageIncPercentHasVal;
		}

		private bool ExPVPDamageDecPercentHasVal;

		public int _ExPVPDamageDecPercent;

		[global::ProtoBuf.ProtoMember(231, IsRequired = false)]
		public int ExPVPDamageDecPercent { get => _ExPVPDamageDecPercent; set { _ExPVPDamageDecPercent = value; ExPVPDamageDecPercentHasVal = true; } }

		public bool ExPVPDamageDecPercentSpecified
		{
			get => ExPVPDamageDecPercentHasVal;
		}

		private bool ExPVPDamageIncBuffPercentHasVal;

		public int _ExPVPDamageIncBuffPercent;

		[global::ProtoBuf.ProtoMember(232, IsRequired = false)]
		public int ExPVPDamageIncBuffPercent { get => _ExPVPDamageIncBuffPercent; set { _ExPVPDamageIncBuffPercent = value; ExPVPDamageIncBuffPercentHasVal = true; } }

		public bool ExPVPDamageIncBuffPercentSpecified
		{
			get => ExPVPDamageIncBuffPercentHasVal;
		}

		private bool ExPVPDamageDecBuffPercentHasVal;

		public int _ExPVPDamageDecBuffPercent;

		[global::ProtoBuf.ProtoMember(233, IsRequired = false)]
		public int ExPVPDamageDecBuffPercent { get => _ExPVPDamageDecBuffPercent; set { _ExPVPDamageDecBuffPercent = value; ExPVPDamageDecBuffPercentHasVal = true; } }

		public bool ExPVPDamageDecBuffPercentSpecified
		{
			get => ExPVPDamageDecBuffPercentHasVal;
		}

		private bool ExIgnoreDefPercentHasVal;

		public int _ExIgnoreDefPercent;

		[global::ProtoBuf.ProtoMember(234, IsRequired = false)]
		public int ExIgnoreDefPercent { get => _ExIgnoreDefPercent; set { _ExIgnoreDefPercent = value; ExIgnoreDefPercentHasVal = true; } }

		public bool ExIgnoreDefPercentSpecified
		{
			get => ExIgnoreDefPercentHasVal;
		}

		private bool ExIgnoreDefAntiPercentHasVal;

		public int _ExIgnoreDefAntiPercent;

		[global::ProtoBuf.ProtoMember(235, IsRequired = false)]
		public int ExIgnoreDefAntiPercent { get => _ExIgnoreDefAntiPercent; set { _ExIgnoreDefAntiPercent = value; ExIgnoreDefAntiPercentHasVal = true; } }

		public bool ExIgnoreDefAntiPercentSpecified
		{
			get => ExIgnoreDefAntiPercentHasVal;
		}

		private bool HpIncPercentByFashionHasVal;

		public int _HpIncPercentByFashion;

		/// <summary>
		/// HpIncPercentByFashion, PMAttackIncPercentByFashion and PMDefenceIncPercentByFashion take
		/// tags 236 to 238. They are stored as given and not applied to HpMax, PMAttack or
		/// PMDefence.
		/// </summary>
		[global::ProtoBuf.ProtoMember(236, IsRequired = false)]
		public int HpIncPercentByFashion { get => _HpIncPercentByFashion; set { _HpIncPercentByFashion = value; HpIncPercentByFashionHasVal = true; } }

		public bool HpIncPercentByFashionSpecified
		{
			get => HpIncPercentByFashionHasVal;
		}

		private bool PMAttackIncPercentByFashionHasVal;

		public int _PMAttackIncPercentByFashion;

		[global::ProtoBuf.ProtoMember(237, IsRequired = false)]
		public int PMAttackIncPercentByFashion { get => _PMAttackIncPercentByFashion; set { _PMAttackIncPercentByFashion = value; PMAttackIncPercentByFashionHasVal = true; } }

		public bool PMAttackIncPercentByFashionSpecified
		{
			get => PMAttackIncPercentByFashionHasVal;
		}

		private bool PMDefenceIncPercentByFashionHasVal;

		public int _PMDefenceIncPercentByFashion;

		/// <summary>
		/// The highest tag in the class, 238. Its key (238 &lt;&lt; 3) | 0 = 1904 still fits in two
		/// bytes, as does every tag up to 2047, so members added below that number keep the
		/// two-byte key.
		/// </summary>
		[global::ProtoBuf.ProtoMember(238, IsRequired = false)]
		public int PMDefenceIncPercentByFashion { get => _PMDefenceIncPercentByFashion; set { _PMDefenceIncPercentByFashion = value; PMDefenceIncPercentByFashionHasVal = true; } }

		/// <summary>
		/// Like every Specified property here, it lets a consumer applying this message to existing
		/// state skip attributes whose flag is false instead of overwriting them with 0.
		/// </summary>
		public bool PMDefenceIncPercentByFashionSpecified
		{
			get => PMDefenceIncPercentByFashionHasVal;
		}
	}
}
