/*
 * Runs a seven-stage VIP reward panel. Enabling it registers three event handlers and asks the
 * server for all stage status, and each of those events redraws through ShowPage. ShowPage picks
 * the table row for the page and the player's MenPai and Sex, then fills six reward slots and the
 * combat value. It then shows either the current stage's task list of up to four VIPTaskItem rows
 * or the claim button with its text, and finally either a 3D model or an icon. The arrows step
 * between pages 1 and 7, and the claim button requests the shown stage's reward; every handler
 * shares m_StageIndex as the shown page.
 */
using System.Collections.Generic;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;

public class VIPLuxuryGifts : ComponentBase
{
    #region Variable

    /// <summary>
    /// Titles for pages 1 to 7, stored at index page - 1; ShowPage activates only the one for the
    /// shown page.
    /// </summary>
    GameObject[] m_Title = new GameObject[7];
    UITexture FakeTexture;
    UITexture IconTexture;
    /// <summary>
    /// Model rendered into FakeTexture through the scene's fake-object camera. It is kept across
    /// redraws of the same page and rebuilt only when the page changes.
    /// </summary>
    FakeObject FakeObj;

    /// <summary>
    /// Six reward slots; ShowPage fills them from the first six entries of ItemIdList and
    /// NumberList.
    /// </summary>
    GameObject[] m_RewardItems = new GameObject[6];
    GameObject m_LeftTitle_V6;
    GameObject m_LeftTitle_Other;
    UIScrollView m_RewardsScrollView;
    UIGrid m_RewardsGrid;
    GameObject m_RightBg1;
    GameObject m_RightBg2;
    UIScrollView m_TaskScrollView;
    UIGrid m_TaskGrid;
    GameObject m_LeftArrow;
    GameObject m_RightArrow;
    GameObject m_CurPageTag;
    GameObject m_PageGroup;
    GameObject m_BtnTake;
    GameObject m_btnTakeRedPoint;
    GameObject m_combatPowerRoot;
    GameObject m_combatPowerGo;
    /// <summary>
    /// Four task rows filled in TaskList order, so a table row's TaskList can hold at most four
    /// entries.
    /// </summary>
    VIPTaskItem[] m_TaskItems = new VIPTaskItem[4];
    CombatShow m_combatShow;

    UILabel m_BtnLabel;
    UILabel m_V6TaskInfo;
    UILabel m_OtherTaskInfo;

    Tab_VipHaoLi m_TabVipHaoLiData;
    /// <summary>
    /// Page now shown, from 1 to 7, as used by the arrows, the claim button and redraw events. It
    /// is 0 until the first ShowPage, so the first draw always counts as a page change.
    /// </summary>
    int m_StageIndex;

    #endregion


    #region Unity CallBack

    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        for (int i = 1; i < 8; i++)
        {
            m_Title[i - 1] = attrList.m_lstGameObj[i];
        }

        m_LeftTitle_V6 = attrList.m_lstGameObj[10];
        m_LeftTitle_Other = attrList.m_lstGameObj[9];
        m_RewardsScrollView = attrList.m_lstGameObj[11].GetComponent<UIScrollView>();
        m_RewardsGrid = attrList.m_lstGameObj[12].GetComponent<UIGrid>();
        m_RightBg1 = attrList.m_lstGameObj[13];
        m_RightBg2 = attrList.m_lstGameObj[15];
        m_TaskScrollView = attrList.m_lstGameObj[17].GetComponent<UIScrollView>();
        m_TaskGrid = attrList.m_lstGameObj[18].GetComponent<UIGrid>();
        m_LeftArrow = attrList.m_lstGameObj[19];
        m_RightArrow = attrList.m_lstGameObj[20];
        m_CurPageTag = attrList.m_lstGameObj[21];
        // Attribute entries 22 to 27 fill the six reward slots, and entries 29 to 32 become the
        // four task rows, each given a VIPTaskItem component.
        for (int i = 22; i < 28; i++)
        {
            m_RewardItems[i - 22] = attrList.m_lstGameObj[i];
        }

        m_PageGroup = attrList.m_lstGameObj[28];
        for (int i = 29; i < 33; i++)
        {
            m_TaskItems[i - 29] = CheckAndAddComp<VIPTaskItem>(attrList.m_lstGameObj[i]);
        }

        m_btnTakeRedPoint = attrList.m_lstGameObj[33];
        m_combatPowerRoot = attrList.m_lstGameObj[34];
        m_combatPowerGo = attrList.m_lstGameObj[35];

        FakeTexture = attrList.m_lstTexture[0];
        IconTexture = attrList.m_lstTexture[1];

        m_BtnLabel = attrList.m_lstLabel[0];
        m_V6TaskInfo = attrList.m_lstLabel[1];
        m_OtherTaskInfo = attrList.m_lstLabel[2];
        // The claim button is not an attribute-list entry; it is taken as the parent of its label.
        m_BtnTake = m_BtnLabel.transform.parent.gameObject;

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        UIEventListener.Get(m_BtnTake).onClick = OnClickTake;
        UIEventListener.Get(m_LeftArrow).onClick = OnClickLeft;
        UIEventListener.Get(m_RightArrow).onClick = OnClickRight;

        //combat
        var go = NGUITools.AddChild(m_combatPowerRoot, m_combatPowerGo, false);
        // The combat widget is a copy of m_combatPowerGo added under m_combatPowerRoot, and
        // CombatShow is attached to that copy.
        m_combatShow = CheckAndAddComp<CombatShow>(go);
    }


    public override void Awake()
    {
        // Fields are bound before OnEnable sends the status request, so handlers that fire later
        // find their widgets set.
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_RecvVipHaoliData, OnEvent_RecvVipHaoliData);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_TakeVipHaoliTaskRewards,
            OnEvent_TakeVipHaoliTaskRewards);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_TakeVipHaoliStageRewards,
            OnEvent_TakeVipHaoliStageRewards);

        // Requests the status of all stages. ShowPage is not called from Awake or OnEnable, so
        // nothing is drawn until Event_RecvVipHaoliData fires.
        CG_VipHaoli_Ask msg = new CG_VipHaoli_Ask();
        msg.Action = (int) ECG_VipHaoli_Ask_Action.AllStatus;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RecvVipHaoliData, OnEvent_RecvVipHaoliData);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_TakeVipHaoliTaskRewards,
            OnEvent_TakeVipHaoliTaskRewards);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_TakeVipHaoliStageRewards,
            OnEvent_TakeVipHaoliStageRewards);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        
        // After the handlers are unregistered, both textures are detached and the model is
        // destroyed before the top-right menu update event fires.
        OnDisable();
        FakeTexture.mainTexture = null;
        IconTexture.mainTexture = null;
        if (FakeObj != null)
        {
            FakeObj.Destroy();
            FakeObj = null;
        }
        
    
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTopRightMenu);
    }

    #endregion

    #region Function

    /// <summary>
    /// Table IDs pack the page, MenPai and Sex as page * 10000 + MenPai * 10 + Sex, so ID 30121
    /// gives page 3, MenPai 12 and Sex 1. The first row matching the page and the main player's
    /// MenPai and Sex is returned, or null when none match.
    /// </summary>
    Tab_VipHaoLi GetTableItem(int page)
    {
        Games.LogicObj.Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        List<Tab_VipHaoLi> list = DataInstance<Tab_VipHaoLi>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_VipHaoLi item = list[i];
            int curPage = item.ID / 10000;
            int menpai = (item.ID - curPage * 10000) / 10;
            int sex = item.ID % 10;
            if (curPage == page && player.MenPai == menpai && player.Sex == sex)
            {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// Counts TaskList entries that are not the "Nil" placeholder; ShowPage uses this as the number
    /// of tasks to check.
    /// </summary>
    int GetTaskItemCount(Tab_VipHaoLi vData)
    {
        int count = 0;
        for (int i = 0; i < vData.TaskList.Count; i++)
        {
            if (vData.TaskList[i] != "Nil")
            {
                count++;
            }
        }

        return count;
    }

    #endregion


    #region Event CallBack

    void ShowPage(int page)
    {
        // True when the page changes. It gates the task-grid re-layout and the model rebuild, so
        // redraws of the same page after an event keep their scroll position and their model.
        bool isSetFake = !(page == m_StageIndex);
        m_StageIndex = page;
        for (int i = 1; i < 8; i++)
        {
            m_Title[i - 1].SetActive(page == i);
        }

        m_LeftTitle_V6.SetActive(page == 1);
        m_LeftTitle_Other.SetActive(page != 1);
        m_TabVipHaoLiData = GetTableItem(page);
        // Every reward slot is refreshed, with the VIP task display flags and with no click button
        // or get-path.
        for (int i = 0; i < m_RewardItems.Length; i++)
        {
            CItem item = new CItem();
            item.ItemId = m_TabVipHaoLiData.ItemIdList[i];
            item.ItemCount = m_TabVipHaoLiData.NumberList[i];
            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(m_RewardItems[i]);
            itemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList((int) EItemShowType.VipHaoliTask));
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        m_RewardsGrid.Reposition();
        m_RewardsScrollView.ResetPosition();

        // A negative Power hides the combat value.
        if (m_TabVipHaoLiData.Power < 0)
        {
            m_combatPowerRoot.SetActive(false);
        }
        else
        {
            m_combatPowerRoot.SetActive(true);
            m_combatShow.SetCombat(m_TabVipHaoLiData.Power, false, true);
        }

        WELTATROVipHaoliData data = GameManager.gameManager.PlayerDataPool.VipHaoliData;
        int taskCount = GetTaskItemCount(m_TabVipHaoLiData);
        int finishedTaskCount = 0;
        // Counts this page's finished tasks, stopping early when the server list is shorter than
        // the table's task count.
        for (int i = 0; i < taskCount; i++)
        {
            if (i >= data.Data[page - 1].TaskList.Count)
            {
                break;
            }

            if (data.Data[page - 1].TaskList[i].Status == (int) WELTATROVipHaoliData.TaskStatus.Finish)
            {
                finishedTaskCount++;
            }
        }


        // The task list (RightBg2) shows only on the current stage above page 1 while some task is
        // unfinished; otherwise RightBg1 shows. Page 1 never shows tasks.
        m_RightBg2.SetActive(page > 1 && finishedTaskCount < taskCount && page == data.CurrentStage);
        m_RightBg1.SetActive(!m_RightBg2.activeSelf);
        m_LeftArrow.SetActive(page > 1);
        // The right arrow needs page < 7 and page <= CurrentStage, so the player can look one page
        // past the current stage. With CurrentStage 3 it shows on page 3 and hides on page 4.
        m_RightArrow.SetActive(page < 7 && page <= data.CurrentStage);
        // Moves the page marker under the page-th child of the page group, keeping its local
        // transform.
        m_CurPageTag.transform.SetParent(m_PageGroup.transform.GetChild(page - 1), false);
        if (m_RightBg2.activeSelf)
        {
            bool isHadDisable = false;
            // Task row i follows TaskList entry i. A "Nil" entry hides its row, and any hidden row
            // turns off scrolling of the task view.
            for (int i = 0; i < m_TabVipHaoLiData.TaskList.Count; i++)
            {
                if (m_TabVipHaoLiData.TaskList[i] != "Nil")
                {
                    m_TaskItems[i].gameObject.SetActive(true);
                    m_TaskItems[i].Init(m_TabVipHaoLiData, page, i);
                }
                else
                {
                    m_TaskItems[i].gameObject.SetActive(false);
                    isHadDisable = true;
                }
            }

            m_TaskScrollView.enabled = !isHadDisable;
            if (isSetFake)
            {
                m_TaskGrid.Reposition();
                m_TaskScrollView.ResetPosition();
            }

            m_BtnTake.SetActive(false);
        }
        else
        {
            // Page 1 depends on VIP level 6. Below it, the button shows text 60000016 and a click
            // opens the VIP rights panel. At or above it, the button shows until the page-1 reward
            // is taken.
            if (m_StageIndex == 1)
            {
                if (GameManager.gameManager.PlayerDataPool.VipLvl >= 6)
                {
                    if (data.Data[0].Reward)
                    {
                        m_BtnTake.SetActive(false);
                    }
                    else
                    {
                        m_BtnTake.SetActive(true);
                        m_BtnLabel.text = StrDictionary.GetClientDictionaryString(60000014);
                    }

                    m_OtherTaskInfo.text = StrDictionary.GetClientDictionaryString(60000015);
                    m_OtherTaskInfo.gameObject.SetActive(true);
                    m_V6TaskInfo.gameObject.SetActive(false);
                }
                else
                {
                    m_BtnTake.SetActive(true);
                    m_BtnLabel.text = StrDictionary.GetClientDictionaryString(60000016);
                    m_V6TaskInfo.gameObject.SetActive(true);
                    m_OtherTaskInfo.gameObject.SetActive(false);
                }
            }
            else
            {
                m_V6TaskInfo.gameObject.SetActive(false);
                m_OtherTaskInfo.gameObject.SetActive(true);
                // On later pages, a taken reward hides the button, and so does an unclaimed
                // previous page, which shows text 60000016. The button appears only when page - 1
                // is claimed and this page is not.
                if (data.Data[page - 1].Reward)
                {
                    m_OtherTaskInfo.text = StrDictionary.GetClientDictionaryString(60000015);
                    m_BtnTake.SetActive(false);
                }
                else if (!data.Data[page - 2].Reward)
                {
                    m_OtherTaskInfo.text = StrDictionary.GetClientDictionaryString(60000016);
                    m_BtnTake.SetActive(false);
                }
                else
                {
                    m_BtnTake.SetActive(true);
                    m_BtnLabel.text = StrDictionary.GetClientDictionaryString(60000014);
                }
            }
        }

        // A ResPathList[0] of -1 selects the icon instead of the model.
        bool isShowFake = m_TabVipHaoLiData.ResPathList[0] != -1;
        UIChecker.SetActive(FakeTexture.gameObject, isShowFake);
        UIChecker.SetActive(IconTexture.gameObject, !isShowFake);
        if (isShowFake)
        {
            FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
            // The model is built once and rebuilt only on a page change, while the render texture
            // is reassigned on every draw that shows a model.
            if (FakeObj == null)
            {
                FakeObj = new FakeObject();
                FakeObj.initFakeObject(m_TabVipHaoLiData.ResPathList[0], GameManager.gameManager.ActiveScene.FakeObjTrans,
                    GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1,
                    EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE,RENDER_MODE.RDTEX,ROTATE_TYPE.NONE);
                FakeObj.PlayLeisureAnim(true);
            }
            else if (isSetFake)
            {
                FakeObj.Destroy();
                FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
                FakeObj = new FakeObject();
                FakeObj.initFakeObject(m_TabVipHaoLiData.ResPathList[0], GameManager.gameManager.ActiveScene.FakeObjTrans,
                    GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1,
                    EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE,RENDER_MODE.RDTEX,ROTATE_TYPE.NONE);
                FakeObj.PlayLeisureAnim(true);
            }
        }
        else
        {
            // Icon size comes from the table row, and the image is queued for loading from
            // "Texture/" plus IconPath.
            IconTexture.width = m_TabVipHaoLiData.IconWidth;
            IconTexture.height = m_TabVipHaoLiData.IconHeight;
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(
                "Texture/" + m_TabVipHaoLiData.IconPath, IconTexture));
        }

        //check red point
        CheckRedPoint();
    }

    void OnClickClose()
    {
        UIManager.CloseUI(EUIID.UI_VIP_LUXURY_GIFTS);
    }

    void OnClickTake(GameObject go)
    {
        // Page 1 below VIP 6 opens the VIP rights panel instead of sending anything. Every other
        // case sends TakeStageReward with the shown page as Param.
        if (m_StageIndex == 1)
        {
            if (GameManager.gameManager.PlayerDataPool.VipLvl < 6)
            {
                UIManager.ShowUI(EUIID.UI_VIP_RIGHTS);
            }
            else
            {
                CG_VipHaoli_Ask msg = new CG_VipHaoli_Ask();
                msg.Action = (int) ECG_VipHaoli_Ask_Action.TakeStageReward;
                msg.Param = m_StageIndex;
                NetworkSystem.Instance.SendMessage(msg);
                LogModule.DebugLog("CG_VipHaoli_Ask   Action = " + (int) ECG_VipHaoli_Ask_Action.TakeStageReward +
                                   "  Param = " + msg.Param);
            }
        }
        else
        {
            CG_VipHaoli_Ask msg = new CG_VipHaoli_Ask();
            msg.Action = (int) ECG_VipHaoli_Ask_Action.TakeStageReward;
            msg.Param = m_StageIndex;
            NetworkSystem.Instance.SendMessage(msg);
            LogModule.DebugLog("CG_VipHaoli_Ask   Action = " + (int) ECG_VipHaoli_Ask_Action.TakeStageReward +
                               "  Param = " + msg.Param);
        }
    }

    void OnClickLeft(GameObject go)
    {
        // Pages are bounded at 1 and 7 here; ShowPage's arrow visibility adds the tighter
        // CurrentStage bound.
        if (m_StageIndex == 1)
        {
            return;
        }

        ShowPage(m_StageIndex - 1);
    }

    void OnClickRight(GameObject go)
    {
        if (m_StageIndex == 7)
        {
            return;
        }

        ShowPage(m_StageIndex + 1);
    }

    void OnEvent_RecvVipHaoliData()
    {
        // Every status update jumps to the server's current stage, whatever page was being viewed.
        ShowPage(GameManager.gameManager.PlayerDataPool.VipHaoliData.CurrentStage);
    }

    void OnEvent_TakeVipHaoliTaskRewards(int taskIndex)
    {
        // Redraws the page already shown; the task index is not used.
        ShowPage(m_StageIndex);
    }

    void OnEvent_TakeVipHaoliStageRewards(int stageIndex)
    {
        // Claiming the last stage closes the panel (Data[6] holds stage 7); any other claim
        // redraws the claimed stage.
        if (stageIndex == 7)
        {
            if (GameManager.gameManager.PlayerDataPool.VipHaoliData.Data[6].Reward)
            {
                UIManager.CloseUI(EUIID.UI_VIP_LUXURY_GIFTS);
                return;
            }
        }

        ShowPage(stageIndex);
    }

    #endregion


    #region helper

    void CheckRedPoint()
    {
        // The red point follows the manager's VIP reward check and is refreshed on every ShowPage.
        m_btnTakeRedPoint.SetActive(GameManager.gameManager.UpAndRedPointManager.CheckVIPHaoLiRedPoint());
    }

    #endregion
}
