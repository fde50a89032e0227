/*
 * Holds another player's identity, look, shown equipment and combat attributes as plain public
 * fields that other code fills and reads. Its only behaviour is CleanUp, which returns every field
 * to its empty value, and two getters that hand back raw percent fields. Fields change only when
 * written, so calling CleanUp between players keeps one player's leftover values from showing
 * under the next.
 */
using System.Collections.Generic;
using Garrevex;

/// <summary>
/// The other player being looked at (property panel, equipment and item tips): who they are, their
/// look, their equipment and their attributes as the server's detail answer gives them. IsOtherTips
/// tells the tip panels that the item shown belongs to that player, not to the main player.
/// </summary>
public class OtherPlayerData
{
    // Tips.
    public bool IsOtherTips;
    /// <summary>
    /// Cleared together with IsOtherTips in CleanUp (false, false, 0), so all tip state drops at
    /// once.
    /// </summary>
    public bool m_bCopySceneShopTip;
    public int m_bCopySceneShopCombatValue;

    // Who and look.
    public long Guid;
    public string Name;
    public int Level;
    public int BigLevel;
    public int HuaShenLevel;
    public int MenPai;
    public int Sex;
    public int ChangeJobLevel;
    public string GuildName;
    public int GuildPostition;
    public string PartnerName;
    public long CombatPower;
    /// <summary>
    /// After CleanUp, WingId, ActivityAvatarID and XingHunSelectId hold -1, while a fresh instance
    /// holds 0 in them until CleanUp first runs. A reader that tests for -1 sees 0 before that.
    /// </summary>
    public int WingId;
    public int ActivityAvatarID;
    public int XingHunSelectId;
    /// <summary>
    /// Can be null both on a fresh instance and after CleanUp, so readers must check it before
    /// building a face.
    /// </summary>
    public WELTATROKneadFaceFinalData KneadFaceData;
    /// <summary>
    /// Created once with the object. CleanUp empties this same list rather than replacing it, so
    /// anyone holding the reference sees it emptied.
    /// </summary>
    public List<ChatShowEquip> ShowEquipList = new List<ChatShowEquip>();

    // Attributes.
    public long HpMax;
    /// <summary>
    /// HpMax, PMAttack and CombatPower are long, so they can go past int range. The two speeds are
    /// float and every other attribute is int.
    /// </summary>
    public long PMAttack;
    public int PMDefence;
    public int Critical;
    public int Hit;
    public int Miss;
    public float AttackSpeed;
    public float MoveSpeed;
    public int ElemAttack;
    public int ElemDefence;
    public int DamageIncPercent;
    public int PMDamageDecPercent;
    public int CritDamInc;
    public int CritDamDec;
    public int HuiXinHitRate;
    public int HXDamageIncPercent;
    public int Penetrate;
    public int Tenacity;
    public int DamageDec;
    public int DamageInc;
    public int ShanBiLv;
    public int DamageIncPercent7;
    public int PMDamageDecPercent6;
    public int BlockPercent;
    public int BlockIncPerent;
    public int BlockDecPercent;
    public int PenetrationPercent;
    public int NormalBattleHealing;
    public int SkillDamageDelPercent;
    public int SkillDamageIncPercent;
    public int DeCritical;
    public int AttackRecoverHp;
    public int XuanMingAttack;
    public int XuanMingDefence;
    public int ChunYangAttack;
    public int ChunYangDefence;
    public int WuJiAttack;
    public int WuJiDefence;
    public int ShenTongPVPDamageIncPercent;
    public int ShenTongPVEDamageIncPercent1;
    public int ShenTongPVEDamageIncPercent2;
    public int PVPDamageIncPercent;
    public int PVPDamageDecPercent;
    public int RealmSuppressPercent;
    public int RealmResistPercent;
    public int XingHuoAttack;
    public int XingHuoDefense;
    public int XingHuiAttack;
    public int XingHuiDefense;
    public int XingHunAttack;
    public int XingHunDefense;
    public int ShenWangZhanJiaAttack;
    public int ShenWangZhanJiaDefence;
    public int ShenWangZhanJiaDamInc;

    /// <summary>
    /// Returns only the stored field; DamageIncPercent7 is separate and is not added in.
    /// </summary>
    public int GetDamageIncPercent()
    {
        return DamageIncPercent;
    }

    /// <summary>
    /// Returns only the stored field; PMDamageDecPercent6 is separate and is not added in.
    /// </summary>
    public int GetPMDamageDecPercent()
    {
        return PMDamageDecPercent;
    }

    public void CleanUp()
    {
        IsOtherTips = false;
        m_bCopySceneShopTip = false;
        m_bCopySceneShopCombatValue = 0;

        Guid = 0;
        // The strings reset to string.Empty rather than null. A fresh instance still holds null in
        // them until CleanUp first runs.
        Name = string.Empty;
        Level = 0;
        BigLevel = 0;
        HuaShenLevel = 0;
        MenPai = 0;
        Sex = 0;
        ChangeJobLevel = 0;
        GuildName = string.Empty;
        GuildPostition = 0;
        PartnerName = string.Empty;
        CombatPower = 0;
        WingId = -1;
        ActivityAvatarID = -1;
        XingHunSelectId = -1;
        KneadFaceData = null;
        ShowEquipList.Clear();

        HpMax = 0;
        PMAttack = 0;
        PMDefence = 0;
        Critical = 0;
        Hit = 0;
        Miss = 0;
        AttackSpeed = 0f;
        MoveSpeed = 0f;
        ElemAttack = 0;
        ElemDefence = 0;
        DamageIncPercent = 0;
        PMDamageDecPercent = 0;
        CritDamInc = 0;
        CritDamDec = 0;
        HuiXinHitRate = 0;
        HXDamageIncPercent = 0;
        Penetrate = 0;
        Tenacity = 0;
        DamageDec = 0;
        DamageInc = 0;
        ShanBiLv = 0;
        DamageIncPercent7 = 0;
        PMDamageDecPercent6 = 0;
        BlockPercent = 0;
        BlockIncPerent = 0;
        BlockDecPercent = 0;
        PenetrationPercent = 0;
        NormalBattleHealing = 0;
        SkillDamageDelPercent = 0;
        SkillDamageIncPercent = 0;
        DeCritical = 0;
        AttackRecoverHp = 0;
        XuanMingAttack = 0;
        XuanMingDefence = 0;
        ChunYangAttack = 0;
        ChunYangDefence = 0;
        WuJiAttack = 0;
        WuJiDefence = 0;
        ShenTongPVPDamageIncPercent = 0;
        ShenTongPVEDamageIncPercent1 = 0;
        ShenTongPVEDamageIncPercent2 = 0;
        PVPDamageIncPercent = 0;
        PVPDamageDecPercent = 0;
        RealmSuppressPercent = 0;
        RealmResistPercent = 0;
        XingHuoAttack = 0;
        XingHuoDefense = 0;
        XingHuiAttack = 0;
        XingHuiDefense = 0;
        XingHunAttack = 0;
        XingHunDefense = 0;
        ShenWangZhanJiaAttack = 0;
        ShenWangZhanJiaDefence = 0;
        ShenWangZhanJiaDamInc = 0;
    }
}
