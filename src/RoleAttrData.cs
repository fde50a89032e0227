/*
 * The player's values sit in plain public fields, most with no logic, so any holder of the
 * instance reads or writes them directly with no range check or change event. Level, MenPai, Sex
 * and the two ShenWangZhanJia values add pass-through properties over m_ backing fields, so the
 * field and its property are one piece of state. MaxExp and MaxLingGangValue store nothing: each
 * read looks up a table row, so they follow the current levels without a refresh. The four Get
 * methods return chosen sheet fields, and CleanUp writes zero back to the stored fields.
 */
using Garrevex;

/// <summary>
/// The main player's own attributes: level, school, sex, experience, AP and HP, and the full
/// attribute sheet that the server's detail answer (GCDetailAttribHandler) copies in field by field.
/// The panels read the values as stored; percent values are in the server's units (hundredths of a
/// percent), which UIManager.GetAttrValueTxt formats by property type.
/// </summary>
public class RoleAttrData
{
    // Who.
    public int m_nLevel;
    /// <summary>
    /// Public like m_nLevel, so outside code may set it here or through MenPai; both paths reach
    /// this one field.
    /// </summary>
    public int m_MenPai;
    public int m_Sex;

    /// <summary>
    /// Pass-through only: setting Level does no validation and raises nothing, but it changes which
    /// LevelExp row MaxExp reads on its next call.
    /// </summary>
    public int Level
    {
        get { return m_nLevel; }
        set { m_nLevel = value; }
    }

    public int MenPai
    {
        get { return m_MenPai; }
        set { m_MenPai = value; }
    }

    public int Sex
    {
        get { return m_Sex; }
        set { m_Sex = value; }
    }

    // Experience and AP.
    public long CurExp;
    public int OffLineExp;
    public int CurAp;
    public int MaxAp;

    /// <summary>
    /// The experience needed for the next level, from the LevelExp table (row 10000 + level); 0 when
    /// the table has no row for the level.
    /// </summary>
    public long MaxExp
    {
        // Nothing is cached; each get repeats the table lookup, so it matches m_nLevel at that
        // moment. Example: level 35 reads row 10035; after CleanUp the level is 0 and the lookup
        // uses row 10000.
        get
        {
            Tab_LevelExp tabLevelExp = DataInstance<Tab_LevelExp>.Instance.GetDataById(10000 + m_nLevel);
            // A lookup that finds no row gives 0 rather than an exception.
            return tabLevelExp != null ? tabLevelExp.Exp : 0;
        }
    }

    // HP, speed and combat power.
    public long MaxHP;
    /// <summary>
    /// Both HP fields are long, so values past int's 2,147,483,647 limit fit; most fields of the
    /// sheet below are int.
    /// </summary>
    public long CurHp;
    public float MoveSpeed;
    public long CombatValue;

    // Base values of the guild formation's percent bonuses (GC_GetNewBaseAttr_Ret).
    public int BaseMaxHp;
    /// <summary>
    /// Together with BaseMaxHp these keep only the base values; this class applies no percent bonus
    /// to them.
    /// </summary>
    public int BaseHit;
    public int BaseMiss;

    /// <summary>
    /// The most spirit-shield (灵罡) points the player can hold: the LingGangBase row of the player's
    /// LingGang level. 0 before LingGang opens, which hides the shield bar.
    /// </summary>
    public long MaxLingGangValue
    {
        // Like MaxExp, computed on each read and never stored, so CleanUp has nothing to reset
        // here; it follows PlayerDataPool.LingGangData at the moment of the call.
        get
        {
            // The row id is the LingGang level itself, with no 10000 offset as MaxExp uses:
            // LingGang level 3 reads row 3.
            Tab_LingGangBase tabLingGang = DataInstance<Tab_LingGangBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.LingGangData.LingGangLevel);
            return tabLingGang != null ? tabLingGang.MaxLingGangPoint : 0;
        }
    }

    // 神王战甲.
    public int m_ShenWangZhanJiaAttack;
    public int m_ShenWangZhanJiaDefence;

    /// <summary>
    /// Pass-through over m_ShenWangZhanJiaAttack; the field is public too, so both give the same
    /// value, and CleanUp resets it through the field.
    /// </summary>
    public int ShenWangZhanJiaAttack
    {
        get { return m_ShenWangZhanJiaAttack; }
        set { m_ShenWangZhanJiaAttack = value; }
    }

    public int ShenWangZhanJiaDefence
    {
        get { return m_ShenWangZhanJiaDefence; }
        set { m_ShenWangZhanJiaDefence = value; }
    }

    // The attribute sheet, in the order of the server's detail answer.
    public int PAttack;
    /// <summary>
    /// Sheet fields are public ints apart from a few wider types noted below; a write goes straight
    /// in and the getters further down return it as stored.
    /// </summary>
    public int MAttack;
    public int Hit;
    public int Miss;
    public int Critical;
    public int Penetrate;
    public int Tenacity;
    public int CritDamInc;
    public int CritDamDec;
    /// <summary>
    /// Percent fields such as this one hold the server's raw integer; this class does no division
    /// or scaling on them.
    /// </summary>
    public int HpMaxPercent;
    public int PAttackPercent;
    public int MAttackPercent;
    public int DamageIncPercent;
    /// <summary>
    /// PMAttack is the one long in this part of the sheet, so it can hold attack values past int
    /// range that its int neighbours could not.
    /// </summary>
    public long PMAttack;
    public int PMDefence;
    public int PMAttackPercent;
    public int PMDefencePercent;
    public int NormalBattleHealing;
    public int PMDamageDecPercent;
    public int MissIncPercent;
    /// <summary>
    /// AttackSpeed is a float among ints; CleanUp resets it with 0f.
    /// </summary>
    public float AttackSpeed;
    public int MoneyDropPercent;
    public int EquipDropPercent;
    public int ElemAttack;
    public int ElemDefence;
    public int HuiXinHitRate;
    public int HXDamageIncPercent;
    public int CurActivityNum;
    public int AutoPickUp;
    public int StarSoulAttack;
    public int DamageInc;
    public int DamageDec;
    public int PMDefenceIncPercentByArmor;
    public int HpMaxIncPercentByArmor;
    public int PMAttackIncPercentByWeapon;
    public int RealPMDefence;
    /// <summary>
    /// DamageIncPercent1 to 8 form a numbered run; GetDamageUpPercent returns number 7 of it.
    /// </summary>
    public int DamageIncPercent1;
    public int DamageIncPercent2;
    public int DamageIncPercent3;
    public int DamageIncPercent4;
    public int DamageIncPercent5;
    public int DamageIncPercent6;
    public int DamageIncPercent7;
    public int DamageIncPercent8;
    /// <summary>
    /// PMDamageDecPercent1 to 7 form a numbered run; GetPMDamageDownPercent returns number 6 of it.
    /// </summary>
    public int PMDamageDecPercent1;
    public int PMDamageDecPercent2;
    public int PMDamageDecPercent3;
    public int PMDamageDecPercent4;
    public int PMDamageDecPercent5;
    public int PMDamageDecPercent6;
    public int PMDamageDecPercent7;
    public int ShanBiLv;
    public int BlockPercent;
    public int BlockIncPercent;
    public int BlockDecPercent;
    public int PenetrationPercent;
    public int SkillDamageDelPercent;
    public int PVPDamageIncPercent;
    public int PVPDamageDecPercent;
    public int BaoShiPMAttackIncPercent;
    public int BaoShiHpMaxIncPercent;
    public int DeCritical;
    public int SkillDamageIncPercent;
    public int AttackRecoverHp;
    public int XuanMingAttack;
    public int XuanMingDefence;
    public int ChunYangAttack;
    public int ChunYangDefence;
    public int WuJiAttack;
    public int WuJiDefence;
    /// <summary>
    /// The damage-increase run continues here with 9 to 18, after the WuJi pair, so it does not sit
    /// next to 1 to 8.
    /// </summary>
    public int DamageIncPercent9;
    public int DamageIncPercent10;
    public int DamageIncPercent11;
    public int DamageIncPercent12;
    public int DamageIncPercent13;
    public int DamageIncPercent14;
    public int DamageIncPercent15;
    public int DamageIncPercent16;
    public int DamageIncPercent17;
    public int DamageIncPercent18;
    /// <summary>
    /// Likewise 8 to 19 of the damage-reduction run sit here, apart from 1 to 7.
    /// </summary>
    public int PMDamageDecPercent8;
    public int PMDamageDecPercent9;
    public int PMDamageDecPercent10;
    public int PMDamageDecPercent11;
    public int PMDamageDecPercent12;
    public int PMDamageDecPercent13;
    public int PMDamageDecPercent14;
    public int PMDamageDecPercent15;
    public int PMDamageDecPercent16;
    public int PMDamageDecPercent17;
    public int PMDamageDecPercent18;
    public int PMDamageDecPercent19;
    /// <summary>
    /// BasePMDefence is a separate field beside PMDefence and RealPMDefence; this class derives
    /// none of the three from the others.
    /// </summary>
    public int BasePMDefence;
    public int ShenTongPVPDamageIncPercent;
    public int ShenTongPVEDamageIncPercent1;
    public int ShenTongPVEDamageIncPercent2;
    public int HealingIncPercent1;
    public int HealingIncPercent2;
    public int HealingIncPercent3;
    public int HealingIncPercent4;
    public int HealingIncPercent5;
    public int HealingDecPercent1;
    public int HealingDecPercent2;
    public int HealingDecPercent3;
    public int HealingDecPercent4;
    public int HealingDecPercent5;
    public int DecAddHpDecPercent;
    public int RecoverLGValueIncPercent;
    public int RealmSuppressPercent;
    public int RealmResistPercent;
    public int XingHuoAttack;
    public int XingHuoDefense;
    public int XingHuiAttack;
    public int XingHuiDefense;
    public int XingHunAttack;
    public int XingHunDefense;
    public int XingHuoIncPercent;
    public int XingHuiIncPercent;
    public int XingHunIncPercent;
    public int WarPetAttack;
    public int WarPetAttDamInc;
    public int WarPetCritical;
    public int ShenWangZhanJiaDamInc;
    public int SoulRingAttack;
    public int SoulRingDamInc;
    public int ShenYuHitPercent;
    public int ShenYuMissPercent;
    public int ShenYuPercent;
    public int ShenYuIncPercent;
    public int ShenJiPercent;
    public int ShenJiDelPercent;
    public int ShenJiDamIncPercent;
    public int ShenJiDamDelPercent;
    /// <summary>
    /// Six element pairs follow, attack before defence in each, and CleanUp resets them in the same
    /// order.
    /// </summary>
    public int GoldAttackElectric;
    public int GoldDefenceElectric;
    public int GoldAttackForst;
    public int GoldDefenceForst;
    public int GoldAttackSnow;
    public int GoldDefenceSnow;
    public int GoldAttackIce;
    public int GoldDefenceIce;
    public int GoldAttackFire;
    public int GoldDefenceFire;
    public int GoldAttackThunder;
    public int GoldDefenceThunder;
    public int GodAttackDamIncPercnet1;
    public int PVPDamIncPercent1;
    public int PVPDamDelPercent1;
    public int YuanShenAddExpRate;
    public int GodDefenceDamDelPercent1;
    public int HuiXinHitDecRate;
    public int HuiXinDamageDecPercent;
    /// <summary>
    /// ExHpMax is a long like MaxHP, while the other Ex fields are int.
    /// </summary>
    public long ExHpMax;
    public int ExPMAttack;
    public int ExPMDefence;
    public int ExHit;
    public int ExAbsoluteHitPercent;
    public int ExMiss;
    public int ExAbsoluteMissPercent;
    public int ExCritical;
    public int ExDeCritical;
    public int ExCritDamInc;
    public int ExCritDamDec;
    public int ExHuiXinHitRate;
    public int ExHuiXinHitDecRate;
    public int ExHXDamageIncPercent;
    public int ExHuiXinDamageDecPrecent;
    public int ExPenetrationPercent;
    public int ExBlockPercent;
    public int ExBlockIncPercent;
    public int ExBlockDecPercent;
    public int ExSkillDamageIncPercent;
    public int ExSkillDamageDelPercent;
    public int ExSkillIncPercent;
    public int ExSkillDecPercent;
    public int ExDefenceDecPercent;
    public int ExDefenceDecAntiPercent;
    public int ExDamageInc;
    public int ExDamageDec;
    public int ExHpDecMaxPercent;
    public int ExHpDecAntiMaxPercent;
    public int ExDamageIncPercent;
    public int ExDamageDecPercent;
    public int ExDamageIncBuffPercent;
    public int ExDamageDecBuffPercent;
    public int ExPVPDamageIncPercent;
    public int ExPVPDamageDecPercent;
    public int ExPVPDamageIncBuffPercent;
    public int ExPVPDamageDecBuffPercent;
    public int ExIgnoreDefPercent;
    public int ExIgnoreDefAntiPercent;
    public int HpIncPercentByFashion;
    public int PMAttackIncPercentByFashion;
    public int PMDefenceIncPercentByFashion;
    public int GodAttackAddPercent;
    public int GodDefenceAddPercent;

    /// <summary>All-damage increase (EProperty_DamageIncPercent).</summary>
    public int GetDamageIncPercent()
    {
        // Returns the field unchanged; no scaling from the server's units happens here.
        return DamageIncPercent;
    }

    /// <summary>All-damage reduction (EProperty_PMDamageDecPercent).</summary>
    public int GetPMDamageDecPercent()
    {
        return PMDamageDecPercent;
    }

    /// <summary>Damage increase shown as EProperty_DamageIncPercent7.</summary>
    public int GetDamageUpPercent()
    {
        // Reads DamageIncPercent7 at call time, so a later write to that field shows at once;
        // nothing is cached.
        return DamageIncPercent7;
    }

    /// <summary>Damage reduction shown as EProperty_PMDamageDecPercent6.</summary>
    public int GetPMDamageDownPercent()
    {
        // Reads PMDamageDecPercent6 at call time in the same way, with no caching or scaling.
        return PMDamageDecPercent6;
    }

    /// <summary>
    /// Back to a fresh character's values (the player data pool calls this on reset).
    /// </summary>
    public void CleanUp()
    {
        // Writes the backing fields directly, which equals going through the Level, MenPai and Sex
        // setters since they only assign. After this, MaxExp looks up row 10000.
        m_nLevel = 0;
        m_MenPai = 0;
        m_Sex = 0;
        CurExp = 0;
        OffLineExp = 0;
        CurAp = 0;
        MaxAp = 0;
        MaxHP = 0;
        CurHp = 0;
        // MoveSpeed and AttackSpeed are floats, hence 0f.
        MoveSpeed = 0f;
        CombatValue = 0;
        BaseMaxHp = 0;
        BaseHit = 0;
        BaseMiss = 0;
        m_ShenWangZhanJiaAttack = 0;
        m_ShenWangZhanJiaDefence = 0;
        // The sheet is reset in declaration order, which makes a new field easy to match here; a
        // field added above but not here would keep the previous character's value after a reset.
        PAttack = 0;
        MAttack = 0;
        Hit = 0;
        Miss = 0;
        Critical = 0;
        Penetrate = 0;
        Tenacity = 0;
        CritDamInc = 0;
        CritDamDec = 0;
        HpMaxPercent = 0;
        PAttackPercent = 0;
        MAttackPercent = 0;
        DamageIncPercent = 0;
        PMAttack = 0;
        PMDefence = 0;
        PMAttackPercent = 0;
        PMDefencePercent = 0;
        NormalBattleHealing = 0;
        PMDamageDecPercent = 0;
        MissIncPercent = 0;
        AttackSpeed = 0f;
        MoneyDropPercent = 0;
        EquipDropPercent = 0;
        ElemAttack = 0;
        ElemDefence = 0;
        HuiXinHitRate = 0;
        HXDamageIncPercent = 0;
        CurActivityNum = 0;
        AutoPickUp = 0;
        StarSoulAttack = 0;
        DamageInc = 0;
        DamageDec = 0;
        PMDefenceIncPercentByArmor = 0;
        HpMaxIncPercentByArmor = 0;
        PMAttackIncPercentByWeapon = 0;
        RealPMDefence = 0;
        DamageIncPercent1 = 0;
        DamageIncPercent2 = 0;
        DamageIncPercent3 = 0;
        DamageIncPercent4 = 0;
        DamageIncPercent5 = 0;
        DamageIncPercent6 = 0;
        DamageIncPercent7 = 0;
        DamageIncPercent8 = 0;
        PMDamageDecPercent1 = 0;
        PMDamageDecPercent2 = 0;
        PMDamageDecPercent3 = 0;
        PMDamageDecPercent4 = 0;
        PMDamageDecPercent5 = 0;
        PMDamageDecPercent6 = 0;
        PMDamageDecPercent7 = 0;
        ShanBiLv = 0;
        BlockPercent = 0;
        BlockIncPercent = 0;
        BlockDecPercent = 0;
        PenetrationPercent = 0;
        SkillDamageDelPercent = 0;
        PVPDamageIncPercent = 0;
        PVPDamageDecPercent = 0;
        BaoShiPMAttackIncPercent = 0;
        BaoShiHpMaxIncPercent = 0;
        DeCritical = 0;
        SkillDamageIncPercent = 0;
        AttackRecoverHp = 0;
        XuanMingAttack = 0;
        XuanMingDefence = 0;
        ChunYangAttack = 0;
        ChunYangDefence = 0;
        WuJiAttack = 0;
        WuJiDefence = 0;
        DamageIncPercent9 = 0;
        DamageIncPercent10 = 0;
        DamageIncPercent11 = 0;
        DamageIncPercent12 = 0;
        DamageIncPercent13 = 0;
        DamageIncPercent14 = 0;
        DamageIncPercent15 = 0;
        DamageIncPercent16 = 0;
        DamageIncPercent17 = 0;
        DamageIncPercent18 = 0;
        PMDamageDecPercent8 = 0;
        PMDamageDecPercent9 = 0;
        PMDamageDecPercent10 = 0;
        PMDamageDecPercent11 = 0;
        PMDamageDecPercent12 = 0;
        PMDamageDecPercent13 = 0;
        PMDamageDecPercent14 = 0;
        PMDamageDecPercent15 = 0;
        PMDamageDecPercent16 = 0;
        PMDamageDecPercent17 = 0;
        PMDamageDecPercent18 = 0;
        PMDamageDecPercent19 = 0;
        BasePMDefence = 0;
        ShenTongPVPDamageIncPercent = 0;
        ShenTongPVEDamageIncPercent1 = 0;
        ShenTongPVEDamageIncPercent2 = 0;
        HealingIncPercent1 = 0;
        HealingIncPercent2 = 0;
        HealingIncPercent3 = 0;
        HealingIncPercent4 = 0;
        HealingIncPercent5 = 0;
        HealingDecPercent1 = 0;
        HealingDecPercent2 = 0;
        HealingDecPercent3 = 0;
        HealingDecPercent4 = 0;
        HealingDecPercent5 = 0;
        DecAddHpDecPercent = 0;
        RecoverLGValueIncPercent = 0;
        RealmSuppressPercent = 0;
        RealmResistPercent = 0;
        XingHuoAttack = 0;
        XingHuoDefense = 0;
        XingHuiAttack = 0;
        XingHuiDefense = 0;
        XingHunAttack = 0;
        XingHunDefense = 0;
        XingHuoIncPercent = 0;
        XingHuiIncPercent = 0;
        XingHunIncPercent = 0;
        WarPetAttack = 0;
        WarPetAttDamInc = 0;
        WarPetCritical = 0;
        ShenWangZhanJiaDamInc = 0;
        SoulRingAttack = 0;
        SoulRingDamInc = 0;
        ShenYuHitPercent = 0;
        ShenYuMissPercent = 0;
        ShenYuPercent = 0;
        ShenYuIncPercent = 0;
        ShenJiPercent = 0;
        ShenJiDelPercent = 0;
        ShenJiDamIncPercent = 0;
        ShenJiDamDelPercent = 0;
        GoldAttackElectric = 0;
        GoldDefenceElectric = 0;
        GoldAttackForst = 0;
        GoldDefenceForst = 0;
        GoldAttackSnow = 0;
        GoldDefenceSnow = 0;
        GoldAttackIce = 0;
        GoldDefenceIce = 0;
        GoldAttackFire = 0;
        GoldDefenceFire = 0;
        GoldAttackThunder = 0;
        GoldDefenceThunder = 0;
        GodAttackDamIncPercnet1 = 0;
        PVPDamIncPercent1 = 0;
        PVPDamDelPercent1 = 0;
        YuanShenAddExpRate = 0;
        GodDefenceDamDelPercent1 = 0;
        HuiXinHitDecRate = 0;
        HuiXinDamageDecPercent = 0;
        ExHpMax = 0;
        ExPMAttack = 0;
        ExPMDefence = 0;
        ExHit = 0;
        ExAbsoluteHitPercent = 0;
        ExMiss = 0;
        ExAbsoluteMissPercent = 0;
        ExCritical = 0;
        ExDeCritical = 0;
        ExCritDamInc = 0;
        ExCritDamDec = 0;
        ExHuiXinHitRate = 0;
        ExHuiXinHitDecRate = 0;
        ExHXDamageIncPercent = 0;
        ExHuiXinDamageDecPrecent = 0;
        ExPenetrationPercent = 0;
        ExBlockPercent = 0;
        ExBlockIncPercent = 0;
        ExBlockDecPercent = 0;
        ExSkillDamageIncPercent = 0;
        ExSkillDamageDelPercent = 0;
        ExSkillIncPercent = 0;
        ExSkillDecPercent = 0;
        ExDefenceDecPercent = 0;
        ExDefenceDecAntiPercent = 0;
        ExDamageInc = 0;
        ExDamageDec = 0;
        ExHpDecMaxPercent = 0;
        ExHpDecAntiMaxPercent = 0;
        ExDamageIncPercent = 0;
        ExDamageDecPercent = 0;
        ExDamageIncBuffPercent = 0;
        ExDamageDecBuffPercent = 0;
        ExPVPDamageIncPercent = 0;
        ExPVPDamageDecPercent = 0;
        ExPVPDamageIncBuffPercent = 0;
        ExPVPDamageDecBuffPercent = 0;
        ExIgnoreDefPercent = 0;
        ExIgnoreDefAntiPercent = 0;
        HpIncPercentByFashion = 0;
        PMAttackIncPercentByFashion = 0;
        PMDefenceIncPercentByFashion = 0;
        GodAttackAddPercent = 0;
        // MaxExp and MaxLingGangValue need no line here: they have no storage and follow their
        // tables and the current levels.
        GodDefenceAddPercent = 0;
    }
}
