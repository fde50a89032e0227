/*
 * Shows a confirmation panel before the player enters a world-boss scene or resets a scene point.
 * The panel is filled by events: InitPanel (a PositionData) or InitPanelWithDel (a boss id) store
 * the target in vData, and ShowEnterCopyScenePanel reads the Tab_WorldBoss row to show the cost
 * item, the required count and any money needed to cover a shortfall. The OK button then either
 * calls the stored Del callback, which resets a scene point over the network, or runs
 * GotoBossScene, which checks level, items, VIP and money before leaving for the boss. Item counts
 * are recomputed on every Event_UpdateItem while the panel listens.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

internal class TipGotoWorldBossUILogic : ComponentBase

{
    /// <summary>
    /// Signature of the OK-button callback; it receives the Tab_WorldBoss id held in
    /// vData.IntParam.
    /// </summary>
    public delegate void OnOkBtnClick(int nId);

    public UILabel CSDesc;

    public UILabel CSNeedItemDesc;

    public UIItemCtrl CSItemCtrl;

    public UILabel CSNeedMoneyDesc;

    private GameObject m_OptionLabel;

    private GameObject m_OptionCheck;

    /// <summary>
    /// Current target; InitPanel, InitPanelWithDel, ShowEnterCopyScenePanel, ShowPiaoMiaoOption,
    /// GotoBossScene and the OK button all read the boss id from IntParam.
    /// </summary>
    private WorldBossData.PositionData vData;

    /// <summary>
    /// When set, the OK button calls this instead of travelling; InitPanel clears it and
    /// InitPanelWithDel sets it.
    /// </summary>
    private OnOkBtnClick Del;

    /// <summary>
    /// Read from the player data pool on each access. The property shares its name with the
    /// WorldBossData type, so static members of that type are reached with global:: further down.
    /// </summary>
    private WorldBossData WorldBossData => GameManager.gameManager.PlayerDataPool.WorldBossData;

    public override void Awake()
    {
        // Children come by fixed position in the attribute list: game objects 0 to 6 and buttons 0
        // and 1, so the prefab order must match these indexes.
        AttributeList attrList = GetAttrList();
        List<GameObject> lstGameObj = attrList.m_lstGameObj;
        CSDesc = lstGameObj[0].GetComponent<UILabel>();
        CSNeedItemDesc = lstGameObj[1].GetComponent<UILabel>();
        CSItemCtrl = CheckAndAddComp<UIItemCtrl>(lstGameObj[2], true);
        CSNeedMoneyDesc = lstGameObj[3].GetComponent<UILabel>();
        // The title bar is initialised with 296, the same id the panel passes to
        // UIManager.CloseUI.
        CheckAndAddComp<UICommonTitle>(lstGameObj[4], true).Init(296, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        m_OptionLabel = lstGameObj[5];
        m_OptionCheck = lstGameObj[6];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnEnterCopySceneBtnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnOptionBtnClick));
        // Registers the event listeners right after the fields are wired, so events fired after
        // Awake reach the panel.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, OnItemChange);
        CEventManager.Instance.RegisterEvent<WorldBossData.PositionData>(EEventType.Event_OnOpenTipWorldBossUI, InitPanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnOpenTipWorldBossUIWithDel, InitPanelWithDel);
    }

    public override void OnDisable()
    {
        // Each listener added in OnEnable is removed here with the same event type and handler.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, OnItemChange);
        CEventManager.Instance.UnRegisterEvent<WorldBossData.PositionData>(EEventType.Event_OnOpenTipWorldBossUI, InitPanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnOpenTipWorldBossUIWithDel, InitPanelWithDel);
    }

    private void InitPanel(WorldBossData.PositionData data)
    {
        // A null data is stored as is; ShowEnterCopyScenePanel then returns at once and leaves the
        // labels unchanged.
        vData = data;
        Del = null;
        ShowEnterCopyScenePanel();
    }

    /// <summary>
    /// Opening through this path installs the reset-point callback, so the OK button resets a scene
    /// point instead of travelling. Del is cleared again when the panel opens through
    /// InitPanel.
    /// </summary>
    private void InitPanelWithDel(int nId)
    {
        // Only IntParam is filled in the new PositionData; the id is all ShowEnterCopyScenePanel
        // and the Del callback use.
        vData = new WorldBossData.PositionData();
        vData.IntParam = nId;
        Del = OnDelScenePointClick;
        ShowEnterCopyScenePanel();
    }

    private void OnItemChange()
    {
        // Recomputes item count and shortfall whenever the backpack changes while the panel is
        // open.
        ShowEnterCopyScenePanel();
    }

    private void ShowEnterCopyScenePanel()
    {
        if (vData == null)
        {
            return;
        }
        Tab_WorldBoss dataById = Garrevex.DataInstance<Tab_WorldBoss>.Instance.GetDataById(vData.IntParam);
        if (dataById == null)
        {
            return;
        }
        // The boss category is the hundreds part of Class, e.g. Class 712 gives 7; all later
        // branches switch on this value.
        int num = dataById.Class / 100;
        Tab_CommonItem dataById2 = Garrevex.DataInstance<Tab_CommonItem>.Instance.GetDataById(dataById.CostItemID);
        // With no Tab_CommonItem row for the cost item, every label is left unchanged and only the
        // option row is refreshed.
        if (dataById2 != null)
        {
            // Categories other than 3, 4, 100, 7, 9 and 11 leave CSDesc with its earlier text.
            if (num == 3)
            {
                UIManager.SetLabel(CSDesc, StrDictionary.GetClientDictionaryString(11171));
            }
            else if (num == 4 || num == 100)
            {
                UIManager.SetLabel(CSDesc, StrDictionary.GetClientDictionaryString(46002));
            }
            else if (num == 7)
            {
                UIManager.SetLabel(CSDesc, StrDictionary.GetClientDictionaryString(46205));
            }
            else if (num == 9)
            {
                UIManager.SetLabel(CSDesc, StrDictionary.GetClientDictionaryString(46316));
            }
            else if (num == 11)
            {
                UIManager.SetLabel(CSDesc, "[4E3831]" + StrDictionary.GetClientDictionaryString(30150016));
            }
            // Reuses the item already held by the control and only creates one when it has none.
            CItem cItem = CSItemCtrl.Item;
            if (cItem == null)
            {
                cItem = new CItem();
            }
            int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.CostItemID);
            int costNum = dataById.CostNum;
            // For these categories the required count comes from Tab_PackageUnlock at a base id
            // plus the player's count for that content, e.g. category 7 with a count of 2 reads
            // row 4002; if the row is missing, CostNum from Tab_WorldBoss stays.
            if (num == 4 || num == 100)
            {
                // Starts at -1 and is always replaced, because the outer test admits only 4 or
                // 100.
                int num2 = -1;
                if (num == 4)
                {
                    int count = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMD_MoXiangYa);
                    num2 = 2000 + count;
                }
                else if (num == 100)
                {
                    int count2 = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMD_PersonMoXiangYa);
                    num2 = 2100 + count2;
                }
                Tab_PackageUnlock dataById3 = Garrevex.DataInstance<Tab_PackageUnlock>.Instance.GetDataById(num2);
                if (dataById3 != null)
                {
                    costNum = dataById3.ItemNum;
                }
            }
            else if (num == 7)
            {
                int count3 = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMD_PiaoMiaoShengDianCount);
                Tab_PackageUnlock dataById4 = Garrevex.DataInstance<Tab_PackageUnlock>.Instance.GetDataById(4000 + count3);
                if (dataById4 != null)
                {
                    costNum = dataById4.ItemNum;
                }
            }
            else if (num == 9)
            {
                int count4 = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMD_YiLuoZhanJing);
                Tab_PackageUnlock dataById5 = Garrevex.DataInstance<Tab_PackageUnlock>.Instance.GetDataById(5000 + count4);
                if (dataById5 != null)
                {
                    costNum = dataById5.ItemNum;
                }
            }
            else if (num == 11)
            {
                int count5 = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMD_ShenShiKuangMai);
                Tab_PackageUnlock dataById6 = Garrevex.DataInstance<Tab_PackageUnlock>.Instance.GetDataById(7000 + count5);
                if (dataById6 != null)
                {
                    costNum = dataById6.ItemNum;
                }
            }
            // Shortfall case: e.g. costNum 3 with 1 in the bag gives num3 2, and with MoneyCost 20
            // the label shows 40.
            if (itemCountByDataId < costNum)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
                int num3 = costNum - itemCountByDataId;
                CSNeedMoneyDesc.gameObject.SetActive(value: true);
                if (num == 4 || num == 100)
                {
                    UIManager.SetLabel(CSNeedMoneyDesc, StrDictionary.GetClientDictionaryString(46004, dataById.MoneyCost * num3));
                }
                else if (num == 7)
                {
                    UIManager.SetLabel(CSNeedMoneyDesc, StrDictionary.GetClientDictionaryString(46206, dataById.MoneyCost * num3));
                }
                else if (num == 9)
                {
                    UIManager.SetLabel(CSNeedMoneyDesc, StrDictionary.GetClientDictionaryString(46317, dataById.MoneyCost * num3));
                }
                else if (num == 3)
                {
                    // Category 3 passes the same amount twice to its format string.
                    UIManager.SetLabel(CSNeedMoneyDesc, StrDictionary.GetClientDictionaryString(2020203, dataById.MoneyCost * num3, dataById.MoneyCost * num3));
                }
                else
                {
                    UIManager.SetLabel(CSNeedMoneyDesc, StrDictionary.GetClientDictionaryString(11164, dataById.MoneyCost * num3));
                }
            }
            else
            {
                // The money line is hidden whenever the bag already holds enough items.
                CSNeedMoneyDesc.gameObject.SetActive(value: false);
            }
            // ItemCount is the amount in the bag, while SetNeedCount carries the required amount,
            // so the control can show both.
            cItem.ItemId = dataById.CostItemID;
            cItem.ItemCount = itemCountByDataId;
            CSItemCtrl.SetNeedCount(costNum);
            CSItemCtrl.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList(3402));
            CSItemCtrl.SetBtnOnClickNoneBtn();
            // The required count gets one of two color prefixes, depending on whether the bag
            // holds fewer items than needed.
            string text = ((itemCountByDataId < costNum) ? ("[F93F4C]" + costNum) : ("[FBFFFF]" + costNum));
            UIManager.SetLabel(CSNeedItemDesc, StrDictionary.GetClientDictionaryString(46003, dataById2.Name, text));
        }
        // Runs even when the cost-item row is missing, so the option row still follows the boss
        // category.
        ShowPiaoMiaoOption();
    }

    public void OnEnterCopySceneBtnClick()
    {
        // Del path: the callback handles the request and the panel closes without the travel
        // checks.
        if (Del != null)
        {
            Del(vData.IntParam);
            UIManager.CloseUI(296);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        GotoBossScene();
    }

    public void OnCloseEnterCopySceneBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        UIManager.CloseUI(296);
    }

    public void OnOptionBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        if (m_OptionLabel != null)
        {
            // The flag lives on the shared WorldBossData, not on this panel, so it persists across
            // openings and is read by GotoBossScene for category 7.
            WorldBossData.IsPiaoMiaoCount = !WorldBossData.IsPiaoMiaoCount;
            ShowOptionCheckUpdate();
        }
    }

    private void ShowPiaoMiaoOption()
    {
        if (m_OptionLabel == null)
        {
            return;
        }
        // Hidden and relabelled on each refresh; only a category 7 boss makes it visible again.
        m_OptionLabel.SetActive(value: false);
        m_OptionLabel.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(46212);
        if (vData != null)
        {
            Tab_WorldBoss dataById = Garrevex.DataInstance<Tab_WorldBoss>.Instance.GetDataById(vData.IntParam);
            if (dataById != null && dataById.Class / 100 == 7)
            {
                m_OptionLabel.SetActive(value: true);
                ShowOptionCheckUpdate();
            }
        }
    }

    private void ShowOptionCheckUpdate()
    {
        // Shows the check mark only when IsPiaoMiaoCount is true.
        if (!(m_OptionCheck == null))
        {
            m_OptionCheck.SetActive(WorldBossData.IsPiaoMiaoCount);
        }
    }

    private void GotoBossScene()
    {
        Tab_WorldBoss dataById = Garrevex.DataInstance<Tab_WorldBoss>.Instance.GetDataById(vData.IntParam);
        if (dataById == null)
        {
            return;
        }
        Tab_SceneClass dataById2 = Garrevex.DataInstance<Tab_SceneClass>.Instance.GetDataById(dataById.SceneID);
        // A missing scene row skips the level check; otherwise a player below LevelLimit gets a
        // tip and does not travel.
        if (dataById2 != null && dataById2.LevelLimit > GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level)
        {
            MessageTipManager.ShowTips(11002, Utils.GetLvlString(dataById2.LevelLimit));
            return;
        }
        // Recomputes the required item count with the same Tab_PackageUnlock bases as
        // ShowEnterCopyScenePanel for categories 4, 7, 9 and 11.
        int num = dataById.Class / 100;
        int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.CostItemID);
        int num2 = dataById.CostNum;
        if (num == 4)
        {
            int count = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMD_MoXiangYa);
            Tab_PackageUnlock dataById3 = Garrevex.DataInstance<Tab_PackageUnlock>.Instance.GetDataById(2000 + count);
            if (dataById3 != null)
            {
                num2 = dataById3.ItemNum;
            }
        }
        else if (num == 7)
        {
            int count2 = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMD_PiaoMiaoShengDianCount);
            Tab_PackageUnlock dataById4 = Garrevex.DataInstance<Tab_PackageUnlock>.Instance.GetDataById(4000 + count2);
            if (dataById4 != null)
            {
                num2 = dataById4.ItemNum;
            }
        }
        else if (num == 9)
        {
            int count3 = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMD_YiLuoZhanJing);
            Tab_PackageUnlock dataById5 = Garrevex.DataInstance<Tab_PackageUnlock>.Instance.GetDataById(5000 + count3);
            if (dataById5 != null)
            {
                num2 = dataById5.ItemNum;
            }
        }
        else if (num == 11)
        {
            int count4 = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMD_ShenShiKuangMai);
            Tab_PackageUnlock dataById6 = Garrevex.DataInstance<Tab_PackageUnlock>.Instance.GetDataById(7000 + count4);
            if (dataById6 != null)
            {
                num2 = dataById6.ItemNum;
            }
        }
        int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
        if (itemCountByDataId < num2)
        {
            // VIP is checked only when items are short, and only for category 3; a player below
            // VIPLimit gets UI 281 with the VIP level and this panel closes.
            if (dataById.Class / 100 == 3 && vipLvl < dataById.VIPLimit)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
                UIManager.ShowUI(281, TipRecharge.OnOpenUI, StrDictionary.GetClientDictionaryString(11175), dataById.VIPLimit);
                UIManager.CloseUI(296);
                return;
            }
            PlayerData.MONEY money = GameManager.gameManager.PlayerDataPool.Money;
            int num3 = num2 - itemCountByDataId;
            // Money types 21 and 1 are summed against MoneyCost times the missing items, e.g. 2
            // missing at 20 each needs 40 in total; if short, UI 281 opens and this panel closes.
            if (money.GetMoneyByType(21) + money.GetMoneyByType(1) < dataById.MoneyCost * num3)
            {
                UIManager.ShowUI(281);
                UIManager.CloseUI(296);
                return;
            }
        }
        Tab_SceneClass dataById7 = Garrevex.DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
        // When the current scene defines exit text and IsNeedNotick agrees, an OK/Cancel box is
        // shown and ExitSceneGotoBoss runs with vData only on OK; this branch comes first, so the
        // category 7 check below is then skipped.
        if (dataById7 != null && dataById7.ExitTextID > 0 && global::WorldBossData.IsNeedNotick(dataById7.SceneID, vipLvl))
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(dataById7.ExitTextID), null, global::WorldBossData.ExitSceneGotoBoss, null, vData, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1672020), StrDictionary.GetClientDictionaryString(1990002));
        }
        else if (num == 7 && !WorldBossData.IsPiaoMiaoCount)
        {
            int record = 0;
            int num4 = ((dataById.Tired != 5) ? 5 : dataById.Tired);
            if (WorldBossData.GetWorldBossTireCount(num4, out record) >= record)
            {
                MessageTipManager.ShowTips(46213);
            }
            else
            {
                global::WorldBossData.ExitSceneGotoBoss(vData);
            }
        }
        else
        {
            global::WorldBossData.ExitSceneGotoBoss(vData);
        }
    }

    /// <summary>
    /// Callback for UIManager.ShowUI; it forwards param[0] through the event bus, and a value that
    /// is not a PositionData arrives as null.
    /// </summary>
    public static void OnShowUI(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_OnOpenTipWorldBossUI, param[0] as WorldBossData.PositionData);
    }

    public static void OnShowUIWithDel(bool bSucc, object[] param)
    {
        // param[0] must be a boxed int, since the cast unboxes it.
        CEventManager.Instance.FireEvent(EEventType.Event_OnOpenTipWorldBossUIWithDel, (int)param[0]);
    }

    /// <summary>
    /// Installed as Del by InitPanelWithDel; it closes the panel first and then decides whether to
    /// send a reset request.
    /// </summary>
    private void OnDelScenePointClick(int nId)
    {
        UIManager.CloseUI(296);
        Tab_WorldBoss dataById = Garrevex.DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
        if (dataById == null)
        {
            return;
        }
        int num = 0;
        int num2 = 0;
        int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.CostItemID);
        int num3 = 0;
        // Only categories 11 and 9 set a base; for other categories the lookup id is 0 + 0, and no
        // request is sent at the end.
        if (dataById.Class / 100 == 11)
        {
            num = 7000;
            num2 = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMD_ShenShiKuangMai);
        }
        else if (dataById.Class / 100 == 9)
        {
            num = 5000;
            num2 = GameManager.gameManager.PlayerDataPool.WorldBossData.GetCount(EMissionDataId.EMD_YiLuoZhanJing);
        }
        LogModule.DebugLog(num + "=======" + num2);
        // E.g. category 9 with a count of 3 reads row 5003; without that row num3 stays 0 and the
        // money check is skipped.
        Tab_PackageUnlock dataById2 = Garrevex.DataInstance<Tab_PackageUnlock>.Instance.GetDataById(num + num2);
        if (dataById2 != null)
        {
            num3 = dataById2.ItemNum;
        }
        if (itemCountByDataId < num3)
        {
            PlayerData.MONEY money = GameManager.gameManager.PlayerDataPool.Money;
            int num4 = num3 - itemCountByDataId;
            // Reuses the sum of money types 21 and 1 from GotoBossScene; when it is short, tip
            // 3103 is shown and no message is sent.
            if (money.GetMoneyByType(21) + money.GetMoneyByType(1) < dataById.MoneyCost * num4)
            {
                MessageTipManager.ShowTips(3103);
                return;
            }
        }
        // The reset message has no fields; the category alone picks which message type is sent.
        if (dataById.Class / 100 == 11)
        {
            CG_ResetShenShiKuangMaiScenePoint message = new CG_ResetShenShiKuangMaiScenePoint();
            NetworkSystem.Instance.SendMessage(message);
        }
        else if (dataById.Class / 100 == 9)
        {
            CG_ResetYiLuoZhanJingScenePoint message2 = new CG_ResetYiLuoZhanJingScenePoint();
            NetworkSystem.Instance.SendMessage(message2);
        }
    }
}
