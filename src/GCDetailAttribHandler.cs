/*
 * Copies a detail-attribute message from the server into the main player's stored data, one field
 * at a time, each write guarded by that field's Specified flag. Nearly every value lands in the
 * role attribute data. Move speed is also pushed into the pool's base attributes and the live main
 * player, and a few values go onto the player data pool itself. The HP, LingGang and combat power
 * changes each raise an event after their stored value is written. The handler ends with the
 * up-and-red-point check, which runs for every message that passes the type check.
 */
using Games.LogicObj;
using Garrevex;

/// <summary>
/// Applies the main player's full attribute sheet. Each field is copied only when the message
/// carries it, so a partial update keeps the other values. The HP bar, move speed, combat power
/// display and the attribute panels refresh from the stored values.
/// </summary>
public class GCDetailAttribHandler
{
    public static void Execute(object msg)
    {
        GC_DetailAttribute packet = msg as GC_DetailAttribute;
        // The as-cast yields null both for a null msg and for a message of another type, so either
        // case returns before any stored value is touched.
        if (packet == null)
        {
            return;
        }

        // The pool and its attribute data are fetched once here and reused for every field below.
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        RoleAttrData attrData = playerData.AttrData;
        // The main player can be null. It is read only for the move speed write and is
        // null-checked there.
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;

        // Max and current HP are both assigned before the clamp below. When a message carries
        // both, the new current value is compared with the new maximum, not the old one.
        if (packet.HpMaxSpecified)
        {
            attrData.MaxHP = packet.HpMax;
        }
        if (packet.CurHpSpecified)
        {
            attrData.CurHp = packet.CurHp;
        }
        // The clamp and HP event run if either HP field arrived. Example: stored CurHp is 1200 and
        // the message sets only HpMax to 1000; CurHp is cut to 1000 and the event fires. A message
        // with neither field skips both, leaving the stored CurHp as it was.
        if (packet.HpMaxSpecified || packet.CurHpSpecified)
        {
            // Current HP never shows above the new maximum.
            if (attrData.CurHp > attrData.MaxHP)
            {
                attrData.CurHp = attrData.MaxHP;
            }
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPlayerHp);
        }
        // Move speed is written to three places: the role attribute data, the pool's base
        // attribute copy and, if it exists, the live main player's base attributes. Leaving one
        // out would let these copies disagree.
        if (packet.MoveSpeedSpecified)
        {
            attrData.MoveSpeed = packet.MoveSpeed;
            playerData.MainPlayerBaseAttr.MoveSpeed = packet.MoveSpeed;
            // Without a main player only the two stored copies change, and this handler makes no
            // later attempt to update the live object.
            if (mainPlayer != null)
            {
                mainPlayer.BaseAttr.MoveSpeed = packet.MoveSpeed;
            }
        }
        // From here on each field follows one pattern: the value is copied only when its Specified
        // flag is set. A flagged zero overwrites the stored value with zero. It is the absence of
        // the flag, not a zero value, that keeps the old number. Values are stored as received,
        // with no range check and no event.
        if (packet.PAttackSpecified)
        {
            attrData.PAttack = packet.PAttack;
        }
        if (packet.MAttackSpecified)
        {
            attrData.MAttack = packet.MAttack;
        }
        if (packet.HitSpecified)
        {
            attrData.Hit = packet.Hit;
        }
        if (packet.MissSpecified)
        {
            attrData.Miss = packet.Miss;
        }
        if (packet.CriticalSpecified)
        {
            attrData.Critical = packet.Critical;
        }
        if (packet.PenetrateSpecified)
        {
            attrData.Penetrate = packet.Penetrate;
        }
        if (packet.TenacitySpecified)
        {
            attrData.Tenacity = packet.Tenacity;
        }
        if (packet.CritDamIncSpecified)
        {
            attrData.CritDamInc = packet.CritDamInc;
        }
        if (packet.CritDamDecSpecified)
        {
            attrData.CritDamDec = packet.CritDamDec;
        }
        // Percent fields sit beside their flat counterparts, such as HpMaxPercent beside MaxHP.
        // This handler copies both independently and computes nothing from them, so MaxHP is taken
        // as sent and is not rebuilt from a percentage.
        if (packet.HpMaxPercentSpecified)
        {
            attrData.HpMaxPercent = packet.HpMaxPercent;
        }
        if (packet.PAttackPercentSpecified)
        {
            attrData.PAttackPercent = packet.PAttackPercent;
        }
        if (packet.MAttackPercentSpecified)
        {
            attrData.MAttackPercent = packet.MAttackPercent;
        }
        if (packet.DamageIncPercentSpecified)
        {
            attrData.DamageIncPercent = packet.DamageIncPercent;
        }
        // The PM fields are a separate set from PAttack and MAttack above. Each is copied on its
        // own flag, so a message may update one set and leave the other.
        if (packet.PMAttackSpecified)
        {
            attrData.PMAttack = packet.PMAttack;
        }
        if (packet.PMDefenceSpecified)
        {
            attrData.PMDefence = packet.PMDefence;
        }
        if (packet.PMAttackPercentSpecified)
        {
            attrData.PMAttackPercent = packet.PMAttackPercent;
        }
        if (packet.PMDefencePercentSpecified)
        {
            attrData.PMDefencePercent = packet.PMDefencePercent;
        }
        if (packet.NormalBattleHealingSpecified)
        {
            attrData.NormalBattleHealing = packet.NormalBattleHealing;
        }
        if (packet.PMDamageDecPercentSpecified)
        {
            attrData.PMDamageDecPercent = packet.PMDamageDecPercent;
        }
        if (packet.MissIncPercentSpecified)
        {
            attrData.MissIncPercent = packet.MissIncPercent;
        }
        if (packet.AttackSpeedSpecified)
        {
            attrData.AttackSpeed = packet.AttackSpeed;
        }
        if (packet.MoneyDropPercentSpecified)
        {
            attrData.MoneyDropPercent = packet.MoneyDropPercent;
        }
        if (packet.EquipDropPercentSpecified)
        {
            attrData.EquipDropPercent = packet.EquipDropPercent;
        }
        if (packet.ElemAttackSpecified)
        {
            attrData.ElemAttack = packet.ElemAttack;
        }
        if (packet.ElemDefenceSpecified)
        {
            attrData.ElemDefence = packet.ElemDefence;
        }
        if (packet.HuiXinHitRateSpecified)
        {
            attrData.HuiXinHitRate = packet.HuiXinHitRate;
        }
        if (packet.HXDamageIncPercentSpecified)
        {
            attrData.HXDamageIncPercent = packet.HXDamageIncPercent;
        }
        // Stored alongside the combat values in the attribute data; no event fires for it here.
        if (packet.CurActivityNumSpecified)
        {
            attrData.CurActivityNum = packet.CurActivityNum;
        }
        // This setting is stored among the attributes under the same flag rule and is not read
        // back anywhere in this handler.
        if (packet.AutoPickUpSpecified)
        {
            attrData.AutoPickUp = packet.AutoPickUp;
        }
        if (packet.StarSoulAttackSpecified)
        {
            attrData.StarSoulAttack = packet.StarSoulAttack;
        }
        if (packet.DamageIncSpecified)
        {
            attrData.DamageInc = packet.DamageInc;
        }
        if (packet.DamageDecSpecified)
        {
            attrData.DamageDec = packet.DamageDec;
        }
        // The by-armor and by-weapon percentages, like the by-fashion ones near the end, are
        // stored apart from the plain percent fields such as HpMaxPercent. This handler combines
        // none of them.
        if (packet.PMDefenceIncPercentByArmorSpecified)
        {
            attrData.PMDefenceIncPercentByArmor = packet.PMDefenceIncPercentByArmor;
        }
        if (packet.HpMaxIncPercentByArmorSpecified)
        {
            attrData.HpMaxIncPercentByArmor = packet.HpMaxIncPercentByArmor;
        }
        if (packet.PMAttackIncPercentByWeaponSpecified)
        {
            attrData.PMAttackIncPercentByWeapon = packet.PMAttackIncPercentByWeapon;
        }
        if (packet.RealPMDefenceSpecified)
        {
            attrData.RealPMDefence = packet.RealPMDefence;
        }
        // The numbered DamageIncPercent fields run 1 to 8 here and continue with 9 to 18 further
        // down. Each number has its own flag, so a message may fill any subset.
        if (packet.DamageIncPercent1Specified)
        {
            attrData.DamageIncPercent1 = packet.DamageIncPercent1;
        }
        if (packet.DamageIncPercent2Specified)
        {
            attrData.DamageIncPercent2 = packet.DamageIncPercent2;
        }
        if (packet.DamageIncPercent3Specified)
        {
            attrData.DamageIncPercent3 = packet.DamageIncPercent3;
        }
        if (packet.DamageIncPercent4Specified)
        {
            attrData.DamageIncPercent4 = packet.DamageIncPercent4;
        }
        if (packet.DamageIncPercent5Specified)
        {
            attrData.DamageIncPercent5 = packet.DamageIncPercent5;
        }
        if (packet.DamageIncPercent6Specified)
        {
            attrData.DamageIncPercent6 = packet.DamageIncPercent6;
        }
        if (packet.DamageIncPercent7Specified)
        {
            attrData.DamageIncPercent7 = packet.DamageIncPercent7;
        }
        if (packet.DamageIncPercent8Specified)
        {
            attrData.DamageIncPercent8 = packet.DamageIncPercent8;
        }
        // PMDamageDecPercent 1 to 7 are copied here; 8 to 19 follow later in the list, each
        // guarded by its own flag.
        if (packet.PMDamageDecPercent1Specified)
        {
            attrData.PMDamageDecPercent1 = packet.PMDamageDecPercent1;
        }
        if (packet.PMDamageDecPercent2Specified)
        {
            attrData.PMDamageDecPercent2 = packet.PMDamageDecPercent2;
        }
        if (packet.PMDamageDecPercent3Specified)
        {
            attrData.PMDamageDecPercent3 = packet.PMDamageDecPercent3;
        }
        if (packet.PMDamageDecPercent4Specified)
        {
            attrData.PMDamageDecPercent4 = packet.PMDamageDecPercent4;
        }
        if (packet.PMDamageDecPercent5Specified)
        {
            attrData.PMDamageDecPercent5 = packet.PMDamageDecPercent5;
        }
        if (packet.PMDamageDecPercent6Specified)
        {
            attrData.PMDamageDecPercent6 = packet.PMDamageDecPercent6;
        }
        if (packet.PMDamageDecPercent7Specified)
        {
            attrData.PMDamageDecPercent7 = packet.PMDamageDecPercent7;
        }
        if (packet.ShanBiLvSpecified)
        {
            attrData.ShanBiLv = packet.ShanBiLv;
        }
        if (packet.BlockPercentSpecified)
        {
            attrData.BlockPercent = packet.BlockPercent;
        }
        if (packet.BlockIncPercentSpecified)
        {
            attrData.BlockIncPercent = packet.BlockIncPercent;
        }
        if (packet.BlockDecPercentSpecified)
        {
            attrData.BlockDecPercent = packet.BlockDecPercent;
        }
        if (packet.PenetrationPercentSpecified)
        {
            attrData.PenetrationPercent = packet.PenetrationPercent;
        }
        if (packet.SkillDamageDelPercentSpecified)
        {
            attrData.SkillDamageDelPercent = packet.SkillDamageDelPercent;
        }
        // These PVP damage fields are distinct from the PVPDamIncPercent and PVPDamDelPercent pair
        // further down, which write to differently named stored fields.
        if (packet.PVPDamageIncPercentSpecified)
        {
            attrData.PVPDamageIncPercent = packet.PVPDamageIncPercent;
        }
        if (packet.PVPDamageDecPercentSpecified)
        {
            attrData.PVPDamageDecPercent = packet.PVPDamageDecPercent;
        }
        if (packet.BaoShiPMAttackIncPercentSpecified)
        {
            attrData.BaoShiPMAttackIncPercent = packet.BaoShiPMAttackIncPercent;
        }
        if (packet.BaoShiHpMaxIncPercentSpecified)
        {
            attrData.BaoShiHpMaxIncPercent = packet.BaoShiHpMaxIncPercent;
        }
        if (packet.DeCriticalSpecified)
        {
            attrData.DeCritical = packet.DeCritical;
        }
        if (packet.SkillDamageIncPercentSpecified)
        {
            attrData.SkillDamageIncPercent = packet.SkillDamageIncPercent;
        }
        if (packet.AttackRecoverHpSpecified)
        {
            attrData.AttackRecoverHp = packet.AttackRecoverHp;
        }
        // XuanMing, ChunYang and WuJi each arrive as an attack and defence pair with separate
        // flags. One half can change while the other keeps its old value.
        if (packet.XuanMingAttackSpecified)
        {
            attrData.XuanMingAttack = packet.XuanMingAttack;
        }
        if (packet.XuanMingDefenceSpecified)
        {
            attrData.XuanMingDefence = packet.XuanMingDefence;
        }
        if (packet.ChunYangAttackSpecified)
        {
            attrData.ChunYangAttack = packet.ChunYangAttack;
        }
        if (packet.ChunYangDefenceSpecified)
        {
            attrData.ChunYangDefence = packet.ChunYangDefence;
        }
        if (packet.WuJiAttackSpecified)
        {
            attrData.WuJiAttack = packet.WuJiAttack;
        }
        if (packet.WuJiDefenceSpecified)
        {
            attrData.WuJiDefence = packet.WuJiDefence;
        }
        // This continues the numbered DamageIncPercent series that stopped at 8 above. Index 18 is
        // the highest this handler copies.
        if (packet.DamageIncPercent9Specified)
        {
            attrData.DamageIncPercent9 = packet.DamageIncPercent9;
        }
        if (packet.DamageIncPercent10Specified)
        {
            attrData.DamageIncPercent10 = packet.DamageIncPercent10;
        }
        if (packet.DamageIncPercent11Specified)
        {
            attrData.DamageIncPercent11 = packet.DamageIncPercent11;
        }
        if (packet.DamageIncPercent12Specified)
        {
            attrData.DamageIncPercent12 = packet.DamageIncPercent12;
        }
        if (packet.DamageIncPercent13Specified)
        {
            attrData.DamageIncPercent13 = packet.DamageIncPercent13;
        }
        if (packet.DamageIncPercent14Specified)
        {
            attrData.DamageIncPercent14 = packet.DamageIncPercent14;
        }
        if (packet.DamageIncPercent15Specified)
        {
            attrData.DamageIncPercent15 = packet.DamageIncPercent15;
        }
        if (packet.DamageIncPercent16Specified)
        {
            attrData.DamageIncPercent16 = packet.DamageIncPercent16;
        }
        if (packet.DamageIncPercent17Specified)
        {
            attrData.DamageIncPercent17 = packet.DamageIncPercent17;
        }
        if (packet.DamageIncPercent18Specified)
        {
            attrData.DamageIncPercent18 = packet.DamageIncPercent18;
        }
        // This continues the PMDamageDecPercent series that stopped at 7 above. Index 19 is the
        // last this handler copies.
        if (packet.PMDamageDecPercent8Specified)
        {
            attrData.PMDamageDecPercent8 = packet.PMDamageDecPercent8;
        }
        if (packet.PMDamageDecPercent9Specified)
        {
            attrData.PMDamageDecPercent9 = packet.PMDamageDecPercent9;
        }
        if (packet.PMDamageDecPercent10Specified)
        {
            attrData.PMDamageDecPercent10 = packet.PMDamageDecPercent10;
        }
        if (packet.PMDamageDecPercent11Specified)
        {
            attrData.PMDamageDecPercent11 = packet.PMDamageDecPercent11;
        }
        if (packet.PMDamageDecPercent12Specified)
        {
            attrData.PMDamageDecPercent12 = packet.PMDamageDecPercent12;
        }
        if (packet.PMDamageDecPercent13Specified)
        {
            attrData.PMDamageDecPercent13 = packet.PMDamageDecPercent13;
        }
        if (packet.PMDamageDecPercent14Specified)
        {
            attrData.PMDamageDecPercent14 = packet.PMDamageDecPercent14;
        }
        if (packet.PMDamageDecPercent15Specified)
        {
            attrData.PMDamageDecPercent15 = packet.PMDamageDecPercent15;
        }
        if (packet.PMDamageDecPercent16Specified)
        {
            attrData.PMDamageDecPercent16 = packet.PMDamageDecPercent16;
        }
        if (packet.PMDamageDecPercent17Specified)
        {
            attrData.PMDamageDecPercent17 = packet.PMDamageDecPercent17;
        }
        if (packet.PMDamageDecPercent18Specified)
        {
            attrData.PMDamageDecPercent18 = packet.PMDamageDecPercent18;
        }
        if (packet.PMDamageDecPercent19Specified)
        {
            attrData.PMDamageDecPercent19 = packet.PMDamageDecPercent19;
        }
        if (packet.BasePMDefenceSpecified)
        {
            attrData.BasePMDefence = packet.BasePMDefence;
        }
        if (packet.ShenTongPVPDamageIncPercentSpecified)
        {
            attrData.ShenTongPVPDamageIncPercent = packet.ShenTongPVPDamageIncPercent;
        }
        // ShenTong has one PVP field and two numbered PVE fields, each copied on its own flag.
        if (packet.ShenTongPVEDamageIncPercent1Specified)
        {
            attrData.ShenTongPVEDamageIncPercent1 = packet.ShenTongPVEDamageIncPercent1;
        }
        if (packet.ShenTongPVEDamageIncPercent2Specified)
        {
            attrData.ShenTongPVEDamageIncPercent2 = packet.ShenTongPVEDamageIncPercent2;
        }
        // Healing increase and decrease each come as five numbered fields, 1 to 5. They are copied
        // one by one, with no shared flag between them.
        if (packet.HealingIncPercent1Specified)
        {
            attrData.HealingIncPercent1 = packet.HealingIncPercent1;
        }
        if (packet.HealingIncPercent2Specified)
        {
            attrData.HealingIncPercent2 = packet.HealingIncPercent2;
        }
        if (packet.HealingIncPercent3Specified)
        {
            attrData.HealingIncPercent3 = packet.HealingIncPercent3;
        }
        if (packet.HealingIncPercent4Specified)
        {
            attrData.HealingIncPercent4 = packet.HealingIncPercent4;
        }
        if (packet.HealingIncPercent5Specified)
        {
            attrData.HealingIncPercent5 = packet.HealingIncPercent5;
        }
        if (packet.HealingDecPercent1Specified)
        {
            attrData.HealingDecPercent1 = packet.HealingDecPercent1;
        }
        if (packet.HealingDecPercent2Specified)
        {
            attrData.HealingDecPercent2 = packet.HealingDecPercent2;
        }
        if (packet.HealingDecPercent3Specified)
        {
            attrData.HealingDecPercent3 = packet.HealingDecPercent3;
        }
        if (packet.HealingDecPercent4Specified)
        {
            attrData.HealingDecPercent4 = packet.HealingDecPercent4;
        }
        if (packet.HealingDecPercent5Specified)
        {
            attrData.HealingDecPercent5 = packet.HealingDecPercent5;
        }
        if (packet.DecAddHpDecPercentSpecified)
        {
            attrData.DecAddHpDecPercent = packet.DecAddHpDecPercent;
        }
        if (packet.RecoverLGValueIncPercentSpecified)
        {
            attrData.RecoverLGValueIncPercent = packet.RecoverLGValueIncPercent;
        }
        if (packet.RealmSuppressPercentSpecified)
        {
            attrData.RealmSuppressPercent = packet.RealmSuppressPercent;
        }
        if (packet.RealmResistPercentSpecified)
        {
            attrData.RealmResistPercent = packet.RealmResistPercent;
        }
        // Each of the three Xing groups has an attack, a defense and, further on, an increase
        // percent. All nine fields have separate flags.
        if (packet.XingHuoAttackSpecified)
        {
            attrData.XingHuoAttack = packet.XingHuoAttack;
        }
        if (packet.XingHuoDefenseSpecified)
        {
            attrData.XingHuoDefense = packet.XingHuoDefense;
        }
        if (packet.XingHuiAttackSpecified)
        {
            attrData.XingHuiAttack = packet.XingHuiAttack;
        }
        if (packet.XingHuiDefenseSpecified)
        {
            attrData.XingHuiDefense = packet.XingHuiDefense;
        }
        if (packet.XingHunAttackSpecified)
        {
            attrData.XingHunAttack = packet.XingHunAttack;
        }
        if (packet.XingHunDefenseSpecified)
        {
            attrData.XingHunDefense = packet.XingHunDefense;
        }
        if (packet.XingHuoIncPercentSpecified)
        {
            attrData.XingHuoIncPercent = packet.XingHuoIncPercent;
        }
        if (packet.XingHuiIncPercentSpecified)
        {
            attrData.XingHuiIncPercent = packet.XingHuiIncPercent;
        }
        if (packet.XingHunIncPercentSpecified)
        {
            attrData.XingHunIncPercent = packet.XingHunIncPercent;
        }
        if (packet.ShenWangZhanJiaAttackSpecified)
        {
            attrData.ShenWangZhanJiaAttack = packet.ShenWangZhanJiaAttack;
        }
        if (packet.ShenWangZhanJiaDefenseSpecified)
        {
            // The packet spells this field Defense while the stored field is
            // ShenWangZhanJiaDefence, so a search for one spelling will not find the other.
            attrData.ShenWangZhanJiaDefence = packet.ShenWangZhanJiaDefense;
        }
        // The three WarPet fields are independent; a message may set the critical value without
        // the attack values, or the reverse.
        if (packet.WarPetAttackSpecified)
        {
            attrData.WarPetAttack = packet.WarPetAttack;
        }
        if (packet.WarPetAttDamIncSpecified)
        {
            attrData.WarPetAttDamInc = packet.WarPetAttDamInc;
        }
        if (packet.WarPetCriticalSpecified)
        {
            attrData.WarPetCritical = packet.WarPetCritical;
        }
        if (packet.ShenWangZhanJiaDamIncSpecified)
        {
            attrData.ShenWangZhanJiaDamInc = packet.ShenWangZhanJiaDamInc;
        }
        if (packet.SoulRingAttackSpecified)
        {
            attrData.SoulRingAttack = packet.SoulRingAttack;
        }
        if (packet.SoulRingDamIncSpecified)
        {
            attrData.SoulRingDamInc = packet.SoulRingDamInc;
        }
        // The ShenYu and ShenJi fields, four of each, are copied one by one, and no field is
        // checked against another.
        if (packet.ShenYuHitPercentSpecified)
        {
            attrData.ShenYuHitPercent = packet.ShenYuHitPercent;
        }
        if (packet.ShenYuMissPercentSpecified)
        {
            attrData.ShenYuMissPercent = packet.ShenYuMissPercent;
        }
        if (packet.ShenYuPercentSpecified)
        {
            attrData.ShenYuPercent = packet.ShenYuPercent;
        }
        if (packet.ShenYuIncPercentSpecified)
        {
            attrData.ShenYuIncPercent = packet.ShenYuIncPercent;
        }
        if (packet.ShenJiPercentSpecified)
        {
            attrData.ShenJiPercent = packet.ShenJiPercent;
        }
        if (packet.ShenJiDelPercentSpecified)
        {
            attrData.ShenJiDelPercent = packet.ShenJiDelPercent;
        }
        if (packet.ShenJiDamIncPercentSpecified)
        {
            attrData.ShenJiDamIncPercent = packet.ShenJiDamIncPercent;
        }
        if (packet.ShenJiDamDelPercentSpecified)
        {
            attrData.ShenJiDamDelPercent = packet.ShenJiDamDelPercent;
        }
        // The Gold fields come as attack and defence pairs for six elements, Electric, Forst,
        // Snow, Ice, Fire and Thunder, giving twelve flags in all.
        if (packet.GoldAttackElectricSpecified)
        {
            attrData.GoldAttackElectric = packet.GoldAttackElectric;
        }
        if (packet.GoldDefenceElectricSpecified)
        {
            attrData.GoldDefenceElectric = packet.GoldDefenceElectric;
        }
        if (packet.GoldAttackForstSpecified)
        {
            attrData.GoldAttackForst = packet.GoldAttackForst;
        }
        if (packet.GoldDefenceForstSpecified)
        {
            attrData.GoldDefenceForst = packet.GoldDefenceForst;
        }
        if (packet.GoldAttackSnowSpecified)
        {
            attrData.GoldAttackSnow = packet.GoldAttackSnow;
        }
        if (packet.GoldDefenceSnowSpecified)
        {
            attrData.GoldDefenceSnow = packet.GoldDefenceSnow;
        }
        if (packet.GoldAttackIceSpecified)
        {
            attrData.GoldAttackIce = packet.GoldAttackIce;
        }
        if (packet.GoldDefenceIceSpecified)
        {
            attrData.GoldDefenceIce = packet.GoldDefenceIce;
        }
        if (packet.GoldAttackFireSpecified)
        {
            attrData.GoldAttackFire = packet.GoldAttackFire;
        }
        if (packet.GoldDefenceFireSpecified)
        {
            attrData.GoldDefenceFire = packet.GoldDefenceFire;
        }
        if (packet.GoldAttackThunderSpecified)
        {
            attrData.GoldAttackThunder = packet.GoldAttackThunder;
        }
        if (packet.GoldDefenceThunderSpecified)
        {
            attrData.GoldDefenceThunder = packet.GoldDefenceThunder;
        }
        // Here, and for the two PVP fields and the God defence field just below, the packet value
        // is stored in a field whose name ends in 1. A search by the packet's field name alone
        // will miss where the value is kept.
        if (packet.GodAttackDamIncPercnetSpecified)
        {
            attrData.GodAttackDamIncPercnet1 = packet.GodAttackDamIncPercnet;
        }
        if (packet.PVPDamIncPercentSpecified)
        {
            attrData.PVPDamIncPercent1 = packet.PVPDamIncPercent;
        }
        if (packet.PVPDamDelPercentSpecified)
        {
            attrData.PVPDamDelPercent1 = packet.PVPDamDelPercent;
        }
        // This rate is copied the same way as the combat fields. The ExpRate stored on the pool
        // further down is a separate value.
        if (packet.YuanShenAddExpRateSpecified)
        {
            attrData.YuanShenAddExpRate = packet.YuanShenAddExpRate;
        }
        if (packet.GodDefenceDamDelPercentSpecified)
        {
            attrData.GodDefenceDamDelPercent1 = packet.GodDefenceDamDelPercent;
        }
        if (packet.HuiXinHitDecRateSpecified)
        {
            attrData.HuiXinHitDecRate = packet.HuiXinHitDecRate;
        }
        if (packet.HuiXinDamageDecPercentSpecified)
        {
            attrData.HuiXinDamageDecPercent = packet.HuiXinDamageDecPercent;
        }
        // The Ex fields form a block of their own, from ExHpMax down to ExIgnoreDefAntiPercent.
        // ExHpMax takes no part in the HP clamp above, which reads only MaxHP and CurHp.
        if (packet.ExHpMaxSpecified)
        {
            attrData.ExHpMax = packet.ExHpMax;
        }
        if (packet.ExPMAttackSpecified)
        {
            attrData.ExPMAttack = packet.ExPMAttack;
        }
        if (packet.ExPMDefenceSpecified)
        {
            attrData.ExPMDefence = packet.ExPMDefence;
        }
        if (packet.ExHitSpecified)
        {
            attrData.ExHit = packet.ExHit;
        }
        // Absolute hit and miss percentages are stored next to the flat ExHit and ExMiss values,
        // and this handler does not combine them.
        if (packet.ExAbsoluteHitPercentSpecified)
        {
            attrData.ExAbsoluteHitPercent = packet.ExAbsoluteHitPercent;
        }
        if (packet.ExMissSpecified)
        {
            attrData.ExMiss = packet.ExMiss;
        }
        if (packet.ExAbsoluteMissPercentSpecified)
        {
            attrData.ExAbsoluteMissPercent = packet.ExAbsoluteMissPercent;
        }
        if (packet.ExCriticalSpecified)
        {
            attrData.ExCritical = packet.ExCritical;
        }
        if (packet.ExDeCriticalSpecified)
        {
            attrData.ExDeCritical = packet.ExDeCritical;
        }
        if (packet.ExCritDamIncSpecified)
        {
            attrData.ExCritDamInc = packet.ExCritDamInc;
        }
        if (packet.ExCritDamDecSpecified)
        {
            attrData.ExCritDamDec = packet.ExCritDamDec;
        }
        if (packet.ExHuiXinHitRateSpecified)
        {
            attrData.ExHuiXinHitRate = packet.ExHuiXinHitRate;
        }
        if (packet.ExHuiXinHitDecRateSpecified)
        {
            attrData.ExHuiXinHitDecRate = packet.ExHuiXinHitDecRate;
        }
        if (packet.ExHXDamageIncPercentSpecified)
        {
            attrData.ExHXDamageIncPercent = packet.ExHXDamageIncPercent;
        }
        if (packet.ExHuiXinDamageDecPrecentSpecified)
        {
            attrData.ExHuiXinDamageDecPrecent = packet.ExHuiXinDamageDecPrecent;
        }
        if (packet.ExPenetrationPercentSpecified)
        {
            attrData.ExPenetrationPercent = packet.ExPenetrationPercent;
        }
        if (packet.ExBlockPercentSpecified)
        {
            attrData.ExBlockPercent = packet.ExBlockPercent;
        }
        if (packet.ExBlockIncPercentSpecified)
        {
            attrData.ExBlockIncPercent = packet.ExBlockIncPercent;
        }
        if (packet.ExBlockDecPercentSpecified)
        {
            attrData.ExBlockDecPercent = packet.ExBlockDecPercent;
        }
        if (packet.ExSkillDamageIncPercentSpecified)
        {
            attrData.ExSkillDamageIncPercent = packet.ExSkillDamageIncPercent;
        }
        if (packet.ExSkillDamageDelPercentSpecified)
        {
            attrData.ExSkillDamageDelPercent = packet.ExSkillDamageDelPercent;
        }
        if (packet.ExSkillIncPercentSpecified)
        {
            attrData.ExSkillIncPercent = packet.ExSkillIncPercent;
        }
        if (packet.ExSkillDecPercentSpecified)
        {
            attrData.ExSkillDecPercent = packet.ExSkillDecPercent;
        }
        if (packet.ExDefenceDecPercentSpecified)
        {
            attrData.ExDefenceDecPercent = packet.ExDefenceDecPercent;
        }
        if (packet.ExDefenceDecAntiPercentSpecified)
        {
            attrData.ExDefenceDecAntiPercent = packet.ExDefenceDecAntiPercent;
        }
        if (packet.ExDamageIncSpecified)
        {
            attrData.ExDamageInc = packet.ExDamageInc;
        }
        if (packet.ExDamageDecSpecified)
        {
            attrData.ExDamageDec = packet.ExDamageDec;
        }
        if (packet.ExHpDecMaxPercentSpecified)
        {
            attrData.ExHpDecMaxPercent = packet.ExHpDecMaxPercent;
        }
        if (packet.ExHpDecAntiMaxPercentSpecified)
        {
            attrData.ExHpDecAntiMaxPercent = packet.ExHpDecAntiMaxPercent;
        }
        if (packet.ExDamageIncPercentSpecified)
        {
            attrData.ExDamageIncPercent = packet.ExDamageIncPercent;
        }
        if (packet.ExDamageDecPercentSpecified)
        {
            attrData.ExDamageDecPercent = packet.ExDamageDecPercent;
        }
        if (packet.ExDamageIncBuffPercentSpecified)
        {
            attrData.ExDamageIncBuffPercent = packet.ExDamageIncBuffPercent;
        }
        if (packet.ExDamageDecBuffPercentSpecified)
        {
            attrData.ExDamageDecBuffPercent = packet.ExDamageDecBuffPercent;
        }
        // The Ex PVP fields come as increase and decrease pairs, each with a separate buff
        // variant, so four flags are checked one by one.
        if (packet.ExPVPDamageIncPercentSpecified)
        {
            attrData.ExPVPDamageIncPercent = packet.ExPVPDamageIncPercent;
        }
        if (packet.ExPVPDamageDecPercentSpecified)
        {
            attrData.ExPVPDamageDecPercent = packet.ExPVPDamageDecPercent;
        }
        if (packet.ExPVPDamageIncBuffPercentSpecified)
        {
            attrData.ExPVPDamageIncBuffPercent = packet.ExPVPDamageIncBuffPercent;
        }
        if (packet.ExPVPDamageDecBuffPercentSpecified)
        {
            attrData.ExPVPDamageDecBuffPercent = packet.ExPVPDamageDecBuffPercent;
        }
        if (packet.ExIgnoreDefPercentSpecified)
        {
            attrData.ExIgnoreDefPercent = packet.ExIgnoreDefPercent;
        }
        if (packet.ExIgnoreDefAntiPercentSpecified)
        {
            attrData.ExIgnoreDefAntiPercent = packet.ExIgnoreDefAntiPercent;
        }
        // The three fashion percentages, for HP, PM attack and PM defence, follow the same
        // copy-on-flag rule as the rest.
        if (packet.HpIncPercentByFashionSpecified)
        {
            attrData.HpIncPercentByFashion = packet.HpIncPercentByFashion;
        }
        if (packet.PMAttackIncPercentByFashionSpecified)
        {
            attrData.PMAttackIncPercentByFashion = packet.PMAttackIncPercentByFashion;
        }
        if (packet.PMDefenceIncPercentByFashionSpecified)
        {
            attrData.PMDefenceIncPercentByFashion = packet.PMDefenceIncPercentByFashion;
        }
        // OCMinutes and ExpRate are stored on the player data pool itself, not on the role
        // attribute data, so code that reads them must look there.
        if (packet.OCMinutesSpecified)
        {
            playerData.OCMinutes = packet.OCMinutes;
        }
        if (packet.ExpRateSpecified)
        {
            playerData.ExpRate = packet.ExpRate;
        }
        // The LingGang value goes into its own data block. Its change event fires only when the
        // field is present, and only after the value is stored.
        if (packet.LingGangValueSpecified)
        {
            playerData.LingGangData.LingGangValue = packet.LingGangValue;
            CEventManager.Instance.FireEvent(EEventType.Event_LingGangValueChange);
        }

        if (packet.CombatPowerSpecified)
        {
            // The old value must be read before the assignment. In the reverse order, the
            // difference passed to the event would always be zero.
            long oldCombatPower = attrData.CombatValue;
            attrData.CombatValue = packet.CombatPower;
            // With ShowAttrChange the board counts up from the old value to the new one; without
            // it the new value shows at once.
            if (packet.ShowAttrChange && packet.CombatPower > oldCombatPower)
            {
                // The arguments are the starting value and the gain. Example: old 5000 and new
                // 5600 with ShowAttrChange set, so the event carries 5000 and 600.
                CEventManager.Instance.FireEvent<long, long>(EEventType.Event_CombatPower, oldCombatPower, packet.CombatPower - oldCombatPower);
            }
            else
            {
                // This branch also takes increases sent without ShowAttrChange, and any drop or
                // unchanged value even when the flag is set. For 5600 falling to 5000 the event
                // carries 5000 and 0.
                CEventManager.Instance.FireEvent<long, long>(EEventType.Event_CombatPower, packet.CombatPower, 0L);
            }
            // The delay time is reset to zero whenever a combat power arrives, whichever event
            // branch ran.
            playerData.CombatPowerDelayTime = 0f;
        }

        // This runs after every stored value is updated, so the check sees the final state. It
        // runs even for a message that sets no field at all.
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
