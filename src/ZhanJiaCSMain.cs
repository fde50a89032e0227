/*
 * Drives a stage-challenge screen: it builds a chapter picker from the chapter table, lays out the
 * selected chapter's stage points with lock and selection marks, shows that chapter's reward
 * items, and shows the selected stage's power requirements and remaining tries. Awake wires the
 * inspector references, reads the highest and selected stage ids from the player's ZhanJia data,
 * then builds the UI in the order Init, InitInfo, InitAttrInfo. The chapter type and the stage id
 * are shared state across the handlers. Entering a stage passes up to two confirmation boxes
 * before the challenge and copy-scene requests are sent.
 */
using UnityEngine;
using Garrevex;
using System.Collections.Generic;

public class ZhanJiaCSMain : ComponentBase
{
    GameObject m_ChapterPanel;
    GameObject m_ChapterItem;
    UIGrid m_ChapterGrid;
    AttributeList m_AttriList;
    UIGrid m_RewardGrid;
    GameObject m_CommonItem;
    GameObject m_PointGrid;
    UIScrollView m_PointScrollView;
    UIScrollBar m_PointScrollBar;
    /// <summary>
    /// Camera position handed to ZhanJiaManager; only its x is changed, by ScorllBarOnChange.
    /// </summary>
    Vector3 m_ZhanJiaCameraPos;

    UILabel m_ChapterLabel;
    UILabel m_ChapterDescLabel;
    UILabel m_CombatPowerLabel;
    UILabel m_AttactLabel;
    UILabel m_DefenceLabel;
    UILabel m_CountLabel;
    UILabel m_CurChapterLabel;
    /// <summary>
    /// Chapter number of the chapter whose stage points are shown. It can differ from the chapter
    /// encoded in m_SelectChapterId after a chapter switch.
    /// </summary>
    int m_SelectChapterType;
    /// <summary>
    /// Stage id the requirement labels and the enter button act on, in the form 100000 + chapter *
    /// 1000 + offset.
    /// </summary>
    int m_SelectChapterId;
    int m_MaxChapterId;
    /// <summary>
    /// Tries left for the selected stage, clamped at 0 by InitAttrInfo. If that method returns
    /// early, this keeps its previous value.
    /// </summary>
    int RemainCount;

    UISprite m_Arrow;
    /// <summary>
    /// Stage point whose "Select" child is currently shown, so that it can be hidden when another
    /// point is picked.
    /// </summary>
    GameObject m_SelectObj;
    GameObject m_SelectEffect;
    GameObject m_LSShopBtn;

    /// <summary>
    /// Set by InitAttrInfo when the player's attack or defence is below the stage's value. It makes
    /// EnterBtnOnClickFunc1 ask for confirmation.
    /// </summary>
    bool bNeedTip = false;
    public override void Awake()
    {
        InitInspector();
        m_MaxChapterId = GameManager.gameManager.PlayerDataPool.m_ZhanJiaData.GetMaxChapterId();
        m_SelectChapterId = GameManager.gameManager.PlayerDataPool.m_ZhanJiaData.GetSelectChapterId(m_MaxChapterId);
        // The chapter is recovered from the stage id by integer division. For example, 102041
        // gives (102041 - 100000) / 1000 = 2.
        m_SelectChapterType = (m_SelectChapterId - 100000) / 1000;
        Init();
        InitInfo();
        InitAttrInfo();

        // OnEnable is called here so the shop-button event is registered and the button state is
        // set once Awake has built the UI.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshLSShopItemBtn, SetLSShopItemBtn);
        SetLSShopItemBtn();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshLSShopItemBtn, SetLSShopItemBtn);
    }

    public override void OnDestroy()
    {
        // Unregistering on destroy as well keeps the event manager from holding a handler of a
        // destroyed component.
        OnDisable();
    }

    void InitInspector()
    {
        // The index of each list entry is fixed by how the prefab's AttributeList is filled;
        // changing the order breaks every reference below.
        m_AttriList = GetAttrList();
        m_RewardGrid = m_AttriList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_CommonItem = m_AttriList.m_lstGameObj[1];
        m_PointGrid = m_AttriList.m_lstGameObj[2];
        m_PointScrollView = m_AttriList.m_lstGameObj[6].GetComponent<UIScrollView>();
        m_ChapterGrid = m_AttriList.m_lstGameObj[3].GetComponent<UIGrid>();
        m_ChapterItem = m_AttriList.m_lstGameObj[4];
        m_ChapterPanel = m_AttriList.m_lstGameObj[5];
        m_SelectEffect = m_AttriList.m_lstGameObj[7];

        m_PointScrollBar = m_AttriList.m_lstGameObj[8].GetComponent<UIScrollBar>();
        // Dragging the stage scroll bar moves the scene camera through ScorllBarOnChange.
        m_PointScrollBar.onChange.Add(new EventDelegate(ScorllBarOnChange));

        // Base camera position; only x is later overwritten from the scroll bar value.
        m_ZhanJiaCameraPos = new Vector3(0f, 75f, -413.6f);
        m_ChapterLabel = m_AttriList.m_lstLabel[0];
        m_ChapterDescLabel = m_AttriList.m_lstLabel[1];
        m_CombatPowerLabel = m_AttriList.m_lstLabel[2];
        m_AttactLabel = m_AttriList.m_lstLabel[3];
        m_DefenceLabel = m_AttriList.m_lstLabel[4];
        m_CountLabel = m_AttriList.m_lstLabel[5];
        m_CurChapterLabel = m_AttriList.m_lstLabel[6];
        m_Arrow = m_AttriList.m_lstSprite[0];

        m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(EnterBtnOnClick));
        m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(ChapterBtnOnClick));
        m_AttriList.m_lstUIButton[2].onClick.Add(new EventDelegate(ShopBtnOnClick));
        m_LSShopBtn = m_AttriList.m_lstUIButton[3].gameObject;
        m_AttriList.m_lstUIButton[3].onClick.Add(new EventDelegate(LSShopBtnOnClick));
        m_AttriList.m_lstUIButton[4].onClick.Add(new EventDelegate(CloseChapterPanel));
    }

    void Init()
    {
        List<Tab_ShenWangZhanJiaCSChapter> tmpList = DataInstance<Tab_ShenWangZhanJiaCSChapter>.Instance.ListData;
        for (int i = 0, imax = tmpList.Count; i < imax; i++)
        {
            // Each chapter row is named after its table Id so ChapterItemOnClick can parse the
            // chapter number back from the name.
            GameObject itemObj = NGUITools.AddChild(m_ChapterGrid.gameObject, m_ChapterItem, false);
            itemObj.name = tmpList[i].Id.ToString();
            itemObj.SetActive(true);
            itemObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(ChapterItemOnClick, itemObj));
            itemObj.transform.Find("Label").GetComponent<UILabel>().text = tmpList[i].ChapterStr;
        }
        m_ChapterGrid.Reposition();
        // The chapter list starts closed, with the arrow unflipped to match.
        m_ChapterPanel.SetActive(false);
        m_Arrow.flip = UIBasicSprite.Flip.Nothing;

        for (int i = 0, imax = m_PointGrid.transform.childCount; i < imax; i++)
        {
            // The stage points get their names (stage ids) in InitInfo, which SceneItemOnClick
            // relies on, so clicks are only meaningful after InitInfo has run.
            UIEventListener.Get(m_PointGrid.transform.GetChild(i).gameObject).onClick = SceneItemOnClick;
        }
    }

    void InitInfo()
    {
        // Looks up the chapter by chapter number and the stage by id; if either is missing,
        // nothing on the screen is changed.
        Tab_ShenWangZhanJiaCSChapter chapterData = DataInstance<Tab_ShenWangZhanJiaCSChapter>.Instance.GetDataById(m_SelectChapterType);
        if (chapterData == null)
            return;

        int itemId = m_SelectChapterId;
        Tab_ShenWangZhanJiaCsBase sceneData = DataInstance<Tab_ShenWangZhanJiaCsBase>.Instance.GetDataById(itemId);
        if (sceneData == null)
            return;

        m_ChapterLabel.text = string.Format("{0}·{1}", chapterData.ChapterStr, chapterData.ChapterName);
        m_ChapterDescLabel.text = chapterData.ChapterType;
        m_CurChapterLabel.text = chapterData.ChapterStr;

        // Reward slots from a previous chapter are hidden first; existing children are reused and
        // new ones are added only when this chapter has more items.
        for (int i = 0; i < m_RewardGrid.transform.childCount; i++)
            m_RewardGrid.transform.GetChild(i).gameObject.SetActive(false);
        for (int i = 0; i < chapterData.ItemListList.Count; i++)
        {
            Tab_ShenWangZhanJiaEquip equipConfig = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(chapterData.ItemListList[i]);
            if (equipConfig != null)
            {
                GameObject itemObject = null;
                if (i < m_RewardGrid.transform.childCount)
                    itemObject = m_RewardGrid.transform.GetChild(i).gameObject;
                else
                    itemObject = NGUITools.AddChild(m_RewardGrid.gameObject, m_CommonItem, false);

                itemObject.SetActive(true);
                WELTATROShenWangEquip item = new WELTATROShenWangEquip();
                item.TabId = chapterData.ItemListList[i];
                item.Component = equipConfig.Component;
                // Reward slots show the item only: no button, equipped mark or combat value, and
                // clicks do nothing.
                ZhanJiaItemCtrl ctrl = CheckAndAddComp<ZhanJiaItemCtrl>(itemObject);
                ctrl.IsShowBtn(false);
                ctrl.IsEquiped(false);
                ctrl.IsShowCombat(false);
                ctrl.SetItem(item);
                ctrl.SetNoneBtnOnClick();
            }
        }

        // Mission value holding the furthest cleared stage id; points at or below it are drawn as
        // cleared.
        int missionValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ZhanJiaCSId);
        // Fallback used when no point matches the selected stage; it makes the scroll position
        // clamp to 0 below.
        int scrollViewPos = -475;
        for (int i = 0, imax = m_PointGrid.transform.childCount; i < imax; i++)
        {
            Transform pointObj = m_PointGrid.transform.GetChild(i);
            // Stage id of the i-th point. For chapter 2 and i = 0 this is 100000 + 2000 + 40 + 1 =
            // 102041.
            int tempItemId = 100000 + m_SelectChapterType * 1000 + (m_SelectChapterType - 1) * 40 + i + 1;
            if (tempItemId == m_SelectChapterId)
            {
                scrollViewPos = (int)pointObj.localPosition.x;
                SelectScenePoint(pointObj.gameObject);
            }
            pointObj.name = tempItemId.ToString();

            UILabel itemIndex = pointObj.Find("Sprite/Label").GetComponent<UILabel>();
            if (tempItemId == m_SelectChapterId)
                pointObj.transform.Find("Select").gameObject.SetActive(true);
            else
                pointObj.transform.Find("Select").gameObject.SetActive(false);
            // The point's label shows only the last three digits of the id, e.g. 41 for 102041.
            itemIndex.text = StrDictionary.GetClientDictionaryString(1160067, tempItemId % 1000);

            if (GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetChapterLockState(tempItemId) == false)
                SetScenePoint(pointObj, 1);//开启未解锁
            else
            {
                if (missionValue >= tempItemId)
                    SetScenePoint(pointObj, 2);//已通关
                else
                    SetScenePoint(pointObj, 0);//开启可挑战
            }
        }
        m_PointScrollView.ResetPosition();

        m_RewardGrid.Reposition();
        // The selected point's x is turned into a scroll offset clamped to [-3128, 0]. For x = 547
        // this gives -500 and a bar value of 500 / 3128 ≈ 0.16; the fallback -475 gives 522,
        // clamped to 0.
        int tmpPos = -(scrollViewPos - 47);
        if (tmpPos < -3128)
            tmpPos = -3128;
        else if (tmpPos > 0)
            tmpPos = 0;

        // The bar is attached after ResetPosition, so the value set below is what moves the view
        // and, through onChange, the camera.
        if (m_PointScrollView.horizontalScrollBar == null)
        {
            m_PointScrollView.horizontalScrollBar = m_PointScrollBar;
        }

        float tmpValue = System.Math.Abs(tmpPos) / 3128.0f;
        m_PointScrollBar.value = tmpValue;
    }

    void SetScenePoint(Transform go, int nState)
    {
        // States 0 (open) and 2 (cleared) both hide the lock; only state 1 shows it.
        if (nState == 0)
        {
            go.Find("Lock").gameObject.SetActive(false);
        }
        else if (nState == 1)
        {
            go.Find("Lock").gameObject.SetActive(true);
        }
        else if (nState == 2)
        {
            go.Find("Lock").gameObject.SetActive(false);
        }
    }

    void SelectScenePoint(GameObject go)
    {
        if (go == null)
            return;

        if (m_SelectObj != null)
            m_SelectObj.transform.Find("Select").gameObject.SetActive(false);
        m_SelectObj = go;

        // The selection effect is instantiated once per point, the first time that point's
        // "Select" child is used, and reused afterwards.
        GameObject obj = m_SelectObj.transform.Find("Select").gameObject;
        if (obj != null && obj.transform.childCount == 0)
            NGUITools.AddChild(obj, m_SelectEffect);
        obj.SetActive(true);
    }

    void ResetUnit(ZhanJiaItemCtrl ctrl, WELTATROShenWangEquip nItem)
    {
        if (nItem == null)
            return;
        // Sets the item's quality frame to the sprite named "quality_" followed by the configured
        // quality.
        Tab_ShenWangZhanJiaEquip itemConf = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(nItem.TabId);
        if (itemConf != null)
            ctrl.transform.Find("QualityIcon").GetComponent<UISprite>().spriteName = "quality_" + itemConf.Quality;
    }

    void InitAttrInfo()
    {
        Tab_ShenWangZhanJiaCsBase sceneData = DataInstance<Tab_ShenWangZhanJiaCsBase>.Instance.GetDataById(m_SelectChapterId);
        if (sceneData == null)
            return;

        // NGUI colour tags show the required power in the light colour when the player meets it
        // and in red when not.
        if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= sceneData.CombatPowerNum)
            m_CombatPowerLabel.text = string.Format("[B8D7FF]{0}[-]", sceneData.CombatPowerNum);
        else
            m_CombatPowerLabel.text = string.Format("[F93F4C]{0}[-]", sceneData.CombatPowerNum);

        bNeedTip = false;
        // A positive difference means the player is short; e.g. a requirement of 500 with 420
        // shows "500(-80)" in red and sets bNeedTip.
        int attrCha = sceneData.ZhanJiaAttack - GameManager.gameManager.PlayerDataPool.AttrData.m_ShenWangZhanJiaAttack;
        if (attrCha > 0)
        {
            m_AttactLabel.text = string.Format("[F93F4C]{0}(-{1})[-]", sceneData.ZhanJiaAttack, attrCha);
            bNeedTip = true;
        }
        else
            m_AttactLabel.text = string.Format("[B8D7FF]{0}[-]", sceneData.ZhanJiaAttack);
        attrCha = sceneData.ZhanJiaDefence - GameManager.gameManager.PlayerDataPool.AttrData.m_ShenWangZhanJiaDefence;
        if (attrCha > 0)
        {
            m_DefenceLabel.text = string.Format("[F93F4C]{0}(-{1})[-]", sceneData.ZhanJiaDefence, attrCha);
            bNeedTip = true;
        }
        else
            m_DefenceLabel.text = string.Format("[B8D7FF]{0}[-]", sceneData.ZhanJiaDefence);

        Tab_CopySceneLimit copySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(sceneData.CopySceneId);
        if (copySceneData == null)
            return;
        int attendTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)copySceneData.MDId);
        // The mission value packs a time stamp in the digits above the last two and the try count
        // in the last two, e.g. 123403 gives 1234 and 3.
        int curRefreshTime = TimeCheckHelp.CheckRefreshTime(attendTimes / 100, ERefreshType.DailyAtFive);
        // The stored count only stands when the refresh check returns the same stamp; otherwise
        // tries are counted from 0.
        int curCompletedTimes = (attendTimes / 100 == curRefreshTime) ? attendTimes % 100 : 0;
        int maxTimes = copySceneData.AttendTimes;
        RemainCount = maxTimes - curCompletedTimes;
        if (RemainCount < 0)
            RemainCount = 0;
        string strCount = (RemainCount <= 0) ? "[F93F4C]" : "[34BA45]";
        m_CountLabel.text = StrDictionary.GetClientDictionaryString(185005, strCount + curCompletedTimes.ToString(), maxTimes);
    }

    void SetLSShopItemBtn()
    {
        // The limited shop button is hidden once the shop mark mission value is positive or the
        // season is past 1.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ZhanJiaShopMark) > 0 || GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId > 1)
        {
            m_LSShopBtn.SetActive(false);
        }
        else
        {
            m_LSShopBtn.SetActive(true);
        }
    }

    void ScorllBarOnChange()
    {
        // Maps the bar's 0..1 value to a camera x from 0 to 70.
        m_ZhanJiaCameraPos.x = m_PointScrollBar.value * 70;
        GameManager.gameManager.ZhanJiaManager.SetCameraPosition(m_ZhanJiaCameraPos);
    }

    /// <summary>
    /// Final step of entering: it checks the current scene, the stage data and the player's level,
    /// then sends the challenge request and the copy-scene request in that order.
    /// </summary>
    void EnterBtnOnClickFunc2()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        Tab_SceneClass sceneClassTab = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (sceneClassTab == null)
            return;

        if (!sceneClassTab.CanEnterCopyScene)
        {
            MessageTipManager.ShowTips(2003188);
            return;
        }


        // Entry is refused from scenes of type 2 and from scene 101.
        if (sceneClassTab.Type == 2 || sceneClassTab.SceneID == 101)
        {
            MessageTipManager.ShowTips(24021);
            return;
        }

        Tab_ShenWangZhanJiaCsBase sceneData = DataInstance<Tab_ShenWangZhanJiaCsBase>.Instance.GetDataById(m_SelectChapterId);
        if (sceneData == null)
            return;

        Tab_CopySceneLimit copySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(sceneData.CopySceneId);
        if (copySceneData == null)
            return;

        if (copySceneData.MinLvl > GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(8548, ""));
            return;
        }

        // RemainCount is checked again here because this step can run later, from a confirmation
        // box.
        if (RemainCount > 0)
        {
            CG_RequestZhanJiaChallenge msg = new CG_RequestZhanJiaChallenge();
            msg.ChallengeId = m_SelectChapterId;
            msg.IsFreeChallenge = false;
            NetworkSystem.Instance.SendMessage(msg);
            CG_RequestGoToCopyScene msg1 = new CG_RequestGoToCopyScene();
            msg1.CopySceneId = copySceneData.Id;
            NetworkSystem.Instance.SendMessage(msg1);
            // Records the stage being challenged and clears ShowNextBtn on the shared ZhanJia
            // data.
            GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurCSChapterId = m_SelectChapterId;
            GameManager.gameManager.PlayerDataPool.ZhanJiaData.ShowNextBtn = false;
        }
        else
            MessageTipManager.ShowTips(1160054);
    }

    void EnterBtnOnClick()
    {
        // After a chapter switch the selected stage still belongs to the old chapter, so entry is
        // blocked until a stage of the shown chapter is picked.
        if (m_SelectChapterType != (m_SelectChapterId - 100000) / 1000)
        {
            MessageTipManager.ShowTips(2030913);
            return;
        }

        if (RemainCount > 0)
        {
            int item2ChapterId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ZhanJiaCSId);
            // A stage at or below the recorded progress has already been cleared, so the player is
            // asked to confirm before spending a try on it.
            if (m_SelectChapterId <= item2ChapterId)
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1160056), StrDictionary.GetClientDictionaryString(1160058), new MessageBoxLogic.OnOKClick(EnterBtnOnClickFunc1), null);
            else
                EnterBtnOnClickFunc1();
        }
        else
            MessageTipManager.ShowTips(1160054);
    }

    void EnterBtnOnClickFunc1()
    {
        // Second confirmation: asks before entering when the attack or defence requirement is not
        // met.
        if (bNeedTip)
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1160073), StrDictionary.GetClientDictionaryString(1160058), new MessageBoxLogic.OnOKClick(EnterBtnOnClickFunc2), null);
        else
            EnterBtnOnClickFunc2();
    }

    void ChapterBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Toggles the chapter list and flips the arrow to show whether it is open.
        if (m_ChapterPanel.activeSelf)
        {
            m_ChapterPanel.SetActive(false);
            m_Arrow.flip = UIBasicSprite.Flip.Nothing;
        }
        else
        {
            m_ChapterPanel.SetActive(true);
            m_Arrow.flip = UIBasicSprite.Flip.Vertically;
        }
    }

    void ChapterItemOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        int tempChapter = 0;
        if (!int.TryParse(go.name, out tempChapter))
            return;

        // Checks the chapter's first stage, e.g. chapter 3 gives 100000 + 3000 + 80 + 1 = 103081,
        // so a chapter opens only if its first stage is unlocked.
        int itemId = 100000 + tempChapter * 1000 + (tempChapter - 1) * 40 + 1;
        if (!GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetChapterLockState(itemId))
        {
            MessageTipManager.ShowTips(1160055);
            return;
        }

        CloseChapterPanel();
        // Picking the chapter already shown closes the list without redrawing.
        if (m_SelectChapterType == tempChapter)
            return;
        m_SelectChapterType = tempChapter;
        // Only the chapter type changes, so the redraw shows the new chapter's points and rewards
        // while the requirements still describe the old stage.
        InitInfo();
        InitAttrInfo();
    }

    void SceneItemOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        int tempItemId = 0;
        if (!int.TryParse(go.name, out tempItemId))
            return;

        // Clicking the selected point again does nothing, and locked points show a tip without
        // changing the selection.
        if (m_SelectChapterId == tempItemId)
            return;

        if (!GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetChapterLockState(tempItemId))
        {
            MessageTipManager.ShowTips(1160057);
            return;
        }

        m_SelectChapterId = tempItemId;
        SelectScenePoint(go);
        InitAttrInfo();
    }

    void ShopBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        UIManager.ShowUI(572, (bool bSync, object[] vParam) =>
        {
            // The shop id event is fired from the callback passed to ShowUI for UI 572 rather than
            // right away.
            CEventManager.Instance.FireEvent<int, int, int, int>(EEventType.Event_SetShopId, 400, 1160008, -1, -1, null);
        });
    }

    void CloseChapterPanel()
    {
        if (m_ChapterPanel.activeSelf)
        {
            m_ChapterPanel.SetActive(false);
            m_Arrow.flip = UIBasicSprite.Flip.Nothing;
        }
    }

    void LSShopBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Opens UI 595 only while the shop mark mission value is not positive, matching the button
        // visibility rule in SetLSShopItemBtn.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ZhanJiaShopMark) <= 0)
        {
            UIManager.ShowUI(595, null);
        }
    }
}
