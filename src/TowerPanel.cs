using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// Logic of the rune tower window ("TowerUI"), and the tower helpers the stage, result and rune
/// unlock panels share: the next floor to challenge, the runes a floor unlocks and the filling of a
/// reward grid. Floors are the rows of Tab_CopySceneTower in id order; the mission data
/// EMD_CurTowerId holds the highest floor cleared (0 or less before the first).
/// </summary>
public class TowerPanel : ComponentBase
{
    /// <summary>The first floor above the one cleared; the top floor once all are cleared.</summary>
    public static int GetNextTowerId()
    {
        int curTowerId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId);
        List<Tab_CopySceneTower> listData = DataInstance<Tab_CopySceneTower>.Instance.ListData;
        int lastId = curTowerId;
        for (int i = 0; i < listData.Count; i++)
        {
            if (listData[i].Id > curTowerId)
            {
                return listData[i].Id;
            }
            lastId = listData[i].Id;
        }
        return lastId;
    }

    /// <summary>
    /// The runes (Tab_RuneAttr ids, which are their item ids) that clearing towerId unlocks, in
    /// table order; when the floor also opens a rune slot (IsUnlockRune) the list starts with -1,
    /// the empty slot. The runes are also sorted into the three lists: skill runes (RuneType 1 and 2,
    /// the two special slots), energy runes (RuneType 3, the ones without levels) and normal runes.
    /// </summary>
    public static List<int> GetUnLockFuWenList(int towerId, ref List<int> normalRuneIdList, ref List<int> skillRuneIdList, ref List<int> energyRuneIdList)
    {
        List<int> result = new List<int>();
        if (towerId <= 0)
        {
            return result;
        }
        Tab_CopySceneTower tower = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(towerId);
        if (tower != null && tower.IsUnlockRune)
        {
            result.Add(-1);
        }
        List<Tab_RuneAttr> runes = DataInstance<Tab_RuneAttr>.Instance.ListData;
        for (int i = 0; i < runes.Count; i++)
        {
            Tab_RuneAttr rune = runes[i];
            if (rune.UnLockTowerId != towerId)
            {
                continue;
            }
            result.Add(rune.ID);
            if (rune.RuneType == 1 || rune.RuneType == 2)
            {
                skillRuneIdList.Add(rune.ID);
            }
            else if (rune.RuneType == 3)
            {
                energyRuneIdList.Add(rune.ID);
            }
            else
            {
                normalRuneIdList.Add(rune.ID);
            }
        }
        return result;
    }

    /// <summary>
    /// Fills grid with one item slot a reward (itemIds and counts by index, ids below 0 skipped),
    /// taking slots from the pool under itemRoot before copying prefab. With bHideOld the grid's
    /// slots from nHideStart on go back to the pool first; without bKeepScroll the scroll view
    /// goes back to its start.
    /// </summary>
    public static void NewFillReward(GameObject itemRoot, bool bHideOld, GameObject prefab, List<int> itemIds, List<int> counts, bool bKeepScroll, UIGrid grid, UIScrollView scrollView, int nHideStart)
    {
        if (grid == null || itemIds == null)
        {
            return;
        }
        if (bHideOld)
        {
            NGUITools.HideChildren(grid, itemRoot, nHideStart);
        }
        for (int i = 0; i < itemIds.Count; i++)
        {
            if (itemIds[i] < 0)
            {
                continue;
            }
            GameObject go = NGUITools.GetChild(grid, itemRoot, prefab);
            if (go == null)
            {
                continue;
            }
            UIItemCtrl itemCtrl = ComponentFactory.Inst.CheckAndCreateComponent<UIItemCtrl>(go);
            CItem item = new CItem();
            item.ItemId = itemIds[i];
            itemCtrl.ChangeItem(item);
            itemCtrl.SetCountLabel(counts != null && i < counts.Count ? counts[i] : 1);
        }
        grid.Reposition();
        if (!bKeepScroll && scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }
}
