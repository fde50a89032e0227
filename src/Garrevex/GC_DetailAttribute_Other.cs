/*
 * Holds one message's worth of character values for protobuf-net: scalar, string, boolean and
 * nested members on the tags from 1 to 128, plus two repeated lists at tags 25 and 28. Each
 * optional member has three parts: a private presence flag, a public backing field, and a
 * ProtoMember property whose setter stores the value and raises the flag. A get-only companion
 * with a Specified suffix returns that flag, and protobuf-net consults it to decide whether the
 * member is written at all. On reading, protobuf-net assigns each field that is present through
 * the same setter, so after deserialization the flags record which tags arrived. Values must
 * therefore be assigned through the properties, not the underscore fields, before serializing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// protobuf-net maps only members that carry ProtoMember. The private flags, the underscore
	/// fields and the Specified properties never appear on the wire themselves. The Message
	/// attribute's argument is separate from those tags, and nothing in this class reads it.
	/// </summary>
	[Message(96)]
	[ProtoContract]
	public class GC_DetailAttribute_Other
	{
		/// <summary>
		/// Starts false and becomes true on the first assignment through HpMax. Nothing in the
		/// class clears it again, so once set the member stays marked present for the life of the
		/// instance. A fresh instance is the only way back to absent.
		/// </summary>
		private bool HpMaxHasVal = false;

		/// <summary>
		/// Public, but writing it directly skips the flag. For example, _HpMax = 500 on a new
		/// instance leaves HpMaxSpecified false, so the 500 is left out of the serialized output.
		/// Reading it gives the same result as reading HpMax.
		/// </summary>
		public long _HpMax;

		/// <summary>
		/// Each flag below is paired with the field after it and with the property of matching name
		/// further down. A flag is raised only by that one property's setter.
		/// </summary>
		private bool PAttackHasVal = false;

		public int _PAttack;

		private bool MAttackHasVal = false;

		public int _MAttack;

		private bool PMDefenceHasVal = false;

		public int _PMDefence;

		private bool CriticalHasVal = false;

		public int _Critical;

		private bool HitHasVal = false;

		public int _Hit;

		private bool MissHasVal = false;

		public int _Miss;

		private bool AttackSpeedHasVal = false;

		/// <summary>
		/// Floats are encoded as fixed 32-bit values. Unlike the varint integers around it, this
		/// member always costs four value bytes, whatever its magnitude.
		/// </summary>
		public float _AttackSpeed;

		private bool MoveSpeedHasVal = false;

		public float _MoveSpeed;

		private bool ElemAttackHasVal = false;

		public int _ElemAttack;

		private bool ElemDefenceHasVal = false;

		public int _ElemDefence;

		private bool DamageIncPercentHasVal = false;

		public int _DamageIncPercent;

		private bool PMDamageDecPercentHasVal = false;

		public int _PMDamageDecPercent;

		private bool CritDamIncHasVal = false;

		public int _CritDamInc;

		private bool CritDamDecHasVal = false;

		public int _CritDamDec;

		private bool HuiXinHitRateHasVal = false;

		public int _HuiXinHitRate;

		private bool HXDamageIncPercentHasVal = false;

		public int _HXDamageIncPercent;

		private bool MenPaiHasVal = false;

		public int _MenPai;

		private bool UserNameHasVal = false;

		/// <summary>
		/// Defaults to null. For this and the other string and object members, the Specified check
		/// also requires a non-null value, so the flag alone is not enough to get it written.
		/// </summary>
		public string _UserName;

		private bool LevelHasVal = false;

		public int _Level;

		private bool ObjIdHasVal = false;

		public int _ObjId;

		private bool GuidHasVal = false;

		/// <summary>
		/// One of four 64-bit members, with _HpMax, _CombatPower and _PMAttack. Every other numeric
		/// member is an int or a float, so values beyond int range fit only in these four.
		/// </summary>
		public long _Guid;

		private bool TeamIdHasVal = false;

		public int _TeamId;

		private bool TeamMemberCountHasVal = false;

		public int _TeamMemberCount;

		private bool TeamMemberRequestHasVal = false;

		/// <summary>
		/// Boolean members default to false. Even so, an explicit false set through the property
		/// counts as present and is written as a single zero byte after its key.
		/// </summary>
		public bool _TeamMemberRequest;

		private bool CurrentTitleHasVal = false;

		public int _CurrentTitle;

		private bool GuildNameHasVal = false;

		public string _GuildName;

		private bool GuildPositionHasVal = false;

		public int _GuildPosition;

		private bool TattooLevelHasVal = false;

		public int _TattooLevel;

		private bool AvatarColorChangeHasVal = false;

		public bool _AvatarColorChange;

		private bool BigLevelHasVal = false;

		public int _BigLevel;

		private bool SmallLevelHasVal = false;

		public int _SmallLevel;

		private bool ClothModelIdHasVal = false;

		public int _ClothModelId;

		private bool WeaponModelIdHasVal = false;

		public int _WeaponModelId;

		private bool ChangeJobLevelHasVal = false;

		public int _ChangeJobLevel;

		private bool CombatPowerHasVal = false;

		public long _CombatPower;

		private bool AttackTypeHasVal = false;

		public int _AttackType;

		private bool PMAttackHasVal = false;

		public long _PMAttack;

		private bool WingIdHasVal = false;

		public int _WingId;

		private bool PenetrateHasVal = false;

		public int _Penetrate;

		private bool TenacityHasVal = false;

		public int _Tenacity;

		private bool DamageDecHasVal = false;

		public int _DamageDec;

		private bool DamageIncHasVal = false;

		public int _DamageInc;

		private bool ShanBiLvHasVal = false;

		public int _ShanBiLv;

		private bool GuildMemberRequestHasVal = false;

		public bool _GuildMemberRequest;

		private bool DamageIncPercent1HasVal = false;

		public int _DamageIncPercent1;

		private bool DamageIncPercent2HasVal = false;

		public int _DamageIncPercent2;

		private bool DamageIncPercent3HasVal = false;

		public int _DamageIncPercent3;

		private bool DamageIncPercent4HasVal = false;

		public int _DamageIncPercent4;

		private bool DamageIncPercent5HasVal = false;

		public int _DamageIncPercent5;

		private bool DamageIncPercent6HasVal = false;

		public int _DamageIncPercent6;

		private bool DamageIncPercent7HasVal = false;

		public int _DamageIncPercent7;

		private bool DamageIncPercent8HasVal = false;

		public int _DamageIncPercent8;

		private bool PMDamageDecPercent1HasVal = false;

		public int _PMDamageDecPercent1;

		private bool PMDamageDecPercent2HasVal = false;

		public int _PMDamageDecPercent2;

		private bool PMDamageDecPercent3HasVal = false;

		public int _PMDamageDecPercent3;

		private bool PMDamageDecPercent4HasVal = false;

		public int _PMDamageDecPercent4;

		private bool PMDamageDecPercent5HasVal = false;

		public int _PMDamageDecPercent5;

		private bool PMDamageDecPercent6HasVal = false;

		public int _PMDamageDecPercent6;

		private bool PMDamageDecPercent7HasVal = false;

		public int _PMDamageDecPercent7;

		private bool BlockPercentHasVal = false;

		public int _BlockPercent;

		private bool BlockIncPerentHasVal = false;

		public int _BlockIncPerent;

		private bool BlockDecPercentHasVal = false;

		public int _BlockDecPercent;

		private bool PenetrationPercentHasVal = false;

		public int _PenetrationPercent;

		private bool ActivityAvatarIdHasVal = false;

		public int _ActivityAvatarId;

		private bool NormalBattleHealingHasVal = false;

		public int _NormalBattleHealing;

		private bool SkillDamageDelPercentHasVal = false;

		public int _SkillDamageDelPercent;

		private bool PartnerNameHasVal = false;

		public string _PartnerName;

		private bool DeCriticalHasVal = false;

		public int _DeCritical;

		private bool SkillDamageIncPercentHasVal = false;

		public int _SkillDamageIncPercent;

		private bool AttackRecoverHpHasVal = false;

		public int _AttackRecoverHp;

		private bool XuanMingAttackHasVal = false;

		public int _XuanMingAttack;

		private bool XuanMingDefenceHasVal = false;

		public int _XuanMingDefence;

		private bool ChunYangAttackHasVal = false;

		public int _ChunYangAttack;

		private bool ChunYangDefenceHasVal = false;

		public int _ChunYangDefence;

		private bool WuJiAttackHasVal = false;

		public int _WuJiAttack;

		private bool WuJiDefenceHasVal = false;

		public int _WuJiDefence;

		private bool HeadPeiShiIdHasVal = false;

		public int _HeadPeiShiId;

		private bool XingHunSelectIdHasVal = false;

		public int _XingHunSelectId;

		private bool BasePMDefenceHasVal = false;

		public int _BasePMDefence;

		private bool KneadFaceFinalDataHasVal = false;

		/// <summary>
		/// Reference to a nested message, null by default. Like the strings, it is written only
		/// when it is both non-null and flagged.
		/// </summary>
		public WELTATROKneadFaceFinalData _KneadFaceFinalData;

		private bool HairIdHasVal = false;

		public int _HairId;

		private bool SexHasVal = false;

		public int _Sex;

		private bool ShenTongPVPHasVal = false;

		public int _ShenTongPVP;

		private bool ShenTongPVE1HasVal = false;

		public int _ShenTongPVE1;

		private bool ShenTongPVE2HasVal = false;

		public int _ShenTongPVE2;

		private bool IsRightHasVal = false;

		public bool _IsRight;

		private bool RealmSuppressPercentHasVal = false;

		public int _RealmSuppressPercent;

		private bool RealmResistPercentHasVal = false;

		public int _RealmResistPercent;

		private bool PVPDamageIncPercentHasVal = false;

		public int _PVPDamageIncPercent;

		private bool PVPDamageDecPercentHasVal = false;

		public int _PVPDamageDecPercent;

		private bool XingHuoAttackHasVal = false;

		public int _XingHuoAttack;

		private bool XingHuoDefenseHasVal = false;

		public int _XingHuoDefense;

		private bool XingHuiAttackHasVal = false;

		public int _XingHuiAttack;

		private bool XingHuiDefenseHasVal = false;

		public int _XingHuiDefense;

		private bool XingHunAttackHasVal = false;

		public int _XingHunAttack;

		private bool XingHunDefenseHasVal = false;

		public int _XingHunDefense;

		private bool XingHuoIncPercentHasVal = false;

		public int _XingHuoIncPercent;

		private bool XingHuiIncPercentHasVal = false;

		public int _XingHuiIncPercent;

		private bool XingHunIncPercentHasVal = false;

		public int _XingHunIncPercent;

		private bool ShenWangZhanJiaAttackHasVal = false;

		public int _ShenWangZhanJiaAttack;

		private bool ShenWangZhanJiaDefenseHasVal = false;

		public int _ShenWangZhanJiaDefense;

		private bool ShenWangZhanJiaDamIncHasVal = false;

		public int _ShenWangZhanJiaDamInc;

		private bool GoldAttackIceHasVal = false;

		public int _GoldAttackIce;

		private bool GoldDefenceIceHasVal = false;

		public int _GoldDefenceIce;

		private bool GoldAttackFireHasVal = false;

		public int _GoldAttackFire;

		private bool GoldDefenceFireHasVal = false;

		public int _GoldDefenceFire;

		private bool GoldAttackThunderHasVal = false;

		public int _GoldAttackThunder;

		private bool GoldDefenceThunderHasVal = false;

		public int _GoldDefenceThunder;

		private bool GoldAttackElectricHasVal = false;

		public int _GoldAttackElectric;

		private bool GoldDefenceElectricHasVal = false;

		public int _GoldDefenceElectric;

		private bool GoldAttackForstHasVal = false;

		public int _GoldAttackForst;

		private bool GoldDefenceForstHasVal = false;

		public int _GoldDefenceForst;

		private bool GoldAttackSnowHasVal = false;

		public int _GoldAttackSnow;

		private bool GoldDefenceSnowHasVal = false;

		public int _GoldDefenceSnow;

		private bool ShenYuHitPercentHasVal = false;

		public int _ShenYuHitPercent;

		private bool ShenYuMissPercentHasVal = false;

		public int _ShenYuMissPercent;

		private bool ShenYuPercentHasVal = false;

		public int _ShenYuPercent;

		private bool ShenYuIncPercentHasVal = false;

		public int _ShenYuIncPercent;

		private bool ShenJiPercentHasVal = false;

		public int _ShenJiPercent;

		private bool ShenJiDelPercentHasVal = false;

		public int _ShenJiDelPercent;

		private bool ShenJiDamIncPercentHasVal = false;

		public int _ShenJiDamIncPercent;

		private bool ShenJiDamDelPercentHasVal = false;

		public int _ShenJiDamDelPercent;

		private bool HuiXinHitDecRateHasVal = false;

		public int _HuiXinHitDecRate;

		private bool HuiXinDamageDecPercentHasVal = false;

		public int _HuiXinDamageDecPercent;

		private bool HuaShenLevelHasVal = false;

		/// <summary>
		/// Last flag and field pair. A new optional member needs all four parts: flag, field,
		/// tagged property, and a Specified property named exactly after it. Without the Specified
		/// property, protobuf-net does not consult the flag for that member.
		/// </summary>
		public int _HuaShenLevel;

		/// <summary>
		/// Tag 1 on the varint wire type gives the key byte (1 &lt;&lt; 3) | 0 = 8, and every tag
		/// from 1 to 15 fits in a single key byte. When the tag is absent from the input,
		/// protobuf-net never calls the setter, so the reader sees HpMax as 0 and HpMaxSpecified as
		/// false.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public long HpMax
		{
			// Returns the stored value whether or not it was ever set, so an unset member and an
			// explicit zero read the same. Only HpMaxSpecified can tell them apart.
			get
			{
				return this._HpMax;
			}
			// Storing the value and raising the flag together ties output to assignment rather
			// than to the value. HpMax = 0 is still written, as key 8 then value byte 0, two bytes
			// in all.
			set
			{
				this._HpMax = value;
				this.HpMaxHasVal = true;
			}
		}

		/// <summary>
		/// protobuf-net treats a public bool property named after a member plus the Specified
		/// suffix as that member's write condition. The value returned here is HpMaxHasVal alone,
		/// so neither zero nor any other value of HpMax affects whether it is emitted.
		/// </summary>
		public bool HpMaxSpecified
		{
			get
			{
				bool result = this.HpMax != 0L;
				return this.HpMaxHasVal;
			}
		}

		/// <summary>
		/// Tag 2 gives key 16. Int members use the default two's-complement varint, so small
		/// positive values are compact. A negative value such as -1 is sign-extended to 64 bits and
		/// takes ten value bytes.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public int PAttack
		{
			get
			{
				return this._PAttack;
			}
			// Stores any int without clamping. PAttack = -5 is kept as -5 and, per the encoding
			// above, is sent as key 16 plus ten value bytes.
			set
			{
				this._PAttack = value;
				this.PAttackHasVal = true;
			}
		}

		/// <summary>
		/// Same flag-only rule as HpMaxSpecified: a PAttack of 0 set through the property is sent,
		/// and one left unset is not.
		/// </summary>
		public bool PAttackSpecified
		{
			get
			{
				bool result = this.PAttack != 0;
				return this.PAttackHasVal;
			}
		}

		/// <summary>
		/// Key 24. Tags 2 to 7 produce keys 16, 24, 32, 40, 48 and 56, one byte each, because on
		/// the varint wire type the key is the tag times eight.
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public int MAttack
		{
			get
			{
				return this._MAttack;
			}
			set
			{
				this._MAttack = value;
				this.MAttackHasVal = true;
			}
		}

		public bool MAttackSpecified
		{
			get
			{
				bool result = this.MAttack != 0;
				return this.MAttackHasVal;
			}
		}

		[ProtoMember(4, IsRequired = false)]
		public int PMDefence
		{
			get
			{
				return this._PMDefence;
			}
			set
			{
				this._PMDefence = value;
				this.PMDefenceHasVal = true;
			}
		}

		public bool PMDefenceSpecified
		{
			get
			{
				bool result = this.PMDefence != 0;
				return this.PMDefenceHasVal;
			}
		}

		[ProtoMember(5, IsRequired = false)]
		public int Critical
		{
			get
			{
				return this._Critical;
			}
			set
			{
				this._Critical = value;
				this.CriticalHasVal = true;
			}
		}

		public bool CriticalSpecified
		{
			get
			{
				bool result = this.Critical != 0;
				return this.CriticalHasVal;
			}
		}

		/// <summary>
		/// Hit and Miss at tags 6 and 7 give keys 48 and 56. ShenYuHitPercent and ShenYuMissPercent
		/// at tags 118 and 119 are separate members with their own flags.
		/// </summary>
		[ProtoMember(6, IsRequired = false)]
		public int Hit
		{
			get
			{
				return this._Hit;
			}
			set
			{
				this._Hit = value;
				this.HitHasVal = true;
			}
		}

		public bool HitSpecified
		{
			get
			{
				bool result = this.Hit != 0;
				return this.HitHasVal;
			}
		}

		[ProtoMember(7, IsRequired = false)]
		public int Miss
		{
			get
			{
				return this._Miss;
			}
			set
			{
				this._Miss = value;
				this.MissHasVal = true;
			}
		}

		public bool MissSpecified
		{
			get
			{
				bool result = this.Miss != 0;
				return this.MissHasVal;
			}
		}

		/// <summary>
		/// Tag 8 on the fixed 32-bit wire type gives key (8 &lt;&lt; 3) | 5 = 69. So AttackSpeed =
		/// 1.5f costs five bytes: one key byte and four value bytes.
		/// </summary>
		[ProtoMember(8, IsRequired = false)]
		public float AttackSpeed
		{
			get
			{
				return this._AttackSpeed;
			}
			set
			{
				this._AttackSpeed = value;
				this.AttackSpeedHasVal = true;
			}
		}

		/// <summary>
		/// Presence still comes only from the flag, so an explicit 0f, a negative value or NaN set
		/// through the property is written exactly as given.
		/// </summary>
		public bool AttackSpeedSpecified
		{
			get
			{
				float result = this.AttackSpeed;
				return this.AttackSpeedHasVal;
			}
		}

		/// <summary>
		/// Tag 9 with wire type 5 gives key 77. Like AttackSpeed, each write of this member is five
		/// bytes.
		/// </summary>
		[ProtoMember(9, IsRequired = false)]
		public float MoveSpeed
		{
			get
			{
				return this._MoveSpeed;
			}
			set
			{
				this._MoveSpeed = value;
				this.MoveSpeedHasVal = true;
			}
		}

		/// <summary>
		/// An explicit 0f stored through MoveSpeed is still reported as present here and costs its
		/// full five bytes on the wire.
		/// </summary>
		public bool MoveSpeedSpecified
		{
			get
			{
				float result = this.MoveSpeed;
				return this.MoveSpeedHasVal;
			}
		}

		/// <summary>
		/// ElemAttack and ElemDefence at tags 10 and 11 use keys 80 and 88. Both follow the same
		/// int rules as PAttack, including ten value bytes for negatives.
		/// </summary>
		[ProtoMember(10, IsRequired = false)]
		public int ElemAttack
		{
			get
			{
				return this._ElemAttack;
			}
			set
			{
				this._ElemAttack = value;
				this.ElemAttackHasVal = true;
			}
		}

		public bool ElemAttackSpecified
		{
			get
			{
				bool result = this.ElemAttack != 0;
				return this.ElemAttackHasVal;
			}
		}

		[ProtoMember(11, IsRequired = false)]
		public int ElemDefence
		{
			get
			{
				return this._ElemDefence;
			}
			set
			{
				this._ElemDefence = value;
				this.ElemDefenceHasVal = true;
			}
		}

		public bool ElemDefenceSpecified
		{
			get
			{
				bool result = this.ElemDefence != 0;
				return this.ElemDefenceHasVal;
			}
		}

		/// <summary>
		/// Tag 12 gives key 96. This member is separate from the numbered DamageIncPercent1 to
		/// DamageIncPercent8 series at tags 48 to 55; the names share a stem, but each member has
		/// its own flag and tag.
		/// </summary>
		[ProtoMember(12, IsRequired = false)]
		public int DamageIncPercent
		{
			get
			{
				return this._DamageIncPercent;
			}
			set
			{
				this._DamageIncPercent = value;
				this.DamageIncPercentHasVal = true;
			}
		}

		public bool DamageIncPercentSpecified
		{
			get
			{
				bool result = this.DamageIncPercent != 0;
				return this.DamageIncPercentHasVal;
			}
		}

		/// <summary>
		/// Tag 13, key 104. It is likewise distinct from PMDamageDecPercent1 to PMDamageDecPercent7
		/// at tags 56 to 62, so setting it marks none of them present.
		/// </summary>
		[ProtoMember(13, IsRequired = false)]
		public int PMDamageDecPercent
		{
			get
			{
				return this._PMDamageDecPercent;
			}
			set
			{
				this._PMDamageDecPercent = value;
				this.PMDamageDecPercentHasVal = true;
			}
		}

		public bool PMDamageDecPercentSpecified
		{
			get
			{
				bool result = this.PMDamageDecPercent != 0;
				return this.PMDamageDecPercentHasVal;
			}
		}

		/// <summary>
		/// Tag 14, key 112. The member with the Dec suffix sits at tag 15 with a separate flag, so
		/// a sender may supply either one or both.
		/// </summary>
		[ProtoMember(14, IsRequired = false)]
		public int CritDamInc
		{
			get
			{
				return this._CritDamInc;
			}
			set
			{
				this._CritDamInc = value;
				this.CritDamIncHasVal = true;
			}
		}

		public bool CritDamIncSpecified
		{
			get
			{
				bool result = this.CritDamInc != 0;
				return this.CritDamIncHasVal;
			}
		}

		/// <summary>
		/// Tag 15, key 120, is the last tag whose key fits in one byte. Every member from
		/// HuiXinHitRate at tag 16 onward spends two bytes on its key.
		/// </summary>
		[ProtoMember(15, IsRequired = false)]
		public int CritDamDec
		{
			get
			{
				return this._CritDamDec;
			}
			set
			{
				this._CritDamDec = value;
				this.CritDamDecHasVal = true;
			}
		}

		public bool CritDamDecSpecified
		{
			get
			{
				bool result = this.CritDamDec != 0;
				return this.CritDamDecHasVal;
			}
		}

		/// <summary>
		/// Tag 16 gives key 128. As a varint this is the two bytes 0x80 0x01, because values of 128
		/// and up need a continuation byte.
		/// </summary>
		[ProtoMember(16, IsRequired = false)]
		public int HuiXinHitRate
		{
			get
			{
				return this._HuiXinHitRate;
			}
			set
			{
				this._HuiXinHitRate = value;
				this.HuiXinHitRateHasVal = true;
			}
		}

		public bool HuiXinHitRateSpecified
		{
			get
			{
				bool result = this.HuiXinHitRate != 0;
				return this.HuiXinHitRateHasVal;
			}
		}

		/// <summary>
		/// Tag 17 gives key 136, written 0x88 0x01. It is flagged independently of HuiXinHitRate
		/// just above, so neither implies the other is present.
		/// </summary>
		[ProtoMember(17, IsRequired = false)]
		public int HXDamageIncPercent
		{
			get
			{
				return this._HXDamageIncPercent;
			}
			set
			{
				this._HXDamageIncPercent = value;
				this.HXDamageIncPercentHasVal = true;
			}
		}

		public bool HXDamageIncPercentSpecified
		{
			get
			{
				bool result = this.HXDamageIncPercent != 0;
				return this.HXDamageIncPercentHasVal;
			}
		}

		/// <summary>
		/// Tag 18 gives key 144, written 0x90 0x01. A zero default here cannot be told apart from
		/// an explicit 0 except through MenPaiSpecified.
		/// </summary>
		[ProtoMember(18, IsRequired = false)]
		public int MenPai
		{
			get
			{
				return this._MenPai;
			}
			set
			{
				this._MenPai = value;
				this.MenPaiHasVal = true;
			}
		}

		public bool MenPaiSpecified
		{
			get
			{
				bool result = this.MenPai != 0;
				return this.MenPaiHasVal;
			}
		}

		/// <summary>
		/// Tag 19 on the length-delimited wire type gives key (19 &lt;&lt; 3) | 2 = 154, written
		/// 0x9A 0x01. It is followed by the UTF-8 byte count as a varint and then the bytes, so
		/// "abc" costs 2 + 1 + 3 = 6 bytes.
		/// </summary>
		[ProtoMember(19, IsRequired = false)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			// Assigning null still raises the flag, but UserNameSpecified stays false in that
			// case. Null is therefore never written, and the receiving instance keeps UserName
			// null.
			set
			{
				this._UserName = value;
				this.UserNameHasVal = true;
			}
		}

		/// <summary>
		/// Unlike the numeric members, this needs two conditions. Never set gives false, set to
		/// null gives false, and set to "abc" gives true. Assigning null to a name that was set
		/// earlier therefore drops the member from output rather than sending anything for it.
		/// </summary>
		public bool UserNameSpecified
		{
			get
			{
				return this.UserName != null && this.UserNameHasVal;
			}
		}

		/// <summary>
		/// Tag 20 gives key 160, written 0xA0 0x01. Level = 300 encodes its value as the varint
		/// 0xAC 0x02, so the member takes four bytes in total.
		/// </summary>
		[ProtoMember(20, IsRequired = false)]
		public int Level
		{
			get
			{
				return this._Level;
			}
			set
			{
				this._Level = value;
				this.LevelHasVal = true;
			}
		}

		public bool LevelSpecified
		{
			get
			{
				bool result = this.Level != 0;
				return this.LevelHasVal;
			}
		}

		[ProtoMember(21, IsRequired = false)]
		public int ObjId
		{
			get
			{
				return this._ObjId;
			}
			set
			{
				this._ObjId = value;
				this.ObjIdHasVal = true;
			}
		}

		public bool ObjIdSpecified
		{
			get
			{
				bool result = this.ObjId != 0;
				return this.ObjIdHasVal;
			}
		}

		/// <summary>
		/// Tag 22 gives key 176, written 0xB0 0x01. As a 64-bit varint it accepts the full long
		/// range, and negative values again take ten bytes.
		/// </summary>
		[ProtoMember(22, IsRequired = false)]
		public long Guid
		{
			get
			{
				return this._Guid;
			}
			// No range check: any long, including 0 and negative values, is stored and flagged as
			// present.
			set
			{
				this._Guid = value;
				this.GuidHasVal = true;
			}
		}

		public bool GuidSpecified
		{
			get
			{
				bool result = this.Guid != 0L;
				return this.GuidHasVal;
			}
		}

		/// <summary>
		/// TeamId and TeamMemberCount at tags 23 and 24 are flagged separately. A count may be sent
		/// with no id, or the reverse, and this class does not relate the two values.
		/// </summary>
		[ProtoMember(23, IsRequired = false)]
		public int TeamId
		{
			get
			{
				return this._TeamId;
			}
			set
			{
				this._TeamId = value;
				this.TeamIdHasVal = true;
			}
		}

		public bool TeamIdSpecified
		{
			get
			{
				bool result = this.TeamId != 0;
				return this.TeamIdHasVal;
			}
		}

		[ProtoMember(24, IsRequired = false)]
		public int TeamMemberCount
		{
			get
			{
				return this._TeamMemberCount;
			}
			set
			{
				this._TeamMemberCount = value;
				this.TeamMemberCountHasVal = true;
			}
		}

		public bool TeamMemberCountSpecified
		{
			get
			{
				bool result = this.TeamMemberCount != 0;
				return this.TeamMemberCountHasVal;
			}
		}

		/// <summary>
		/// Repeated member at tag 25, with no flag or Specified companion. An empty list writes
		/// nothing, so a reader cannot tell empty from absent. Each element is written on its own
		/// under key (25 &lt;&lt; 3) | 2 = 202, bytes 0xCA 0x01, followed by its length. The
		/// initializer means a new instance never holds null here, and protobuf-net adds decoded
		/// elements to whatever list is already present.
		/// </summary>
		[ProtoMember(25)]
		public List<ChatShowEquip> OtherEquipList = new List<ChatShowEquip>();

		/// <summary>
		/// Tag 26 on the varint wire type gives key 208, written 0xD0 0x01. True and false each
		/// encode as one value byte, 1 or 0.
		/// </summary>
		[ProtoMember(26, IsRequired = false)]
		public bool TeamMemberRequest
		{
			get
			{
				return this._TeamMemberRequest;
			}
			set
			{
				this._TeamMemberRequest = value;
				this.TeamMemberRequestHasVal = true;
			}
		}

		/// <summary>
		/// Depends only on the flag, so TeamMemberRequest = false still produces the three bytes
		/// 0xD0 0x01 0x00.
		/// </summary>
		public bool TeamMemberRequestSpecified
		{
			get
			{
				bool teamMemberRequest = this.TeamMemberRequest;
				return this.TeamMemberRequestHasVal;
			}
		}

		[ProtoMember(27, IsRequired = false)]
		public int CurrentTitle
		{
			get
			{
				return this._CurrentTitle;
			}
			set
			{
				this._CurrentTitle = value;
				this.CurrentTitleHasVal = true;
			}
		}

		public bool CurrentTitleSpecified
		{
			get
			{
				bool result = this.CurrentTitle != 0;
				return this.CurrentTitleHasVal;
			}
		}

		/// <summary>
		/// Second repeated member, tag 28, key 226 (0xE2 0x01) for each element. The field has the
		/// same name as its element type, and C# resolves the bare name by context, so inside this
		/// class it can denote either the list or the type. It follows the same empty-versus-absent
		/// and append rules as OtherEquipList.
		/// </summary>
		[ProtoMember(28)]
		public List<AvatarColorInfo> AvatarColorInfo = new List<AvatarColorInfo>();

		/// <summary>
		/// Tag 29, length-delimited, key 234 (0xEA 0x01). The same null and flag rules apply as for
		/// UserName.
		/// </summary>
		[ProtoMember(29, IsRequired = false)]
		public string GuildName
		{
			get
			{
				return this._GuildName;
			}
			set
			{
				this._GuildName = value;
				this.GuildNameHasVal = true;
			}
		}

		/// <summary>
		/// Returns true only for a non-null name assigned through GuildName. Writing _GuildName
		/// directly leaves this false even when the value is non-null.
		/// </summary>
		public bool GuildNameSpecified
		{
			get
			{
				return this.GuildName != null && this.GuildNameHasVal;
			}
		}

		/// <summary>
		/// Tag 30, key 240 (0xF0 0x01). This int is flagged independently of GuildName, so a
		/// position can arrive while GuildNameSpecified is false.
		/// </summary>
		[ProtoMember(30, IsRequired = false)]
		public int GuildPosition
		{
			get
			{
				return this._GuildPosition;
			}
			set
			{
				this._GuildPosition = value;
				this.GuildPositionHasVal = true;
			}
		}

		public bool GuildPositionSpecified
		{
			get
			{
				bool result = this.GuildPosition != 0;
				return this.GuildPositionHasVal;
			}
		}

		[ProtoMember(31, IsRequired = false)]
		public int TattooLevel
		{
			get
			{
				return this._TattooLevel;
			}
			set
			{
				this._TattooLevel = value;
				this.TattooLevelHasVal = true;
			}
		}

		public bool TattooLevelSpecified
		{
			get
			{
				bool result = this.TattooLevel != 0;
				return this.TattooLevelHasVal;
			}
		}

		/// <summary>
		/// Tag 32 gives key 256, written 0x80 0x02. As a bool like TeamMemberRequest, an explicit
		/// false is still sent.
		/// </summary>
		[ProtoMember(32, IsRequired = false)]
		public bool AvatarColorChange
		{
			get
			{
				return this._AvatarColorChange;
			}
			set
			{
				this._AvatarColorChange = value;
				this.AvatarColorChangeHasVal = true;
			}
		}

		public bool AvatarColorChangeSpecified
		{
			get
			{
				bool avatarColorChange = this.AvatarColorChange;
				return this.AvatarColorChangeHasVal;
			}
		}

		/// <summary>
		/// BigLevel and SmallLevel are separate members at tags 33 and 34 with independent flags;
		/// setting one does not mark the other present.
		/// </summary>
		[ProtoMember(33, IsRequired = false)]
		public int BigLevel
		{
			get
			{
				return this._BigLevel;
			}
			set
			{
				this._BigLevel = value;
				this.BigLevelHasVal = true;
			}
		}

		public bool BigLevelSpecified
		{
			get
			{
				bool result = this.BigLevel != 0;
				return this.BigLevelHasVal;
			}
		}

		[ProtoMember(34, IsRequired = false)]
		public int SmallLevel
		{
			get
			{
				return this._SmallLevel;
			}
			set
			{
				this._SmallLevel = value;
				this.SmallLevelHasVal = true;
			}
		}

		public bool SmallLevelSpecified
		{
			get
			{
				bool result = this.SmallLevel != 0;
				return this.SmallLevelHasVal;
			}
		}

		/// <summary>
		/// ClothModelId and WeaponModelId at tags 35 and 36 are plain ints. A value of 0 set
		/// through the property is sent and comes back flagged, unlike one that was never assigned.
		/// </summary>
		[ProtoMember(35, IsRequired = false)]
		public int ClothModelId
		{
			get
			{
				return this._ClothModelId;
			}
			set
			{
				this._ClothModelId = value;
				this.ClothModelIdHasVal = true;
			}
		}

		public bool ClothModelIdSpecified
		{
			get
			{
				bool result = this.ClothModelId != 0;
				return this.ClothModelIdHasVal;
			}
		}

		[ProtoMember(36, IsRequired = false)]
		public int WeaponModelId
		{
			get
			{
				return this._WeaponModelId;
			}
			set
			{
				this._WeaponModelId = value;
				this.WeaponModelIdHasVal = true;
			}
		}

		public bool WeaponModelIdSpecified
		{
			get
			{
				bool result = this.WeaponModelId != 0;
				return this.WeaponModelIdHasVal;
			}
		}

		[ProtoMember(37, IsRequired = false)]
		public int ChangeJobLevel
		{
			get
			{
				return this._ChangeJobLevel;
			}
			set
			{
				this._ChangeJobLevel = value;
				this.ChangeJobLevelHasVal = true;
			}
		}

		public bool ChangeJobLevelSpecified
		{
			get
			{
				bool result = this.ChangeJobLevel != 0;
				return this.ChangeJobLevelHasVal;
			}
		}

		/// <summary>
		/// Tag 38 gives key 304, written 0xB0 0x02. The value is a long and carries the full 64-bit
		/// range, so a CombatPower of 5000000000, beyond int range, fits here.
		/// </summary>
		[ProtoMember(38, IsRequired = false)]
		public long CombatPower
		{
			get
			{
				return this._CombatPower;
			}
			set
			{
				this._CombatPower = value;
				this.CombatPowerHasVal = true;
			}
		}

		public bool CombatPowerSpecified
		{
			get
			{
				bool result = this.CombatPower != 0L;
				return this.CombatPowerHasVal;
			}
		}

		[ProtoMember(39, IsRequired = false)]
		public int AttackType
		{
			get
			{
				return this._AttackType;
			}
			set
			{
				this._AttackType = value;
				this.AttackTypeHasVal = true;
			}
		}

		public bool AttackTypeSpecified
		{
			get
			{
				bool result = this.AttackType != 0;
				return this.AttackTypeHasVal;
			}
		}

		/// <summary>
		/// Unlike PAttack at tag 2, which is an int, this member is a long, at tag 40 with key 320
		/// (0xC0 0x02).
		/// </summary>
		[ProtoMember(40, IsRequired = false)]
		public long PMAttack
		{
			get
			{
				return this._PMAttack;
			}
			set
			{
				this._PMAttack = value;
				this.PMAttackHasVal = true;
			}
		}

		public bool PMAttackSpecified
		{
			get
			{
				bool result = this.PMAttack != 0L;
				return this.PMAttackHasVal;
			}
		}

		[ProtoMember(41, IsRequired = false)]
		public int WingId
		{
			get
			{
				return this._WingId;
			}
			set
			{
				this._WingId = value;
				this.WingIdHasVal = true;
			}
		}

		public bool WingIdSpecified
		{
			get
			{
				bool result = this.WingId != 0;
				return this.WingIdHasVal;
			}
		}

		/// <summary>
		/// Penetrate at tag 42 and PenetrationPercent at tag 66 are separate ints with separate
		/// flags.
		/// </summary>
		[ProtoMember(42, IsRequired = false)]
		public int Penetrate
		{
			get
			{
				return this._Penetrate;
			}
			set
			{
				this._Penetrate = value;
				this.PenetrateHasVal = true;
			}
		}

		public bool PenetrateSpecified
		{
			get
			{
				bool result = this.Penetrate != 0;
				return this.PenetrateHasVal;
			}
		}

		[ProtoMember(43, IsRequired = false)]
		public int Tenacity
		{
			get
			{
				return this._Tenacity;
			}
			set
			{
				this._Tenacity = value;
				this.TenacityHasVal = true;
			}
		}

		public bool TenacitySpecified
		{
			get
			{
				bool result = this.Tenacity != 0;
				return this.TenacityHasVal;
			}
		}

		/// <summary>
		/// DamageDec and DamageInc at tags 44 and 45 are distinct from the Percent members at tags
		/// 12 and 13 and from both numbered series.
		/// </summary>
		[ProtoMember(44, IsRequired = false)]
		public int DamageDec
		{
			get
			{
				return this._DamageDec;
			}
			set
			{
				this._DamageDec = value;
				this.DamageDecHasVal = true;
			}
		}

		public bool DamageDecSpecified
		{
			get
			{
				bool result = this.DamageDec != 0;
				return this.DamageDecHasVal;
			}
		}

		[ProtoMember(45, IsRequired = false)]
		public int DamageInc
		{
			get
			{
				return this._DamageInc;
			}
			set
			{
				this._DamageInc = value;
				this.DamageIncHasVal = true;
			}
		}

		public bool DamageIncSpecified
		{
			get
			{
				bool result = this.DamageInc != 0;
				return this.DamageIncHasVal;
			}
		}

		[ProtoMember(46, IsRequired = false)]
		public int ShanBiLv
		{
			get
			{
				return this._ShanBiLv;
			}
			set
			{
				this._ShanBiLv = value;
				this.ShanBiLvHasVal = true;
			}
		}

		public bool ShanBiLvSpecified
		{
			get
			{
				bool result = this.ShanBiLv != 0;
				return this.ShanBiLvHasVal;
			}
		}

		/// <summary>
		/// Tag 47 gives key 376 (0xF8 0x02). As a bool it follows the same explicit-false rule as
		/// TeamMemberRequest.
		/// </summary>
		[ProtoMember(47, IsRequired = false)]
		public bool GuildMemberRequest
		{
			get
			{
				return this._GuildMemberRequest;
			}
			set
			{
				this._GuildMemberRequest = value;
				this.GuildMemberRequestHasVal = true;
			}
		}

		public bool GuildMemberRequestSpecified
		{
			get
			{
				bool guildMemberRequest = this.GuildMemberRequest;
				return this.GuildMemberRequestHasVal;
			}
		}

		/// <summary>
		/// First of eight numbered members, whose tag is 47 plus the suffix, so DamageIncPercent5
		/// is tag 52. Each has its own flag, so sending suffix 3 alone leaves the other seven
		/// absent.
		/// </summary>
		[ProtoMember(48, IsRequired = false)]
		public int DamageIncPercent1
		{
			get
			{
				return this._DamageIncPercent1;
			}
			set
			{
				this._DamageIncPercent1 = value;
				this.DamageIncPercent1HasVal = true;
			}
		}

		public bool DamageIncPercent1Specified
		{
			get
			{
				bool result = this.DamageIncPercent1 != 0;
				return this.DamageIncPercent1HasVal;
			}
		}

		[ProtoMember(49, IsRequired = false)]
		public int DamageIncPercent2
		{
			get
			{
				return this._DamageIncPercent2;
			}
			set
			{
				this._DamageIncPercent2 = value;
				this.DamageIncPercent2HasVal = true;
			}
		}

		public bool DamageIncPercent2Specified
		{
			get
			{
				bool result = this.DamageIncPercent2 != 0;
				return this.DamageIncPercent2HasVal;
			}
		}

		[ProtoMember(50, IsRequired = false)]
		public int DamageIncPercent3
		{
			get
			{
				return this._DamageIncPercent3;
			}
			set
			{
				this._DamageIncPercent3 = value;
				this.DamageIncPercent3HasVal = true;
			}
		}

		public bool DamageIncPercent3Specified
		{
			get
			{
				bool result = this.DamageIncPercent3 != 0;
				return this.DamageIncPercent3HasVal;
			}
		}

		[ProtoMember(51, IsRequired = false)]
		public int DamageIncPercent4
		{
			get
			{
				return this._DamageIncPercent4;
			}
			set
			{
				this._DamageIncPercent4 = value;
				this.DamageIncPercent4HasVal = true;
			}
		}

		public bool DamageIncPercent4Specified
		{
			get
			{
				bool result = this.DamageIncPercent4 != 0;
				return this.DamageIncPercent4HasVal;
			}
		}

		[ProtoMember(52, IsRequired = false)]
		public int DamageIncPercent5
		{
			get
			{
				return this._DamageIncPercent5;
			}
			set
			{
				this._DamageIncPercent5 = value;
				this.DamageIncPercent5HasVal = true;
			}
		}

		public bool DamageIncPercent5Specified
		{
			get
			{
				bool result = this.DamageIncPercent5 != 0;
				return this.DamageIncPercent5HasVal;
			}
		}

		[ProtoMember(53, IsRequired = false)]
		public int DamageIncPercent6
		{
			get
			{
				return this._DamageIncPercent6;
			}
			set
			{
				this._DamageIncPercent6 = value;
				this.DamageIncPercent6HasVal = true;
			}
		}

		public bool DamageIncPercent6Specified
		{
			get
			{
				bool result = this.DamageIncPercent6 != 0;
				return this.DamageIncPercent6HasVal;
			}
		}

		[ProtoMember(54, IsRequired = false)]
		public int DamageIncPercent7
		{
			get
			{
				return this._DamageIncPercent7;
			}
			set
			{
				this._DamageIncPercent7 = value;
				this.DamageIncPercent7HasVal = true;
			}
		}

		public bool DamageIncPercent7Specified
		{
			get
			{
				bool result = this.DamageIncPercent7 != 0;
				return this.DamageIncPercent7HasVal;
			}
		}

		[ProtoMember(55, IsRequired = false)]
		public int DamageIncPercent8
		{
			get
			{
				return this._DamageIncPercent8;
			}
			set
			{
				this._DamageIncPercent8 = value;
				this.DamageIncPercent8HasVal = true;
			}
		}

		public bool DamageIncPercent8Specified
		{
			get
			{
				bool result = this.DamageIncPercent8 != 0;
				return this.DamageIncPercent8HasVal;
			}
		}

		/// <summary>
		/// Seven numbered members follow at tags 56 to 62, each tag being 55 plus the suffix. This
		/// series stops at suffix 7, while the DamageIncPercent series reaches 8.
		/// </summary>
		[ProtoMember(56, IsRequired = false)]
		public int PMDamageDecPercent1
		{
			get
			{
				return this._PMDamageDecPercent1;
			}
			set
			{
				this._PMDamageDecPercent1 = value;
				this.PMDamageDecPercent1HasVal = true;
			}
		}

		public bool PMDamageDecPercent1Specified
		{
			get
			{
				bool result = this.PMDamageDecPercent1 != 0;
				return this.PMDamageDecPercent1HasVal;
			}
		}

		[ProtoMember(57, IsRequired = false)]
		public int PMDamageDecPercent2
		{
			get
			{
				return this._PMDamageDecPercent2;
			}
			set
			{
				this._PMDamageDecPercent2 = value;
				this.PMDamageDecPercent2HasVal = true;
			}
		}

		public bool PMDamageDecPercent2Specified
		{
			get
			{
				bool result = this.PMDamageDecPercent2 != 0;
				return this.PMDamageDecPercent2HasVal;
			}
		}

		[ProtoMember(58, IsRequired = false)]
		public int PMDamageDecPercent3
		{
			get
			{
				return this._PMDamageDecPercent3;
			}
			set
			{
				this._PMDamageDecPercent3 = value;
				this.PMDamageDecPercent3HasVal = true;
			}
		}

		public bool PMDamageDecPercent3Specified
		{
			get
			{
				bool result = this.PMDamageDecPercent3 != 0;
				return this.PMDamageDecPercent3HasVal;
			}
		}

		[ProtoMember(59, IsRequired = false)]
		public int PMDamageDecPercent4
		{
			get
			{
				return this._PMDamageDecPercent4;
			}
			set
			{
				this._PMDamageDecPercent4 = value;
				this.PMDamageDecPercent4HasVal = true;
			}
		}

		public bool PMDamageDecPercent4Specified
		{
			get
			{
				bool result = this.PMDamageDecPercent4 != 0;
				return this.PMDamageDecPercent4HasVal;
			}
		}

		[ProtoMember(60, IsRequired = false)]
		public int PMDamageDecPercent5
		{
			get
			{
				return this._PMDamageDecPercent5;
			}
			set
			{
				this._PMDamageDecPercent5 = value;
				this.PMDamageDecPercent5HasVal = true;
			}
		}

		public bool PMDamageDecPercent5Specified
		{
			get
			{
				bool result = this.PMDamageDecPercent5 != 0;
				return this.PMDamageDecPercent5HasVal;
			}
		}

		[ProtoMember(61, IsRequired = false)]
		public int PMDamageDecPercent6
		{
			get
			{
				return this._PMDamageDecPercent6;
			}
			set
			{
				this._PMDamageDecPercent6 = value;
				this.PMDamageDecPercent6HasVal = true;
			}
		}

		public bool PMDamageDecPercent6Specified
		{
			get
			{
				bool result = this.PMDamageDecPercent6 != 0;
				return this.PMDamageDecPercent6HasVal;
			}
		}

		[ProtoMember(62, IsRequired = false)]
		public int PMDamageDecPercent7
		{
			get
			{
				return this._PMDamageDecPercent7;
			}
			set
			{
				this._PMDamageDecPercent7 = value;
				this.PMDamageDecPercent7HasVal = true;
			}
		}

		public bool PMDamageDecPercent7Specified
		{
			get
			{
				bool result = this.PMDamageDecPercent7 != 0;
				return this.PMDamageDecPercent7HasVal;
			}
		}

		/// <summary>
		/// Tag 63 gives key 504 (0xF8 0x03). BlockPercent, BlockIncPerent and BlockDecPercent
		/// occupy tags 63 to 65, each with its own flag.
		/// </summary>
		[ProtoMember(63, IsRequired = false)]
		public int BlockPercent
		{
			get
			{
				return this._BlockPercent;
			}
			set
			{
				this._BlockPercent = value;
				this.BlockPercentHasVal = true;
			}
		}

		public bool BlockPercentSpecified
		{
			get
			{
				bool result = this.BlockPercent != 0;
				return this.BlockPercentHasVal;
			}
		}

		/// <summary>
		/// The name is used as spelled, and protobuf-net pairs it with BlockIncPerentSpecified
		/// purely by that spelling. Renaming one without the other would break the pairing and
		/// change when this member is written.
		/// </summary>
		[ProtoMember(64, IsRequired = false)]
		public int BlockIncPerent
		{
			get
			{
				return this._BlockIncPerent;
			}
			set
			{
				this._BlockIncPerent = value;
				this.BlockIncPerentHasVal = true;
			}
		}

		public bool BlockIncPerentSpecified
		{
			get
			{
				bool result = this.BlockIncPerent != 0;
				return this.BlockIncPerentHasVal;
			}
		}

		[ProtoMember(65, IsRequired = false)]
		public int BlockDecPercent
		{
			get
			{
				return this._BlockDecPercent;
			}
			set
			{
				this._BlockDecPercent = value;
				this.BlockDecPercentHasVal = true;
			}
		}

		public bool BlockDecPercentSpecified
		{
			get
			{
				bool result = this.BlockDecPercent != 0;
				return this.BlockDecPercentHasVal;
			}
		}

		[ProtoMember(66, IsRequired = false)]
		public int PenetrationPercent
		{
			get
			{
				return this._PenetrationPercent;
			}
			set
			{
				this._PenetrationPercent = value;
				this.PenetrationPercentHasVal = true;
			}
		}

		public bool PenetrationPercentSpecified
		{
			get
			{
				bool result = this.PenetrationPercent != 0;
				return this.PenetrationPercentHasVal;
			}
		}

		[ProtoMember(67, IsRequired = false)]
		public int ActivityAvatarId
		{
			get
			{
				return this._ActivityAvatarId;
			}
			set
			{
				this._ActivityAvatarId = value;
				this.ActivityAvatarIdHasVal = true;
			}
		}

		public bool ActivityAvatarIdSpecified
		{
			get
			{
				bool result = this.ActivityAvatarId != 0;
				return this.ActivityAvatarIdHasVal;
			}
		}

		[ProtoMember(68, IsRequired = false)]
		public int NormalBattleHealing
		{
			get
			{
				return this._NormalBattleHealing;
			}
			set
			{
				this._NormalBattleHealing = value;
				this.NormalBattleHealingHasVal = true;
			}
		}

		public bool NormalBattleHealingSpecified
		{
			get
			{
				bool result = this.NormalBattleHealing != 0;
				return this.NormalBattleHealingHasVal;
			}
		}

		[ProtoMember(69, IsRequired = false)]
		public int SkillDamageDelPercent
		{
			get
			{
				return this._SkillDamageDelPercent;
			}
			set
			{
				this._SkillDamageDelPercent = value;
				this.SkillDamageDelPercentHasVal = true;
			}
		}

		public bool SkillDamageDelPercentSpecified
		{
			get
			{
				bool result = this.SkillDamageDelPercent != 0;
				return this.SkillDamageDelPercentHasVal;
			}
		}

		/// <summary>
		/// Tag 70, length-delimited, key 562 (0xB2 0x04). The same null handling applies as for
		/// UserName and GuildName.
		/// </summary>
		[ProtoMember(70, IsRequired = false)]
		public string PartnerName
		{
			get
			{
				return this._PartnerName;
			}
			set
			{
				this._PartnerName = value;
				this.PartnerNameHasVal = true;
			}
		}

		/// <summary>
		/// The third string member with the two-part check. A PartnerName set to null after an
		/// earlier non-null value stops being written.
		/// </summary>
		public bool PartnerNameSpecified
		{
			get
			{
				return this.PartnerName != null && this.PartnerNameHasVal;
			}
		}

		/// <summary>
		/// Tag 71, separate from Critical at tag 5; each member carries its own flag.
		/// </summary>
		[ProtoMember(71, IsRequired = false)]
		public int DeCritical
		{
			get
			{
				return this._DeCritical;
			}
			set
			{
				this._DeCritical = value;
				this.DeCriticalHasVal = true;
			}
		}

		public bool DeCriticalSpecified
		{
			get
			{
				bool result = this.DeCritical != 0;
				return this.DeCriticalHasVal;
			}
		}

		[ProtoMember(72, IsRequired = false)]
		public int SkillDamageIncPercent
		{
			get
			{
				return this._SkillDamageIncPercent;
			}
			set
			{
				this._SkillDamageIncPercent = value;
				this.SkillDamageIncPercentHasVal = true;
			}
		}

		public bool SkillDamageIncPercentSpecified
		{
			get
			{
				bool result = this.SkillDamageIncPercent != 0;
				return this.SkillDamageIncPercentHasVal;
			}
		}

		[ProtoMember(73, IsRequired = false)]
		public int AttackRecoverHp
		{
			get
			{
				return this._AttackRecoverHp;
			}
			set
			{
				this._AttackRecoverHp = value;
				this.AttackRecoverHpHasVal = true;
			}
		}

		public bool AttackRecoverHpSpecified
		{
			get
			{
				bool result = this.AttackRecoverHp != 0;
				return this.AttackRecoverHpHasVal;
			}
		}

		/// <summary>
		/// From tag 74 to 79, three attack and defence pairs alternate, with attack on the even tag
		/// and defence on the odd tag one above, each with its own flag.
		/// </summary>
		[ProtoMember(74, IsRequired = false)]
		public int XuanMingAttack
		{
			get
			{
				return this._XuanMingAttack;
			}
			set
			{
				this._XuanMingAttack = value;
				this.XuanMingAttackHasVal = true;
			}
		}

		public bool XuanMingAttackSpecified
		{
			get
			{
				bool result = this.XuanMingAttack != 0;
				return this.XuanMingAttackHasVal;
			}
		}

		[ProtoMember(75, IsRequired = false)]
		public int XuanMingDefence
		{
			get
			{
				return this._XuanMingDefence;
			}
			set
			{
				this._XuanMingDefence = value;
				this.XuanMingDefenceHasVal = true;
			}
		}

		public bool XuanMingDefenceSpecified
		{
			get
			{
				bool result = this.XuanMingDefence != 0;
				return this.XuanMingDefenceHasVal;
			}
		}

		[ProtoMember(76, IsRequired = false)]
		public int ChunYangAttack
		{
			get
			{
				return this._ChunYangAttack;
			}
			set
			{
				this._ChunYangAttack = value;
				this.ChunYangAttackHasVal = true;
			}
		}

		public bool ChunYangAttackSpecified
		{
			get
			{
				bool result = this.ChunYangAttack != 0;
				return this.ChunYangAttackHasVal;
			}
		}

		[ProtoMember(77, IsRequired = false)]
		public int ChunYangDefence
		{
			get
			{
				return this._ChunYangDefence;
			}
			set
			{
				this._ChunYangDefence = value;
				this.ChunYangDefenceHasVal = true;
			}
		}

		public bool ChunYangDefenceSpecified
		{
			get
			{
				bool result = this.ChunYangDefence != 0;
				return this.ChunYangDefenceHasVal;
			}
		}

		[ProtoMember(78, IsRequired = false)]
		public int WuJiAttack
		{
			get
			{
				return this._WuJiAttack;
			}
			set
			{
				this._WuJiAttack = value;
				this.WuJiAttackHasVal = true;
			}
		}

		public bool WuJiAttackSpecified
		{
			get
			{
				bool result = this.WuJiAttack != 0;
				return this.WuJiAttackHasVal;
			}
		}

		[ProtoMember(79, IsRequired = false)]
		public int WuJiDefence
		{
			get
			{
				return this._WuJiDefence;
			}
			set
			{
				this._WuJiDefence = value;
				this.WuJiDefenceHasVal = true;
			}
		}

		public bool WuJiDefenceSpecified
		{
			get
			{
				bool result = this.WuJiDefence != 0;
				return this.WuJiDefenceHasVal;
			}
		}

		/// <summary>
		/// Tag 80 gives key 640, written 0x80 0x05, still two bytes.
		/// </summary>
		[ProtoMember(80, IsRequired = false)]
		public int HeadPeiShiId
		{
			get
			{
				return this._HeadPeiShiId;
			}
			set
			{
				this._HeadPeiShiId = value;
				this.HeadPeiShiIdHasVal = true;
			}
		}

		public bool HeadPeiShiIdSpecified
		{
			get
			{
				bool result = this.HeadPeiShiId != 0;
				return this.HeadPeiShiIdHasVal;
			}
		}

		/// <summary>
		/// Tag 81 is separate from XingHunAttack and XingHunDefense at tags 98 and 99, despite the
		/// shared stem.
		/// </summary>
		[ProtoMember(81, IsRequired = false)]
		public int XingHunSelectId
		{
			get
			{
				return this._XingHunSelectId;
			}
			set
			{
				this._XingHunSelectId = value;
				this.XingHunSelectIdHasVal = true;
			}
		}

		public bool XingHunSelectIdSpecified
		{
			get
			{
				bool result = this.XingHunSelectId != 0;
				return this.XingHunSelectIdHasVal;
			}
		}

		/// <summary>
		/// Tag 82 is separate from PMDefence at tag 4. Each has its own flag, so either can be sent
		/// without the other.
		/// </summary>
		[ProtoMember(82, IsRequired = false)]
		public int BasePMDefence
		{
			get
			{
				return this._BasePMDefence;
			}
			set
			{
				this._BasePMDefence = value;
				this.BasePMDefenceHasVal = true;
			}
		}

		public bool BasePMDefenceSpecified
		{
			get
			{
				bool result = this.BasePMDefence != 0;
				return this.BasePMDefenceHasVal;
			}
		}

		/// <summary>
		/// Tag 83 holds a nested message. It is written as key 666 (0x9A 0x05), then the byte
		/// length of the encoded value, then that value's own fields.
		/// </summary>
		[ProtoMember(83, IsRequired = false)]
		public WELTATROKneadFaceFinalData KneadFaceFinalData
		{
			get
			{
				return this._KneadFaceFinalData;
			}
			set
			{
				this._KneadFaceFinalData = value;
				this.KneadFaceFinalDataHasVal = true;
			}
		}

		/// <summary>
		/// Same two-part rule as the strings: null never goes out, even after assigning null has
		/// raised the flag.
		/// </summary>
		public bool KneadFaceFinalDataSpecified
		{
			get
			{
				return this.KneadFaceFinalData != null && this.KneadFaceFinalDataHasVal;
			}
		}

		[ProtoMember(84, IsRequired = false)]
		public int HairId
		{
			get
			{
				return this._HairId;
			}
			set
			{
				this._HairId = value;
				this.HairIdHasVal = true;
			}
		}

		public bool HairIdSpecified
		{
			get
			{
				bool result = this.HairId != 0;
				return this.HairIdHasVal;
			}
		}

		[ProtoMember(85, IsRequired = false)]
		public int Sex
		{
			get
			{
				return this._Sex;
			}
			set
			{
				this._Sex = value;
				this.SexHasVal = true;
			}
		}

		public bool SexSpecified
		{
			get
			{
				bool result = this.Sex != 0;
				return this.SexHasVal;
			}
		}

		/// <summary>
		/// ShenTongPVP, ShenTongPVE1 and ShenTongPVE2 take tags 86 to 88, each sent only once
		/// assigned.
		/// </summary>
		[ProtoMember(86, IsRequired = false)]
		public int ShenTongPVP
		{
			get
			{
				return this._ShenTongPVP;
			}
			set
			{
				this._ShenTongPVP = value;
				this.ShenTongPVPHasVal = true;
			}
		}

		public bool ShenTongPVPSpecified
		{
			get
			{
				bool result = this.ShenTongPVP != 0;
				return this.ShenTongPVPHasVal;
			}
		}

		[ProtoMember(87, IsRequired = false)]
		public int ShenTongPVE1
		{
			get
			{
				return this._ShenTongPVE1;
			}
			set
			{
				this._ShenTongPVE1 = value;
				this.ShenTongPVE1HasVal = true;
			}
		}

		public bool ShenTongPVE1Specified
		{
			get
			{
				bool result = this.ShenTongPVE1 != 0;
				return this.ShenTongPVE1HasVal;
			}
		}

		[ProtoMember(88, IsRequired = false)]
		public int ShenTongPVE2
		{
			get
			{
				return this._ShenTongPVE2;
			}
			set
			{
				this._ShenTongPVE2 = value;
				this.ShenTongPVE2HasVal = true;
			}
		}

		public bool ShenTongPVE2Specified
		{
			get
			{
				bool result = this.ShenTongPVE2 != 0;
				return this.ShenTongPVE2HasVal;
			}
		}

		/// <summary>
		/// Tag 89 gives key 712 (0xC8 0x05). This is the last bool member, and once assigned it is
		/// sent for false as well as true.
		/// </summary>
		[ProtoMember(89, IsRequired = false)]
		public bool IsRight
		{
			get
			{
				return this._IsRight;
			}
			set
			{
				this._IsRight = value;
				this.IsRightHasVal = true;
			}
		}

		/// <summary>
		/// Returns the flag, not IsRight. It is true for an assigned false and false for an
		/// unassigned member, so it must not be read as the member's value.
		/// </summary>
		public bool IsRightSpecified
		{
			get
			{
				bool result = this.IsRight;
				return this.IsRightHasVal;
			}
		}

		[ProtoMember(90, IsRequired = false)]
		public int RealmSuppressPercent
		{
			get
			{
				return this._RealmSuppressPercent;
			}
			set
			{
				this._RealmSuppressPercent = value;
				this.RealmSuppressPercentHasVal = true;
			}
		}

		public bool RealmSuppressPercentSpecified
		{
			get
			{
				bool result = this.RealmSuppressPercent != 0;
				return this.RealmSuppressPercentHasVal;
			}
		}

		[ProtoMember(91, IsRequired = false)]
		public int RealmResistPercent
		{
			get
			{
				return this._RealmResistPercent;
			}
			set
			{
				this._RealmResistPercent = value;
				this.RealmResistPercentHasVal = true;
			}
		}

		public bool RealmResistPercentSpecified
		{
			get
			{
				bool result = this.RealmResistPercent != 0;
				return this.RealmResistPercentHasVal;
			}
		}

		/// <summary>
		/// Tags 92 and 93 are separate from DamageIncPercent at tag 12 and PMDamageDecPercent at
		/// tag 13. A sender must set each one it wants delivered.
		/// </summary>
		[ProtoMember(92, IsRequired = false)]
		public int PVPDamageIncPercent
		{
			get
			{
				return this._PVPDamageIncPercent;
			}
			set
			{
				this._PVPDamageIncPercent = value;
				this.PVPDamageIncPercentHasVal = true;
			}
		}

		public bool PVPDamageIncPercentSpecified
		{
			get
			{
				bool result = this.PVPDamageIncPercent != 0;
				return this.PVPDamageIncPercentHasVal;
			}
		}

		[ProtoMember(93, IsRequired = false)]
		public int PVPDamageDecPercent
		{
			get
			{
				return this._PVPDamageDecPercent;
			}
			set
			{
				this._PVPDamageDecPercent = value;
				this.PVPDamageDecPercentHasVal = true;
			}
		}

		public bool PVPDamageDecPercentSpecified
		{
			get
			{
				bool result = this.PVPDamageDecPercent != 0;
				return this.PVPDamageDecPercentHasVal;
			}
		}

		/// <summary>
		/// Tags 94 to 99 repeat the attack and defence arrangement: XingHuoAttack at 94 and
		/// XingHuoDefense at 95, then 96 and 97, then 98 and 99.
		/// </summary>
		[ProtoMember(94, IsRequired = false)]
		public int XingHuoAttack
		{
			get
			{
				return this._XingHuoAttack;
			}
			set
			{
				this._XingHuoAttack = value;
				this.XingHuoAttackHasVal = true;
			}
		}

		public bool XingHuoAttackSpecified
		{
			get
			{
				bool result = this.XingHuoAttack != 0;
				return this.XingHuoAttackHasVal;
			}
		}

		[ProtoMember(95, IsRequired = false)]
		public int XingHuoDefense
		{
			get
			{
				return this._XingHuoDefense;
			}
			set
			{
				this._XingHuoDefense = value;
				this.XingHuoDefenseHasVal = true;
			}
		}

		public bool XingHuoDefenseSpecified
		{
			get
			{
				bool result = this.XingHuoDefense != 0;
				return this.XingHuoDefenseHasVal;
			}
		}

		[ProtoMember(96, IsRequired = false)]
		public int XingHuiAttack
		{
			get
			{
				return this._XingHuiAttack;
			}
			set
			{
				this._XingHuiAttack = value;
				this.XingHuiAttackHasVal = true;
			}
		}

		public bool XingHuiAttackSpecified
		{
			get
			{
				bool result = this.XingHuiAttack != 0;
				return this.XingHuiAttackHasVal;
			}
		}

		[ProtoMember(97, IsRequired = false)]
		public int XingHuiDefense
		{
			get
			{
				return this._XingHuiDefense;
			}
			set
			{
				this._XingHuiDefense = value;
				this.XingHuiDefenseHasVal = true;
			}
		}

		public bool XingHuiDefenseSpecified
		{
			get
			{
				bool result = this.XingHuiDefense != 0;
				return this.XingHuiDefenseHasVal;
			}
		}

		[ProtoMember(98, IsRequired = false)]
		public int XingHunAttack
		{
			get
			{
				return this._XingHunAttack;
			}
			set
			{
				this._XingHunAttack = value;
				this.XingHunAttackHasVal = true;
			}
		}

		public bool XingHunAttackSpecified
		{
			get
			{
				bool result = this.XingHunAttack != 0;
				return this.XingHunAttackHasVal;
			}
		}

		[ProtoMember(99, IsRequired = false)]
		public int XingHunDefense
		{
			get
			{
				return this._XingHunDefense;
			}
			set
			{
				this._XingHunDefense = value;
				this.XingHunDefenseHasVal = true;
			}
		}

		public bool XingHunDefenseSpecified
		{
			get
			{
				bool result = this.XingHunDefense != 0;
				return this.XingHunDefenseHasVal;
			}
		}

		/// <summary>
		/// Tag 100 gives key 800 (0xA0 0x06). The three IncPercent members at tags 100 to 102 each
		/// own a separate flag.
		/// </summary>
		[ProtoMember(100, IsRequired = false)]
		public int XingHuoIncPercent
		{
			get
			{
				return this._XingHuoIncPercent;
			}
			set
			{
				this._XingHuoIncPercent = value;
				this.XingHuoIncPercentHasVal = true;
			}
		}

		public bool XingHuoIncPercentSpecified
		{
			get
			{
				bool result = this.XingHuoIncPercent != 0;
				return this.XingHuoIncPercentHasVal;
			}
		}

		[ProtoMember(101, IsRequired = false)]
		public int XingHuiIncPercent
		{
			get
			{
				return this._XingHuiIncPercent;
			}
			set
			{
				this._XingHuiIncPercent = value;
				this.XingHuiIncPercentHasVal = true;
			}
		}

		public bool XingHuiIncPercentSpecified
		{
			get
			{
				bool result = this.XingHuiIncPercent != 0;
				return this.XingHuiIncPercentHasVal;
			}
		}

		[ProtoMember(102, IsRequired = false)]
		public int XingHunIncPercent
		{
			get
			{
				return this._XingHunIncPercent;
			}
			set
			{
				this._XingHunIncPercent = value;
				this.XingHunIncPercentHasVal = true;
			}
		}

		public bool XingHunIncPercentSpecified
		{
			get
			{
				bool result = this.XingHunIncPercent != 0;
				return this.XingHunIncPercentHasVal;
			}
		}

		/// <summary>
		/// Tags 103 to 105 hold three ShenWangZhanJia members, each written only when assigned
		/// through its property.
		/// </summary>
		[ProtoMember(103, IsRequired = false)]
		public int ShenWangZhanJiaAttack
		{
			get
			{
				return this._ShenWangZhanJiaAttack;
			}
			set
			{
				this._ShenWangZhanJiaAttack = value;
				this.ShenWangZhanJiaAttackHasVal = true;
			}
		}

		public bool ShenWangZhanJiaAttackSpecified
		{
			get
			{
				bool result = this.ShenWangZhanJiaAttack != 0;
				return this.ShenWangZhanJiaAttackHasVal;
			}
		}

		[ProtoMember(104, IsRequired = false)]
		public int ShenWangZhanJiaDefense
		{
			get
			{
				return this._ShenWangZhanJiaDefense;
			}
			set
			{
				this._ShenWangZhanJiaDefense = value;
				this.ShenWangZhanJiaDefenseHasVal = true;
			}
		}

		public bool ShenWangZhanJiaDefenseSpecified
		{
			get
			{
				bool result = this.ShenWangZhanJiaDefense != 0;
				return this.ShenWangZhanJiaDefenseHasVal;
			}
		}

		[ProtoMember(105, IsRequired = false)]
		public int ShenWangZhanJiaDamInc
		{
			get
			{
				return this._ShenWangZhanJiaDamInc;
			}
			set
			{
				this._ShenWangZhanJiaDamInc = value;
				this.ShenWangZhanJiaDamIncHasVal = true;
			}
		}

		public bool ShenWangZhanJiaDamIncSpecified
		{
			get
			{
				bool result = this.ShenWangZhanJiaDamInc != 0;
				return this.ShenWangZhanJiaDamIncHasVal;
			}
		}

		/// <summary>
		/// Twelve members from here to tag 117 alternate attack on even tags and defence on odd
		/// tags, so the defence tag for any attack member here is one higher.
		/// </summary>
		[ProtoMember(106, IsRequired = false)]
		public int GoldAttackIce
		{
			get
			{
				return this._GoldAttackIce;
			}
			set
			{
				this._GoldAttackIce = value;
				this.GoldAttackIceHasVal = true;
			}
		}

		public bool GoldAttackIceSpecified
		{
			get
			{
				bool result = this.GoldAttackIce != 0;
				return this.GoldAttackIceHasVal;
			}
		}

		[ProtoMember(107, IsRequired = false)]
		public int GoldDefenceIce
		{
			get
			{
				return this._GoldDefenceIce;
			}
			set
			{
				this._GoldDefenceIce = value;
				this.GoldDefenceIceHasVal = true;
			}
		}

		public bool GoldDefenceIceSpecified
		{
			get
			{
				bool result = this.GoldDefenceIce != 0;
				return this.GoldDefenceIceHasVal;
			}
		}

		[ProtoMember(108, IsRequired = false)]
		public int GoldAttackFire
		{
			get
			{
				return this._GoldAttackFire;
			}
			set
			{
				this._GoldAttackFire = value;
				this.GoldAttackFireHasVal = true;
			}
		}

		public bool GoldAttackFireSpecified
		{
			get
			{
				bool result = this.GoldAttackFire != 0;
				return this.GoldAttackFireHasVal;
			}
		}

		[ProtoMember(109, IsRequired = false)]
		public int GoldDefenceFire
		{
			get
			{
				return this._GoldDefenceFire;
			}
			set
			{
				this._GoldDefenceFire = value;
				this.GoldDefenceFireHasVal = true;
			}
		}

		public bool GoldDefenceFireSpecified
		{
			get
			{
				bool result = this.GoldDefenceFire != 0;
				return this.GoldDefenceFireHasVal;
			}
		}

		[ProtoMember(110, IsRequired = false)]
		public int GoldAttackThunder
		{
			get
			{
				return this._GoldAttackThunder;
			}
			set
			{
				this._GoldAttackThunder = value;
				this.GoldAttackThunderHasVal = true;
			}
		}

		public bool GoldAttackThunderSpecified
		{
			get
			{
				bool result = this.GoldAttackThunder != 0;
				return this.GoldAttackThunderHasVal;
			}
		}

		[ProtoMember(111, IsRequired = false)]
		public int GoldDefenceThunder
		{
			get
			{
				return this._GoldDefenceThunder;
			}
			set
			{
				this._GoldDefenceThunder = value;
				this.GoldDefenceThunderHasVal = true;
			}
		}

		public bool GoldDefenceThunderSpecified
		{
			get
			{
				bool result = this.GoldDefenceThunder != 0;
				return this.GoldDefenceThunderHasVal;
			}
		}

		[ProtoMember(112, IsRequired = false)]
		public int GoldAttackElectric
		{
			get
			{
				return this._GoldAttackElectric;
			}
			set
			{
				this._GoldAttackElectric = value;
				this.GoldAttackElectricHasVal = true;
			}
		}

		public bool GoldAttackElectricSpecified
		{
			get
			{
				bool result = this.GoldAttackElectric != 0;
				return this.GoldAttackElectricHasVal;
			}
		}

		[ProtoMember(113, IsRequired = false)]
		public int GoldDefenceElectric
		{
			get
			{
				return this._GoldDefenceElectric;
			}
			set
			{
				this._GoldDefenceElectric = value;
				this.GoldDefenceElectricHasVal = true;
			}
		}

		public bool GoldDefenceElectricSpecified
		{
			get
			{
				bool result = this.GoldDefenceElectric != 0;
				return this.GoldDefenceElectricHasVal;
			}
		}

		/// <summary>
		/// Spelled as it stands, like BlockIncPerent. The Specified property must keep the
		/// identical spelling for protobuf-net to find it.
		/// </summary>
		[ProtoMember(114, IsRequired = false)]
		public int GoldAttackForst
		{
			get
			{
				return this._GoldAttackForst;
			}
			set
			{
				this._GoldAttackForst = value;
				this.GoldAttackForstHasVal = true;
			}
		}

		public bool GoldAttackForstSpecified
		{
			get
			{
				bool result = this.GoldAttackForst != 0;
				return this.GoldAttackForstHasVal;
			}
		}

		[ProtoMember(115, IsRequired = false)]
		public int GoldDefenceForst
		{
			get
			{
				return this._GoldDefenceForst;
			}
			set
			{
				this._GoldDefenceForst = value;
				this.GoldDefenceForstHasVal = true;
			}
		}

		public bool GoldDefenceForstSpecified
		{
			get
			{
				bool result = this.GoldDefenceForst != 0;
				return this.GoldDefenceForstHasVal;
			}
		}

		[ProtoMember(116, IsRequired = false)]
		public int GoldAttackSnow
		{
			get
			{
				return this._GoldAttackSnow;
			}
			set
			{
				this._GoldAttackSnow = value;
				this.GoldAttackSnowHasVal = true;
			}
		}

		public bool GoldAttackSnowSpecified
		{
			get
			{
				bool result = this.GoldAttackSnow != 0;
				return this.GoldAttackSnowHasVal;
			}
		}

		[ProtoMember(117, IsRequired = false)]
		public int GoldDefenceSnow
		{
			get
			{
				return this._GoldDefenceSnow;
			}
			set
			{
				this._GoldDefenceSnow = value;
				this.GoldDefenceSnowHasVal = true;
			}
		}

		public bool GoldDefenceSnowSpecified
		{
			get
			{
				bool result = this.GoldDefenceSnow != 0;
				return this.GoldDefenceSnowHasVal;
			}
		}

		/// <summary>
		/// Tags 118 to 121 carry four ShenYu members, with keys 944 to 968, two bytes each.
		/// </summary>
		[ProtoMember(118, IsRequired = false)]
		public int ShenYuHitPercent
		{
			get
			{
				return this._ShenYuHitPercent;
			}
			set
			{
				this._ShenYuHitPercent = value;
				this.ShenYuHitPercentHasVal = true;
			}
		}

		public bool ShenYuHitPercentSpecified
		{
			get
			{
				bool result = this.ShenYuHitPercent != 0;
				return this.ShenYuHitPercentHasVal;
			}
		}

		[ProtoMember(119, IsRequired = false)]
		public int ShenYuMissPercent
		{
			get
			{
				return this._ShenYuMissPercent;
			}
			set
			{
				this._ShenYuMissPercent = value;
				this.ShenYuMissPercentHasVal = true;
			}
		}

		public bool ShenYuMissPercentSpecified
		{
			get
			{
				bool result = this.ShenYuMissPercent != 0;
				return this.ShenYuMissPercentHasVal;
			}
		}

		[ProtoMember(120, IsRequired = false)]
		public int ShenYuPercent
		{
			get
			{
				return this._ShenYuPercent;
			}
			set
			{
				this._ShenYuPercent = value;
				this.ShenYuPercentHasVal = true;
			}
		}

		public bool ShenYuPercentSpecified
		{
			get
			{
				bool result = this.ShenYuPercent != 0;
				return this.ShenYuPercentHasVal;
			}
		}

		[ProtoMember(121, IsRequired = false)]
		public int ShenYuIncPercent
		{
			get
			{
				return this._ShenYuIncPercent;
			}
			set
			{
				this._ShenYuIncPercent = value;
				this.ShenYuIncPercentHasVal = true;
			}
		}

		public bool ShenYuIncPercentSpecified
		{
			get
			{
				bool result = this.ShenYuIncPercent != 0;
				return this.ShenYuIncPercentHasVal;
			}
		}

		/// <summary>
		/// Four ShenJi members occupy tags 122 to 125, each flagged on its own.
		/// </summary>
		[ProtoMember(122, IsRequired = false)]
		public int ShenJiPercent
		{
			get
			{
				return this._ShenJiPercent;
			}
			set
			{
				this._ShenJiPercent = value;
				this.ShenJiPercentHasVal = true;
			}
		}

		public bool ShenJiPercentSpecified
		{
			get
			{
				bool result = this.ShenJiPercent != 0;
				return this.ShenJiPercentHasVal;
			}
		}

		[ProtoMember(123, IsRequired = false)]
		public int ShenJiDelPercent
		{
			get
			{
				return this._ShenJiDelPercent;
			}
			set
			{
				this._ShenJiDelPercent = value;
				this.ShenJiDelPercentHasVal = true;
			}
		}

		public bool ShenJiDelPercentSpecified
		{
			get
			{
				bool result = this.ShenJiDelPercent != 0;
				return this.ShenJiDelPercentHasVal;
			}
		}

		[ProtoMember(124, IsRequired = false)]
		public int ShenJiDamIncPercent
		{
			get
			{
				return this._ShenJiDamIncPercent;
			}
			set
			{
				this._ShenJiDamIncPercent = value;
				this.ShenJiDamIncPercentHasVal = true;
			}
		}

		public bool ShenJiDamIncPercentSpecified
		{
			get
			{
				bool result = this.ShenJiDamIncPercent != 0;
				return this.ShenJiDamIncPercentHasVal;
			}
		}

		[ProtoMember(125, IsRequired = false)]
		public int ShenJiDamDelPercent
		{
			get
			{
				return this._ShenJiDamDelPercent;
			}
			set
			{
				this._ShenJiDamDelPercent = value;
				this.ShenJiDamDelPercentHasVal = true;
			}
		}

		public bool ShenJiDamDelPercentSpecified
		{
			get
			{
				bool result = this.ShenJiDamDelPercent != 0;
				return this.ShenJiDamDelPercentHasVal;
			}
		}

		/// <summary>
		/// Separate from HuiXinHitRate at tag 16; both are plain ints with their own flags.
		/// </summary>
		[ProtoMember(126, IsRequired = false)]
		public int HuiXinHitDecRate
		{
			get
			{
				return this._HuiXinHitDecRate;
			}
			set
			{
				this._HuiXinHitDecRate = value;
				this.HuiXinHitDecRateHasVal = true;
			}
		}

		public bool HuiXinHitDecRateSpecified
		{
			get
			{
				bool result = this.HuiXinHitDecRate != 0;
				return this.HuiXinHitDecRateHasVal;
			}
		}

		[ProtoMember(127, IsRequired = false)]
		public int HuiXinDamageDecPercent
		{
			get
			{
				return this._HuiXinDamageDecPercent;
			}
			set
			{
				this._HuiXinDamageDecPercent = value;
				this.HuiXinDamageDecPercentHasVal = true;
			}
		}

		public bool HuiXinDamageDecPercentSpecified
		{
			get
			{
				bool result = this.HuiXinDamageDecPercent != 0;
				return this.HuiXinDamageDecPercentHasVal;
			}
		}

		/// <summary>
		/// Tag 128 is the highest here and gives key 1024, written 0x80 0x08. Keys stay at two
		/// bytes up to tag 2047. A new member should take a fresh tag above 128 rather than reuse
		/// one listed here, because a reused tag would be decoded into whichever member holds it.
		/// </summary>
		[ProtoMember(128, IsRequired = false)]
		public int HuaShenLevel
		{
			get
			{
				return this._HuaShenLevel;
			}
			// As with every setter here, assignment alone marks the member present, even an
			// assignment of the value it already holds.
			set
			{
				this._HuaShenLevel = value;
				this.HuaShenLevelHasVal = true;
			}
		}

		/// <summary>
		/// The final companion, which also answers only from its flag. An instance freshly built by
		/// deserialization reports true here exactly when tag 128 was in the input.
		/// </summary>
		public bool HuaShenLevelSpecified
		{
			get
			{
				bool result = this.HuaShenLevel != 0;
				return this.HuaShenLevelHasVal;
			}
		}
	}
}
