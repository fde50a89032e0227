/*
 * Shows a tower stage's title, kill target and reward list, and is driven by events rather than
 * direct calls. Awake makes sure a root node for reward cells exists, reads the prefab and
 * widgets, and then registers both handlers by calling OnEnable directly. The stage-info event
 * carries a tower id: UpdateInfo stores it, fills the title and a zero-count target, and builds
 * the reward list. The target event later rewrites only the target label, using the stored id.
 * OnDisable and OnDestroy remove both handlers.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class TowerStagePanel : ComponentBase
{
    public override void Awake()
    {
        // The parent node for reward cells is created only when none exists yet.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
        }

        this.InitAttr();
        this.OnEnable();
    }

    private void InitAttr()
    {
        // The prefab must exist at this child path; if it is missing, Find returns null and the
        // .gameObject access throws.
        m_prfbRwardItem = base.transform.Find("RewardInfoPanel/PrfbItem_new").gameObject;
        // The attribute list must hold at least two game objects (scroll view, then grid) and two
        // labels (title, then target) in this order.
        AttributeList attrList = base.GetAttrList();
        List<GameObject> lstGameObj = attrList.m_lstGameObj;
        this.m_levelRewardScrollView = lstGameObj[0].GetComponent<UIScrollView>();
        this.m_levelRewardGrid = lstGameObj[1].GetComponent<UIGrid>();
        List<UILabel> lstLabel = attrList.m_lstLabel;
        this.m_titleLabel = lstLabel[0];
        this.m_targetLabel = lstLabel[1];
    }

    private void UpdateInfo(int nTowerId)
    {
        // The id is stored before validation, so a later UpdateTargetLabel looks up the same id
        // even if this lookup fails.
        m_curBigTowerId = nTowerId;
        Tab_CopySceneTower dataById = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(nTowerId);
        if (dataById == null)
        {
            LogModule.ErrorLog("TowerStagePanel inexist towerId=" + nTowerId);
        }
        else
        {
            // Only the first monster in the list names the target; an empty MonsterIDList throws
            // here.
            Tab_RoleBaseAttr dataById2 = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(dataById.MonsterIDList[0]);
            if (dataById2 == null)
            {
                LogModule.DebugLog("表配錯了");
            }
            else
            {
                // The count is passed as a literal 0 wrapped in NGUI colour markup.
                this.m_targetLabel.text = StrDictionary.GetClientDictionaryString(4957, new object[]
                {
                dataById2.Name,
                "[F93F4C]0[-]"
                });
                // For example, TowerName "Tower" and Name "3" give "[Tower3]".
                this.m_titleLabel.text = new StringBuilder().Append("[").Append(dataById.TowerName).Append(dataById.Name).Append("]").ToString();
                List<int> list = new List<int>();
                List<int> list2 = new List<int>();
                // The job reward always comes first with count 1. It is indexed by integer
                // division, so MenPai 23 gives 23 / 10 - 1 = 1. MenPai values below 10 give index
                // -1 and throw.
                list.Add(dataById.RewardJobIDList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1]);
                list2.Add(1);
                for (int i = 0; i < dataById.RewardItemIDList.Count; i++)
                {
                    // Entries of -1 are skipped. The count list is read at the same index, so it
                    // must be at least as long as the id list.
                    if (dataById.RewardItemIDList[i] != -1)
                    {
                        list.Add(dataById.RewardItemIDList[i]);
                        list2.Add(dataById.RewardItemCountList[i]);
                    }
                }

                TowerPanel.NewFillReward(this.itemRoot01, true, this.m_prfbRwardItem, list, list2, false, this.m_levelRewardGrid, this.m_levelRewardScrollView, 0);
            }
        }
    }

    /// <summary>
    /// This handler relies on m_curBigTowerId from an earlier UpdateInfo; before that it is -1, and
    /// the lookup fails with a logged error.
    /// </summary>
    private void UpdateTargetLabel()
    {
        Tab_CopySceneTower dataById = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(this.m_curBigTowerId);
        if (dataById == null)
        {
            LogModule.ErrorLog("TowerStagePanel inexist towerId=" + this.m_curBigTowerId);
        }
        else
        {
            Tab_RoleBaseAttr dataById2 = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(dataById.MonsterIDList[0]);
            if (dataById2 == null)
            {
                LogModule.DebugLog("表配錯了");
            }
            else
            {
                // Unlike UpdateInfo, the count is passed as a plain int 1 with no colour markup.
                this.m_targetLabel.text = StrDictionary.GetClientDictionaryString(4957, new object[]
                {
                dataById2.Name,
                1
                });
            }
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateTowerStageInfo, new Action<int>(this.UpdateInfo));
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTowerStageTargetInfo, new Action(this.UpdateTargetLabel));
    }

    public override void OnDisable()
    {
        // A new delegate still unregisters the earlier one, because C# delegate equality compares
        // the target and the method, not the instance.
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateTowerStageInfo, new Action<int>(this.UpdateInfo));
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTowerStageTargetInfo, new Action(this.UpdateTargetLabel));
    }

    public override void OnDestroy()
    {
        // Routes through OnDisable, so both event handlers are removed when the object is
        // destroyed.
        OnDisable();
    }

    public UILabel m_titleLabel;
    public UILabel m_targetLabel;
    public UIScrollView m_levelRewardScrollView;
    public UIGrid m_levelRewardGrid;
    private GameObject m_prfbRwardItem;
    private GameObject itemRoot01;
    /// <summary>
    /// Stays -1 until the first stage-info event arrives.
    /// </summary>
    private int m_curBigTowerId = -1;
}
