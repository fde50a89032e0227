/*
 * Binds one task row of a VIP reward stage. Init stores the table row, the stage and the task
 * index, then shows the reward item, status marks, name, description and a 0/1 or 1/1 progress
 * text from the player's stored status. Clicking an unreached task opens the UI the table names
 * for it, and clicking a claimable one sends a task-reward request.
 */
using Garrevex;
using UnityEngine;

public class VIPTaskItem : ComponentBase
{
    public GameObject m_Item;
    public GameObject m_RedPoint;
    public GameObject m_Finish;
    public UILabel m_TaskName;
    public UILabel m_TaskProgress;
    public UILabel m_TaskDesc;

    Tab_VipHaoLi m_TabVipHaoLiData;
    int m_StageIndex;
    int m_TaskIndex;

    void InitInspector()
    {
        AttributeList attrList = GetAttrList();

        // The public fields are overwritten here from attribute-list positions 0 to 2 for objects
        // and labels.
        m_Item = attrList.m_lstGameObj[0];
        m_RedPoint = attrList.m_lstGameObj[1];
        m_Finish = attrList.m_lstGameObj[2];

        m_TaskName = attrList.m_lstLabel[0];
        m_TaskProgress = attrList.m_lstLabel[1];
        m_TaskDesc = attrList.m_lstLabel[2];


        UIEventListener.Get(gameObject).onClick = OnClick;
    }


    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
    }

    #region Function

    public void Init(Tab_VipHaoLi vTab, int stageIndex, int taskIndex)
    {
        // Stage is 1-based and the task index 0-based. Both index the player's VipHaoliData, so
        // that stage's task list needs an entry at taskIndex.
        m_TabVipHaoLiData = vTab;
        m_StageIndex = stageIndex;
        m_TaskIndex = taskIndex;

        Games.Item.CItem item = new Games.Item.CItem();
        item.ItemId = m_TabVipHaoLiData.RewardIDList[taskIndex];
        item.ItemCount = m_TabVipHaoLiData.RewardNumberList[taskIndex];
        UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(m_Item);
        itemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList((int) EItemShowType.VipHaoliTask));
        itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

        WELTATROVipHaoliTaskUnit taskInfo =
            GameManager.gameManager.PlayerDataPool.VipHaoliData.Data[m_StageIndex - 1].TaskList[m_TaskIndex];
        m_RedPoint.SetActive(taskInfo.Status == (int) WELTATROVipHaoliData.TaskStatus.CanTake);
        m_Finish.SetActive(taskInfo.Status == (int) WELTATROVipHaoliData.TaskStatus.Finish);
        // Names use consecutive dictionary ids starting at 1662013, so task index 2 reads 1662015.
        m_TaskName.text = StrDictionary.GetClientDictionaryString(1662013 + taskIndex);
        m_TaskDesc.text = m_TabVipHaoLiData.TaskList[m_TaskIndex];
        // Any status other than NotReach counts as done, so CanTake and Finish both show the 1/1
        // text.
        m_TaskProgress.text = taskInfo.Status == (int) WELTATROVipHaoliData.TaskStatus.NotReach
            ? "[F64D4D](0/1)"
            : "[16C326](1/1)";
    }


    #endregion


    void OnClick(GameObject go)
    {
        var vipHaoliData = GameManager.gameManager.PlayerDataPool.VipHaoliData;
        if (vipHaoliData.Data[m_StageIndex - 1].TaskList[m_TaskIndex].Status ==
            (int) WELTATROVipHaoliData.TaskStatus.NotReach)
        {
            int uiInfoId = m_TabVipHaoLiData.UiInfoIdList[m_TaskIndex];
            int tab = m_TabVipHaoLiData.ParamIdList[m_TaskIndex];
            // Only a positive UI id navigates. A tab above -1 is cached for that UI first, and
            // once the UI is shown, Event_OnDiamondTabSelect fires with the tab, including -1.
            if (uiInfoId > 0)
            {
                if (tab > -1)
                {
                    UIManager.AddCacheUIInfoToUI(uiInfoId, tab);
                }

                UIManager.ShowUI(uiInfoId, delegate (bool bSyncc, object[] vParams)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, tab);
                });
            }
        }
        else if (vipHaoliData.Data[m_StageIndex - 1].TaskList[m_TaskIndex].Status ==
                 (int) WELTATROVipHaoliData.TaskStatus.CanTake)
        {
            // Only the task index is sent, not the stage. A Finish status matches neither branch,
            // so clicking it does nothing.
            CG_VipHaoli_Ask msg = new CG_VipHaoli_Ask();
            msg.Action = (int) ECG_VipHaoli_Ask_Action.TakeTaskReward;
            msg.Param = m_TaskIndex;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }
}
