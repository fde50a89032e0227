using Garrevex;

/// <summary>
/// The player's base attributes as the server now counts them (max HP, defence, attack, dodge,
/// hit, element attack and defence): each one sent goes into the role attribute data, which the
/// attribute panels and the percent bonus tips read.
/// </summary>
public class GC_GetNewBaseAttr_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetNewBaseAttr_Ret vMsg = msg as GC_GetNewBaseAttr_Ret;
        if (vMsg == null)
        {
            return;
        }

        RoleAttrData attrData = GameManager.gameManager.PlayerDataPool.AttrData;
        if (vMsg.BaseMaxHpSpecified)
        {
            attrData.BaseMaxHp = vMsg.BaseMaxHp;
        }
        if (vMsg.BasePMDefenceSpecified)
        {
            attrData.BasePMDefence = vMsg.BasePMDefence;
        }
        if (vMsg.PMAttackSpecified)
        {
            attrData.PMAttack = vMsg.PMAttack;
        }
        if (vMsg.BaseMissSpecified)
        {
            attrData.BaseMiss = vMsg.BaseMiss;
        }
        if (vMsg.BaseHitSpecified)
        {
            attrData.BaseHit = vMsg.BaseHit;
        }
        if (vMsg.ElemAttackSpecified)
        {
            attrData.ElemAttack = vMsg.ElemAttack;
        }
        if (vMsg.ElemDefenceSpecified)
        {
            attrData.ElemDefence = vMsg.ElemDefence;
        }
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
