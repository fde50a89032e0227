using UnityEngine;

/// <summary>
/// Logic of window 1257 "RefreTreasurePanel" (equipment strengthen, inlay and refine), opened by the
/// item tips' buttons with the tab cached: 0 strengthen, 1 inlay, 4 refine. Page n is the UI item
/// SubPanelBaseId + n; the strengthen page (EquipStrengthenPanel) is the one page the code has.
/// </summary>
public class RefreTreasurePanel : PopUIControl
{
    protected override bool IsCommonTabs => true;

    protected override int SubPanelBaseId => 12570;

    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("PanelContainer");
        SetActiveContentTab(UIManager.GetCacheUIInfo());
    }

    void SetActiveContentTab(int nTab)
    {
        switch (nTab)
        {
            case 0:
                SetPanelActiveOfCommond(0);
                break;
            case 4:
                SetPanelActiveOfCommond(4);
                break;
        }
    }

    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        switch (nIndex)
        {
            //强化
            case 0:
                EquipStrengthenPanel strengthen = CheckAndAddComp<EquipStrengthenPanel>(go);
                strengthen.ProcessInit(null);
                AddCompentList(strengthen);
                break;
            //洗练
            case 4:
                EquipXiLianPanel xiLian = CheckAndAddComp<EquipXiLianPanel>(go);
                xiLian.ProcessInit(null);
                AddCompentList(xiLian);
                break;
        }
    }
}
