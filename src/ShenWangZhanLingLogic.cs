/*
 * Builds a reward-list panel for two unlockable tracks and keeps it in step with their claim
 * state. Awake caches the widgets, registers one refresh handler per track, and fills the view
 * from the Type 1 rows of Tab_ZhanLingLibao. Those rows go into a scrolling grid, except the last
 * row, which goes to a separate right-hand item; the row for the current day is also copied into a
 * daily slot. Each track event refreshes every item, toggles the buy/activated buttons and scrolls
 * to the first unclaimed cell. A model is also created and rendered into a texture from the
 * scene's fake-object camera.
 */
using UnityEngine;

internal class ShenWangZhanLingLogic : ComponentBase
{
    public override void Awake()
    {
        // InitInspector has to run before OnInitData, because building the items reads the grid,
        // parents, labels and button objects it caches.
        InitInspector();
        OnEnable();
        OnInitData();
    }

    public override void OnEnable()
    {
        // OnDisable removes the same two handler pairs, and OnDestroy calls OnDisable, so they are
        // dropped when the panel is destroyed.
        CEventManager.Instance.RegisterEvent(EEventType.Event_WuShuangZhanLingUpdate, UpdateWuShuangZhanLingList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenWangZhanLingUpdate, UpdateShenWangZhanLingList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_WuShuangZhanLingUpdate, UpdateWuShuangZhanLingList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenWangZhanLingUpdate, UpdateShenWangZhanLingList);
    }

    public override void OnDestroy()
    {
        OnDisable();
        // Clearing FakeObj makes CreateUIModel build a fresh object the next time it runs.
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
            FakeObj = null;
        }
    }

    private void InitInspector()
    {
        AttributeList attList = GetAttrList();
        var gameObjList = attList.m_lstGameObj;
        var labelList = attList.m_lstLabel;
        var textureList = attList.m_lstTexture;
        var btnList = attList.m_lstUIButton;

        // Every index here has to match the order of entries in the prefab's attribute list.
        m_ScrollView = gameObjList[0].GetComponent<UIScrollView>();
        m_Grid = gameObjList[1].GetComponent<UIGrid>();
        m_GridTr = m_Grid.transform;
        m_DailyItemParent = gameObjList[2];
        m_RightItemParent = gameObjList[3];
        m_ItemInfo = gameObjList[4];
        m_AlreadyJiHuoBtn = gameObjList[5];
        m_RightItem = gameObjList[6];

        m_MoneyCostLab1 = labelList[0];
        m_MoneyCostLab2 = labelList[1];

        FakeObjTexture = textureList[0];
        // The texture shows the camera's render target, which is where the model set up with
        // RENDER_MODE.RDTEX in CreateUIModel appears.
        FakeObjTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;

        btnList[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        btnList[1].onClick.Add(new EventDelegate(OnHelpBtnClick));
        btnList[2].onClick.Add(new EventDelegate(OnBuyBtnClick));
        // The buy button's object is kept so UdpateShowButtons can swap it with the
        // already-activated marker.
        m_JiHuoBtn = btnList[2].gameObject;
    }

    private void OnInitData()
    {
        // The open flag is set only on the first open, and the red-point check is then fired so
        // indicators recompute with the flag set.
        if (!ShenWangZhanLingData.IsOpenUI)
        {
            ShenWangZhanLingData.IsOpenUI = true;
            CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        }

        InitAwardItemList();
        UdpateShowButtons();
        CreateUIModel();
    }

    private void CreateUIModel()
    {
        if (FakeObj == null)
        {
            FakeObj = new Games.FakeObject.FakeObject();
        }

        // The model is initialized only when none is loaded or the loaded id differs from
        // nFakeObjId, so repeat calls reuse the existing one.
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != nFakeObjId)
        {
            var activeScene = GameManager.gameManager.ActiveScene;
            FakeObj.initFakeObject(
                nFakeObjId,
                activeScene.FakeObjTrans,
                Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer,
                -1,
                -1,
                -1,
                -1,
                -1,
                -1,
                -1,
                Games.GlobeDefine.EFakeObjActivityAvatarType.Type_UIShow,
                null,
                null,
                -1,
                -1,
                Games.FakeObject.MODEL_BG_TYPE.NONE,
                Games.FakeObject.RENDER_MODE.RDTEX,
                Games.FakeObject.ROTATE_TYPE.NONE
            );
        }
    }

    private void InitAwardItemList()
    {
        int curDay = ShenWangZhanLingData.GetWuShuangCurDays();
        // The last Type 1 row goes to the right-hand item and is kept out of the grid below.
        Garrevex.Tab_ZhanLingLibao lastDayConfig = GetLastDayTab();
        InitRightItem(lastDayConfig);

        // i counts the grid items placed so far and is used as the child index for GetOrCreateGo,
        // so existing children are reused in order. It also limits the cost label to the first
        // Type 1 row. For example, with Type 1 rows for days 1–7 and curDay 3, days 1–6 take grid
        // slots 0–5, day 7 is the right item, and day 3 also fills the daily slot.
        int i = 0;
        var configList = Garrevex.DataInstance<Garrevex.Tab_ZhanLingLibao>.Instance.ListData;
        for (int j = 0; j < configList.Count; j++)
        {
            var v = configList[j];
            if (v.Type == 1)
            {
                if (i == 0)
                {
                    InitCostMoneyLabel(v);
                }

                if (v.Days == curDay)
                {
                    InitDailyItem(v);
                }

                if (lastDayConfig == null || (v.ID != lastDayConfig.ID))
                {
                    GameObject go = UITool.GetOrCreateGo(i, m_GridTr, m_ItemInfo);
                    var item = this.CheckAndAddComp<ShenWangZhanLingItem>(go, true, null);
                    item.OnInitData(v, false, false);

                    i++;
                }
            }
        }

        // The grid is laid out before the scroll position is reset and offset, because
        // CheckScrollViewPosition depends on the grid's child count and cell width.
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();

        CheckScrollViewPosition();
    }

    private void InitCostMoneyLabel(Garrevex.Tab_ZhanLingLibao config)
    {
        if (config == null)
        {
            return;
        }

        UIManager.SetLabel(m_MoneyCostLab1, config.ConsumeYuanBao.ToString());

        // The second label is priced from row 2001 instead of the passed row. That row's
        // ConsumeMoney is looked up in Tab_RMB, and Price / 100 is formatted into string 40002004.
        Garrevex.Tab_ZhanLingLibao configRMB = Garrevex.DataInstance<Garrevex.Tab_ZhanLingLibao>.Instance.GetDataById(2001);
        if (configRMB == null)
        {
            return;
        }

        Garrevex.Tab_RMB rmb = Garrevex.DataInstance<Garrevex.Tab_RMB>.Instance.GetDataById(configRMB.ConsumeMoney);
        if (rmb == null)
        {
            return;
        }

        UIManager.SetLabel(m_MoneyCostLab2, StrDictionary.GetClientDictionaryString(40002004, rmb.Price / 100));
    }

    private void InitDailyItem(Garrevex.Tab_ZhanLingLibao config)
    {
        if (config == null)
        {
            return;
        }

        // The daily slot always uses child 0 of its own parent and the same item prefab as the
        // grid.
        GameObject go = UITool.GetOrCreateGo(0, m_DailyItemParent.transform, m_ItemInfo);
        var item = this.CheckAndAddComp<ShenWangZhanLingItem>(go, true, null);
        item.OnInitData(config, false, true);
    }

    private void InitRightItem(Garrevex.Tab_ZhanLingLibao config)
    {
        if (config == null)
        {
            return;
        }

        // Only the right item passes true as the second flag; the daily item passes true only as
        // the third flag, and grid items pass false for both.
        var item = this.CheckAndAddComp<ShenWangZhanLingItem>(m_RightItem, true, null);
        item.OnInitData(config, true, false);
    }

    private Garrevex.Tab_ZhanLingLibao GetLastDayTab()
    {
        Garrevex.Tab_ZhanLingLibao lastDayConfig = null;
        var configList = Garrevex.DataInstance<Garrevex.Tab_ZhanLingLibao>.Instance.ListData;
        for (int j = 0; j < configList.Count; j++)
        {
            var configTable = configList[j];
            // There is no break, so each Type 1 row overwrites the result and the last one in list
            // order wins. The result is null when no row is Type 1.
            if (configTable.Type == 1)
            {
                lastDayConfig = configTable;
            }
        }

        return lastDayConfig;
    }

    private void UpdateWuShuangZhanLingList()
    {
        // The two event handlers differ only in which per-item refresh they call, WuShuang here
        // and ShenWang below.
        for (int i = 0; i < m_GridTr.childCount; i++)
        {
            var child = m_GridTr.GetChild(i);
            if (child == null)
            {
                return;
            }

            var item = this.CheckAndAddComp<ShenWangZhanLingItem>(child.gameObject, true, null);
            item.WuShuangAwardUpdate();
        }

        // The daily slot exists only if some row's Days matched the current day when the list was
        // built.
        if (m_DailyItemParent.transform.childCount > 0)
        {
            Transform child = m_DailyItemParent.transform.GetChild(0);
            var item = this.CheckAndAddComp<ShenWangZhanLingItem>(child.gameObject, true, null);
            item.WuShuangDailyUpdate();
        }

        if (m_RightItem != null)
        {
            var item = this.CheckAndAddComp<ShenWangZhanLingItem>(m_RightItem, true, null);
            item.WuShuangAwardUpdate();
        }

        // Unlock and claim state may have changed, so the buttons and the scroll target are
        // recomputed.
        UdpateShowButtons();
        CheckScrollViewPosition();
    }

    private void UpdateShenWangZhanLingList()
    {
        for (int i = 0; i < m_GridTr.childCount; i++)
        {
            var child = m_GridTr.GetChild(i);
            if (child == null)
            {
                return;
            }

            var item = this.CheckAndAddComp<ShenWangZhanLingItem>(child.gameObject, true, null);
            item.ShenWangAwardUpdate();
        }

        if (m_DailyItemParent.transform.childCount > 0)
        {
            Transform child = m_DailyItemParent.transform.GetChild(0);
            var item = this.CheckAndAddComp<ShenWangZhanLingItem>(child.gameObject, true, null);
            item.ShenWangDailyUpdate();
        }

        if (m_RightItem != null)
        {
            var item = this.CheckAndAddComp<ShenWangZhanLingItem>(m_RightItem, true, null);
            item.ShenWangAwardUpdate();
        }

        UdpateShowButtons();
        CheckScrollViewPosition();
    }

    private void UdpateShowButtons()
    {
        bool isUnLockWuShuang = ShenWangZhanLingData.IsUnLockWuShuangZhanLing();
        bool isUnLockShenwang = ShenWangZhanLingData.IsUnLockShenWangZhanLing();
        // The buy button hides only when both tracks are unlocked; with WuShuang unlocked and
        // ShenWang locked it stays visible.
        bool isTotalUnLock = isUnLockWuShuang && isUnLockShenwang;

        m_JiHuoBtn.SetActive(!isTotalUnLock);
        m_AlreadyJiHuoBtn.SetActive(isTotalUnLock);
    }

    private void CheckScrollViewPosition()
    {
        // Each index is the first entry below 2 in that track's state list. It stays 0 if the
        // track is locked or no such entry exists, so a locked track pulls the Min to 0. For
        // example, WuShuang 5 and ShenWang 3 give 3, and cellWidth 100 then gives posX 300.
        int offsetIndex = 0;

        if (ShenWangZhanLingData.IsUnLockWuShuangZhanLing())
        {
            for (int i = 0; i < ShenWangZhanLingData.WuShuangStateList.Count; i++)
            {
                if (ShenWangZhanLingData.WuShuangStateList[i] < 2)
                {
                    offsetIndex = i;
                    break;
                }
            }
        }

        int shenwangIndex = 0;

        if (ShenWangZhanLingData.IsUnLockShenWangZhanLing())
        {
            for (int i = 0; i < ShenWangZhanLingData.ShenWangStateList.Count; i++)
            {
                if (ShenWangZhanLingData.ShenWangStateList[i] < 2)
                {
                    shenwangIndex = i;
                    break;
                }
            }
        }

        offsetIndex = Mathf.Min(offsetIndex, shenwangIndex);

        int posX = (int)(offsetIndex * m_Grid.cellWidth);
        // Keeps the last four cells on screen: with cellWidth 100 and 10 children the clamp is
        // 100*6+64 = 664. With fewer than four children it is held at 0, so the list stays at the
        // start.
        int maxOffsetX = Mathf.Max(0, ((int)m_Grid.cellWidth * (m_GridTr.childCount - 4)) + 64);
        if (posX > maxOffsetX)
        {
            posX = maxOffsetX;
        }

        // The panel moves left and its clipOffset moves right by the same amount, which keeps the
        // clip region over the content; both must change together.
        m_ScrollView.transform.localPosition = new Vector2(-posX, 0);
        m_ScrollView.transform.transform.GetComponent<UIPanel>().clipOffset = new Vector2(posX, 0);
    }

    private void OnBuyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI(632);
    }

    private void OnHelpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        var title = StrDictionary.GetClientDictionaryString(16000000);
        // The help text holds literal backslash-n pairs, and these are turned into real line
        // breaks.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(16000001).Replace(@"\n", "\n"), title, NGUIText.Alignment.Left);
    }

    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.CloseUI(631);
    }

    /// <summary>
    /// Each access goes back to the player data pool, so reads reflect its current state.
    /// </summary>
    private ShenWangZhanLingData ShenWangZhanLingData => GameManager.gameManager.PlayerDataPool.ShenWangZhanLingData;

    private UIScrollView m_ScrollView;

    private UIGrid m_Grid;
    private Transform m_GridTr;

    private GameObject m_ItemInfo;
    private GameObject m_DailyItemParent;
    private GameObject m_RightItemParent;
    private GameObject m_RightItem;
    private GameObject m_JiHuoBtn;
    private GameObject m_AlreadyJiHuoBtn;

    private UILabel m_MoneyCostLab1;
    private UILabel m_MoneyCostLab2;

    private UITexture FakeObjTexture;
    private Games.FakeObject.FakeObject FakeObj;
    /// <summary>
    /// Compared against the loaded model's id in CreateUIModel.
    /// </summary>
    int nFakeObjId = 140000;
}
