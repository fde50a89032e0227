/*
 * Copies each field of a GC_DetailAttribute_Other message into GameManager's OtherPlayerData,
 * resets that object's shown equipment list to the packet's list, and then opens UI 68. Each call
 * overwrites the previous player's values. Any OtherPlayerData member not assigned here keeps
 * whatever it held before. The window opens only after every field and the equipment list are
 * written.
 */
using Garrevex;

/// <summary>
/// Stores another player's attribute sheet, looks and equipment (the answer to viewing that player) on GameManager.OtherPlayerData, where the other-player property and equipment views read it, and opens the other player's profile window.
/// </summary>
public class GCDetailAttrib_OtherHandler
{
    public static void Execute(object msg)
    {
        // Any other message type casts to null, and the handler then returns without touching
        // OtherPlayerData or opening a window.
        GC_DetailAttribute_Other packet = msg as GC_DetailAttribute_Other;
        if (packet == null)
        {
            return;
        }

        OtherPlayerData data = GameManager.gameManager.OtherPlayerData;
        data.HpMax = packet.HpMax;
        data.PMDefence = packet.PMDefence;
        data.Critical = packet.Critical;
        data.Hit = packet.Hit;
        data.Miss = packet.Miss;
        data.AttackSpeed = packet.AttackSpeed;
        data.MoveSpeed = packet.MoveSpeed;
        data.ElemAttack = packet.ElemAttack;
        data.ElemDefence = packet.ElemDefence;
        data.CritDamInc = packet.CritDamInc;
        data.CritDamDec = packet.CritDamDec;
        data.HuiXinHitRate = packet.HuiXinHitRate;
        data.HXDamageIncPercent = packet.HXDamageIncPercent;
        data.MenPai = packet.MenPai;
        // The packet calls the name UserName, and the stored field is Name.
        data.Name = packet.UserName;
        data.Level = packet.Level;
        data.Guid = packet.Guid;
        data.GuildName = packet.GuildName;
        data.GuildPostition = packet.GuildPosition;
        data.BigLevel = packet.BigLevel;
        data.ChangeJobLevel = packet.ChangeJobLevel;
        data.CombatPower = packet.CombatPower;
        data.PMAttack = packet.PMAttack;
        data.WingId = packet.WingId;
        data.Penetrate = packet.Penetrate;
        data.Tenacity = packet.Tenacity;
        data.DamageDec = packet.DamageDec;
        data.DamageInc = packet.DamageInc;
        data.ShanBiLv = packet.ShanBiLv;
        data.DamageIncPercent7 = packet.DamageIncPercent7;
        data.PMDamageDecPercent6 = packet.PMDamageDecPercent6;
        data.BlockPercent = packet.BlockPercent;
        data.BlockIncPerent = packet.BlockIncPerent;
        data.BlockDecPercent = packet.BlockDecPercent;
        data.PenetrationPercent = packet.PenetrationPercent;
        data.ActivityAvatarID = packet.ActivityAvatarId;
        data.NormalBattleHealing = packet.NormalBattleHealing;
        data.SkillDamageDelPercent = packet.SkillDamageDelPercent;
        data.PartnerName = packet.PartnerName;
        data.DeCritical = packet.DeCritical;
        data.SkillDamageIncPercent = packet.SkillDamageIncPercent;
        data.AttackRecoverHp = packet.AttackRecoverHp;
        data.XuanMingAttack = packet.XuanMingAttack;
        data.XuanMingDefence = packet.XuanMingDefence;
        data.ChunYangAttack = packet.ChunYangAttack;
        data.ChunYangDefence = packet.ChunYangDefence;
        data.WuJiAttack = packet.WuJiAttack;
        data.WuJiDefence = packet.WuJiDefence;
        data.XingHunSelectId = packet.XingHunSelectId;
        // The packet's KneadFaceFinalData is stored under KneadFaceData.
        data.KneadFaceData = packet.KneadFaceFinalData;
        data.Sex = packet.Sex;
        // The three ShenTong packet fields keep their suffixes but gain DamageIncPercent in
        // OtherPlayerData.
        data.ShenTongPVPDamageIncPercent = packet.ShenTongPVP;
        data.ShenTongPVEDamageIncPercent1 = packet.ShenTongPVE1;
        data.ShenTongPVEDamageIncPercent2 = packet.ShenTongPVE2;
        data.RealmSuppressPercent = packet.RealmSuppressPercent;
        data.RealmResistPercent = packet.RealmResistPercent;
        data.PVPDamageIncPercent = packet.PVPDamageIncPercent;
        data.PVPDamageDecPercent = packet.PVPDamageDecPercent;
        data.XingHuoAttack = packet.XingHuoAttack;
        data.XingHuoDefense = packet.XingHuoDefense;
        data.XingHuiAttack = packet.XingHuiAttack;
        data.XingHuiDefense = packet.XingHuiDefense;
        data.XingHunAttack = packet.XingHunAttack;
        data.XingHunDefense = packet.XingHunDefense;
        data.HuaShenLevel = packet.HuaShenLevel;
        // Clearing first keeps the previously viewed player's equipment from staying mixed in. If
        // the packet's list is empty, the shown list ends up empty. For example, three old items
        // plus two new ones gives two, not five.
        data.ShowEquipList.Clear();
        data.ShowEquipList.AddRange(packet.OtherEquipList);
        // This flag is set after the data and equipment are written and before the window is
        // shown.
        data.IsOtherTips = true;
        // The other player's profile window (OtherPlayerPropertUI, 68: its title bar is Init(68)).
        UIManager.ShowUI(68);
    }
}
