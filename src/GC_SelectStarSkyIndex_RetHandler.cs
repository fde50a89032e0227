/*
 * Stores the chosen StarSky index, then recomputes maximum AP for it and clamps current AP to the
 * new maximum before firing Event_ResetApMax. Event_SelectStarSkyIndex fires before MaxAp changes,
 * so its listeners still see the old maximum.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

class GC_SelectStarSkyIndex_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SelectStarSkyIndex_Ret packet = msg as GC_SelectStarSkyIndex_Ret;

        if (packet == null)
            return;

        GameManager.gameManager.PlayerDataPool.SelStarSkyIndex = packet.Index;
        CEventManager.Instance.FireEvent(EEventType.Event_SelectStarSkyIndex);

        RoleAttrData roleAttrData = GameManager.gameManager.PlayerDataPool.AttrData;
        // The index is used as a Tab_SkillSkinBase id. Without a row, MaxAP falls back to the role
        // base row of the player's MenPai occupation, and if either fallback lookup fails MaxAp
        // keeps its old value.
        Tab_SkillSkinBase tabSkillSkinData = DataInstance<Tab_SkillSkinBase>.Instance.GetDataById(packet.Index);
        if (tabSkillSkinData == null)
        {
            Tab_OccupationBase tabRoleOccupationData = DataInstance<Tab_OccupationBase>.Instance.GetDataById(roleAttrData.MenPai);
            if (tabRoleOccupationData != null)
            {
                Tab_RoleBaseAttr tabRoleAttrData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tabRoleOccupationData.RoleBaseId);
                if (tabRoleAttrData != null)
                    roleAttrData.MaxAp = tabRoleAttrData.MaxAP;
            }
        }

        else
            roleAttrData.MaxAp = tabSkillSkinData.MaxAP;

        // Example: a CurAp of 120 with a new MaxAp of 100 becomes 100, while a CurAp of 80 is left
        // alone.
        if (roleAttrData.CurAp > roleAttrData.MaxAp)
            roleAttrData.CurAp = roleAttrData.MaxAp;

        CEventManager.Instance.FireEvent(EEventType.Event_ResetApMax);
    }
}
