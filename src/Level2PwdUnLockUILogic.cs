/*
 * Runs a second-level password prompt that sits between a guarded action and that action being
 * carried out, then resumes the action once a result arrives. Before the prompt is used, a caller
 * fires Event_UpdateLevel2PwdSelectUIType with an action type and an integer parameter, and
 * SetCurSelectUIType stores them. The confirm button sends the typed text in a CG_SetLevel2Pwd_Ask
 * packet. When Event_Level2PwdRet fires, Level2PwdRet closes the panel and
 * OnExitLevel2PwdUnLockPanel switches on the stored type to resume the bag, auction, investment,
 * treasure, wish or mission flow. Many branches open a confirmation box whose OK handler is one of
 * the static methods further down, and that handler rechecks funds or table rows before it sends
 * its own request.
 */
using System;
using UnityEngine;
using Garrevex;
using Games.Item;
using Games.GlobeDefine;
using Games.LogicObj;

/// <summary>
/// Both event subscriptions exist only while the component is enabled, so the action type has to be
/// stored while the panel is enabled and before the result event fires.
/// </summary>
public class Level2PwdUnLockUILogic : ComponentBase
{
    /// <summary>
    /// Password text field. OnClickTrue reads its value and OnDisable clears it.
    /// </summary>
    private UIInput m_Input;
    private UILabel m_DescLabel;
    /// <summary>
    /// The action to resume after unlocking. Only SetCurSelectUIType writes it and nothing resets
    /// it, so it keeps its last value across disable and enable, and it holds the enum's zero value
    /// until a type is first stored.
    /// </summary>
    private ELevel2PwdUnLockType m_curSelectUIType;
    private UICommonTitle m_title;
    /// <summary>
    /// Extra argument that arrives with the action type. Only the UI_SkipMission branch reads it,
    /// and it is used there only when it is positive.
    /// </summary>
    private int m_param;
    /// <summary>
    /// Components are resolved before the events are registered, because OnDisable dereferences
    /// m_Input.
    /// </summary>
    public override void Awake()
    {
        SetAttributes();
        OnEnable();
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        // The attribute list must hold at least three game objects in this order: the input, the
        // description label and the title host. Object 0 also needs a UIButton for the click
        // hookup below.
        m_Input = attrList.m_lstGameObj[0].GetComponent<UIInput>();
        m_DescLabel = attrList.m_lstGameObj[1].GetComponent<UILabel>();
        m_title = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[2]);
        // CheckAndAddComp attaches UICommonTitle to the host if it is absent. The title is
        // initialised with this panel's own UI path and the listed money types.
        m_title.Init(UI.s_Level2PwdUnLockUIPath, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        // The first button in the attribute list is the confirm button that submits the password.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickTrue));
        m_DescLabel.text = StrDictionary.GetClientDictionaryString(1669395);
        // A click on the input field only plays a sound. Nothing is sent until the confirm button
        // is pressed.
        m_Input.GetComponent<UIButton>().onClick.Add(new EventDelegate(InputClick));      
    }

    /// <summary>
    /// OnDisable removes exactly these two handler pairs, so any event added here needs a matching
    /// UnRegisterEvent there.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_UpdateLevel2PwdSelectUIType, SetCurSelectUIType);
        CEventManager.Instance.RegisterEvent(EEventType.Event_Level2PwdRet, Level2PwdRet);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_UpdateLevel2PwdSelectUIType, SetCurSelectUIType);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_Level2PwdRet, Level2PwdRet);
        // Clearing the field means a reopened panel never shows the previously typed password.
        m_Input.value = "";
    }

    /// <summary>
    /// Handler for Event_Level2PwdRet. The panel is closed first, then the stored action is
    /// resumed, so the action always runs after the password panel has been closed.
    /// </summary>
    public void Level2PwdRet()
    {
        UIManager.CloseUI(UI.s_Level2PwdUnLockUIPath);
        OnExitLevel2PwdUnLockPanel();
    }

    private void InputClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioConst.UI_Click_Btn_Mix, AudioConst.UI_FX);
    }

    /// <summary>
    /// Sends whatever is in the field, an empty string included, with no local check. This method
    /// does not close the panel; closing happens only in Level2PwdRet.
    /// </summary>
    public void OnClickTrue()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioConst.UI_Click_Btn_Normal, AudioConst.UI_FX);
        CG_SetLevel2Pwd_Ask askPacket = new CG_SetLevel2Pwd_Ask();
        askPacket.Level2PwdType = 1;
        askPacket.strParam_1 = m_Input.value;
        NetworkSystem.Instance.SendMessage(askPacket);
    }

    /// <summary>
    /// 设置当前需要解锁的UI类型
    /// </summary>
    /// <param name="uiType"></param>
    /// <param name="param"></param>
    private void SetCurSelectUIType(int uiType,int param)
    {
        // The int is cast straight to ELevel2PwdUnLockType with no range check, so a value that
        // matches no case makes the later switch do nothing.
        m_curSelectUIType = (ELevel2PwdUnLockType)uiType;
        m_param = param;
    }

    /// <summary>
    /// 退出二级密码之后,进行对应的选择
    /// </summary>
    private void OnExitLevel2PwdUnLockPanel()
    {
        GameObject uiItemBagIns;
        GameObject uiAuctionsIns;
        GameObject uiItemMergeIns;
        GameObject uiItemBagIns1;
        GameObject uiItemBagIns2;
        GameObject uiItemBagIns3;
        GameObject uiItemBagIns4;
        // Most cases first look up the UI they resume through UIManager.GetUIByUIInfo and do
        // nothing when that UI is not open. An early return inside a case leaves the method, which
        // has the same effect as break because nothing follows the switch.
        switch (m_curSelectUIType)
        {
            case ELevel2PwdUnLockType.UI_GuildWarehouseDonate:  //帮派仓库捐赠
                uiItemBagIns1 = UIManager.GetUIByUIInfo(UI.s_GuildWarehousePanelUIPath);
                if (uiItemBagIns1 != null)
                {
                    // CheckAndAddComp returns the panel's existing component or attaches one, and
                    // the donation that was waiting on the password then proceeds.
                    GuildWarehousePanel comp = CheckAndAddComp<GuildWarehousePanel>(uiItemBagIns1);
                    comp.OnDonation();
                }
                break;
            case ELevel2PwdUnLockType.UI_AutionPutAway:     //竞拍上架
                uiItemBagIns2 = UIManager.GetUIByUIInfo(UI.s_NewAuctionUIControlUIPath);
                if (uiItemBagIns2 != null)
                {
                    NewAuctionUIControl comp = CheckAndAddComp<NewAuctionUIControl>(uiItemBagIns2);
                    // Resumes the listing on whichever sale item control the auction panel
                    // currently has selected.
                    comp.m_curSelectSaleUIItemCtrl.AuctionItemBtnOnClick();
                }
                break;
            case ELevel2PwdUnLockType.UI_AutionBuyByPassword:     //竞拍购买
                uiItemBagIns3 = UIManager.GetUIByUIInfo(UI.s_NewAuctionUIControlUIPath);  //竞拍购买
                if (uiItemBagIns3 != null)
                {
                    NewAuctionUIControl comp = CheckAndAddComp<NewAuctionUIControl>(uiItemBagIns3);
                    // Resumes the purchase on the auction panel's currently selected buy item.
                    comp.m_curSelectBuyItem.BuyBtnOnClick();
                }
                break;
            case ELevel2PwdUnLockType.UI_EquipSplit:     //密码锁解锁: 装备分解
                uiItemBagIns = UIManager.GetUIByUIInfo(UI.s_UIBagCtrlUIPath);
                if (uiItemBagIns != null)
                {
                    UIBagCtrl comp = CheckAndAddComp<UIBagCtrl>(uiItemBagIns);
                    // The bag keeps the item that triggered the prompt in
                    // m_curSelectCitemForLevel2PwdUnLock. It is passed along with the
                    // equipment-decompose message box event.
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowEquipDecomposeMsgBox, comp.m_curSelectCitemForLevel2PwdUnLock);
                }
                break;
            case ELevel2PwdUnLockType.UI_Auction:   //密码锁解锁: 竞拍
                uiAuctionsIns = UIManager.GetUIByUIInfo(UI.s_UIBagCtrlUIPath);
                if (uiAuctionsIns != null)
                {
                    UIBagCtrl comp = ComponentFactory.Inst.GetComponent<UIBagCtrl>(uiAuctionsIns, null);
                    // The item is copied into a local before ShowUI so that the callback fires the
                    // sale-step event with the item selected now, even if the bag's field changes
                    // before the callback runs.
                    CItem tempCitem = comp.m_curSelectCitemForLevel2PwdUnLock;
                    UIManager.ShowUI(UI.s_NewAuctionUIControlUIPath, (bSynnc, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_JumpWantSaleUIStep0, tempCitem, EAuctionItemType.Normal);
                    });
                }
                break;
            case ELevel2PwdUnLockType.UI_Abandon:    //密码锁解锁: 丢弃
                uiItemBagIns4 = UIManager.GetUIByUIInfo(UI.s_UIBagCtrlUIPath);
                if (uiItemBagIns4 != null)
                {
                    UIBagCtrl comp = CheckAndAddComp<UIBagCtrl>(uiItemBagIns4);
                    CItem curSelectCitem = comp.m_curSelectCitemForLevel2PwdUnLock;
                    // Item quality starts at 1 and indexes ItemQualityColor from 0.
                    string abandonItemName = ColorManager.ItemQualityColor[curSelectCitem.GetQuality() - 1] + curSelectCitem.GetCommonItemTab.Name;
                    GameManager.gameManager.SoundManager.PlaySoundEffect(AudioConst.UI_Click_Btn_Normal, AudioConst.UI_FX);
                    // The item is handed to the box as its parameter and reaches AbandonItem only
                    // if the player confirms.
                    MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(11620, abandonItemName), null, AbandonItem, null, curSelectCitem);
                }
                break;
            case ELevel2PwdUnLockType.UI_Sell:   //密码锁解锁: 出售
                uiItemMergeIns = UIManager.GetUIByUIInfo(UI.s_UIBagCtrlUIPath);
                if(uiItemMergeIns != null)
                {
                    UIBagCtrl comp = CheckAndAddComp<UIBagCtrl>(uiItemMergeIns);
                    CItem curSelectCitem = comp.m_curSelectCitemForLevel2PwdUnLock;
                    Obj_MainPlayer curPlayer = Singleton<ObjManager>.Instance.MainPlayer;
                    // Without a main player, nothing is sold and no sound plays.
                    if (curPlayer == null)
                    {
                        return;
                    }
                    // Rare items get a confirmation box that leads to PerSell. Otherwise,
                    // stackable items open the batch-quantity popup and single items are sold one
                    // unit immediately.
                    if (curSelectCitem.IsRareItem())
                    {
                        string msgStr = ColorManager.ItemQualityColor[curSelectCitem.GetQuality() - 1] + StrDictionary.GetClientDictionaryString(11657, curSelectCitem.GetName());
                        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioConst.UI_Click_Btn_Normal, AudioConst.UI_FX);
                        MessageBoxLogic.OpenOKCancelBox(msgStr, "", PerSell, null, curSelectCitem);

                    }
                    else if (curSelectCitem.GetCommonItemTab.MaxStackSize > 1)
                    {
                        // For MaxStackSize above 1, the popup lets the player choose a count and
                        // then calls curPlayer.SellItem with it.
                        PopBatchUsed.OpenPopBatchUsedUI(curSelectCitem, curPlayer.SellItem, PopBatchUsed.BatchTipType.Sell);
                    }
                    else
                    {
                        curPlayer.SellItem(curSelectCitem, 1);
                    }
                    GameManager.gameManager.SoundManager.PlaySoundEffect(AudioConst.UI_Click_Btn_Normal, AudioConst.UI_FX);
                }
                break;
            case ELevel2PwdUnLockType.UI_VipXuFei:   //密码锁解锁: VIP续费
                // Only opens the VIP purchase UI; any renewal happens inside that UI.
                UIManager.ShowUI(UI.s_ResurgenceBuyVIPUIPath);
                break;
            case ELevel2PwdUnLockType.UI_YueKaTouZi:
                // The prompt uses one of two dictionary strings depending on whether
                // YueKaInvertRMBId is positive. OnClickYueKaOk applies the same test, then either
                // pays through RMBBuyData or sends CG_YueKa_Ask.
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(GameManager.gameManager.PlayerDataPool.YueKaInvertRMBId > 0 ? 38115 : 38101), null, OnClickYueKaOk, null, null, null, NGUIText.Alignment.Left,-1,-1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
                GameManager.gameManager.SoundManager.PlaySoundEffect(AudioConst.UI_Click_Btn_Normal, AudioConst.UI_FX);
                break;
            case ELevel2PwdUnLockType.UI_MergeTouZi:
                {
                    GameObject panelIns = UIManager.GetUIByUIInfo(UI.s_MergePanelUI);
                    if (panelIns != null)
                    {
                        // The merge investment panel's SelectIndex is used directly as the
                        // Tab_MergeTouZiType id. It is passed as the box parameter, so
                        // OnClickMergeTouZiOk receives the same id.
                        int curIndex = ComponentFactory.Inst.GetComponent<MergeActivityPanel>(panelIns, null).m_MergeTouZiPanel.SelectIndex;
                        Tab_MergeTouZiType curTouZiData = DataInstance<Tab_MergeTouZiType>.Instance.GetDataById(curIndex);
                        if(curTouZiData == null)
                        {
                            return;
                        }
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(38231, curTouZiData.MoneyConsum, curTouZiData.MoneyNum), null, OnClickMergeTouZiOk, null, curIndex, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
                        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioConst.UI_Click_Btn_Normal, AudioConst.UI_FX);
                        break;
                    }
                }
                break;
            case ELevel2PwdUnLockType.UI_VipInvest:
                var vipInvertInfo = GameManager.gameManager.PlayerDataPool.VIPInvestData;
                // A confirmation is offered only when no VIP investment exists or its remaining
                // days are zero. If an investment is still running, this case shows nothing.
                if (!vipInvertInfo.IsHaveVIPInvest() || vipInvertInfo.ResidueInvestDays == 0)
                {
                    // VIP level 4 or higher may invest; lower levels see only a tip.
                    if (GameManager.gameManager.PlayerDataPool.VipLvl>=4)
                    {
                        // MakeSureInvest checks the player's YuanBao against the same 300 that is
                        // passed here as the format argument.
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(9301,300), null, MakeSureInvest, null);
                    }
                    else
                    {
                        MessageTipManager.ShowTips(1662468);
                    }
                }
                break;
            case ELevel2PwdUnLockType.UI_BOSSInvest:
                // Chooses between two dictionary strings with the same BossInvertRMBId test that
                // OnClickBossOk uses to pick platform payment or a YuanBao request.
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(GameManager.gameManager.PlayerDataPool.BossInvertRMBId > 0 ? 38223 : 38201), null, OnClickBossOk, null, null, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
                GameManager.gameManager.SoundManager.PlaySoundEffect(AudioConst.UI_Click_Btn_Normal, AudioConst.UI_FX);
                break;
            case ELevel2PwdUnLockType.UI_YuanBaoInvest:
                {
                    GameObject panelIns = UIManager.GetUIByUIInfo(UI.s_VIPMainPanelUIPath);
                    if (panelIns != null)
                    {
                        // As in the merge case, SelectIndex is the Tab_SYHYuanBaoInvestType id and
                        // is forwarded to InvestBtn through the box parameter.
                        int curIndex = ComponentFactory.Inst.GetComponent<VIPMainPanel>(panelIns, null).m_YuanBaoInvestPanel.SelectIndex;//当前选中的元宝类型
                        Tab_SYHYuanBaoInvestType curYuanBaoData = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(curIndex);
                        if (curYuanBaoData == null)
                        {
                            return;
                        }
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(134006,curYuanBaoData.MoneyConsum, curYuanBaoData.MoneyNum), null, InvestBtn, null, curIndex, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
                        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioConst.UI_Click_Btn_Normal, AudioConst.UI_FX);
                        break;
                    }
                }
                break;
            case ELevel2PwdUnLockType.UI_YuanBaoAddInvest:
                {
                    GameObject panelIns = UIManager.GetUIByUIInfo(UI.s_VIPMainPanelUIPath);
                    if (panelIns != null)
                    {
                        int curChooseId = ComponentFactory.Inst.GetComponent<VIPMainPanel>(panelIns, null).m_YuanBaoInvestPanel.SelectIndex;//当前选择
                        // The id of the investment tier already active is read from mission data,
                        // not from the panel.
                        int oldId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestCostType);//当前已激活
                        Tab_SYHYuanBaoInvestType curData = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(oldId);
                        if (curData == null)
                        {
                            return;
                        }
                        Tab_SYHYuanBaoInvestType addData = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(curChooseId);
                        if (addData == null)
                        {
                            return;
                        }
                        // The quoted cost is the difference between the chosen and the active
                        // tier. For example, a chosen MoneyConsum of 500 and an active one of 200
                        // quote 300. AddInvestBtnOnClick recomputes the same difference on
                        // confirm.
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(134054, addData.MoneyConsum - curData.MoneyConsum, addData.MoneyNum), null, AddInvestBtnOnClick, null, curChooseId, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
                        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioConst.UI_Click_Btn_Normal, AudioConst.UI_FX);
                        break;
                    }
                }
                break;
            case ELevel2PwdUnLockType.UI_ItemTreasureTen://10 抽 宝箱钥匙
                {
                    // The three treasure cases read the same shop row for the price and the same
                    // item row for the key, and they drop the draw if either row is missing.
                    Tab_ShopItem shopItemBySID = DataInstance<Tab_ShopItem>.Instance.GetDataById(1000010);
                    if (shopItemBySID == null)
                        return;
                    Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500014);
                    if (commonItem == null)
                        return;
                    int Permanent_Key = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500014);
                    // For ten draws only the shortfall is bought. With 3 keys, the box quotes 7 ×
                    // PayGold for 7 keys. With 10 or more keys, the draw request is sent without
                    // any box.
                    if (Permanent_Key < 10)
                    {
                        // The box parameter 1 becomes CG_TreasureItem_Ask.Type in OnClickOk, the
                        // same value the direct call in the else branch passes.
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(7901, commonItem.Name, (10 - Permanent_Key) * shopItemBySID.PayGold, 10 - Permanent_Key), null, OnClickOk, null, 1, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
                        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioConst.UI_Click_Btn_Normal, AudioConst.UI_FX);
                    }
                    else
                    {
                        OnClickOk(1);
                    }
                }
                break;
            case ELevel2PwdUnLockType.UI_ItemTreasureFifty://50 抽 宝箱钥匙 赠送10连抽券
                {
                    Tab_ShopItem shopItemBySID = DataInstance<Tab_ShopItem>.Instance.GetDataById(1000010);
                    if (shopItemBySID == null)
                        return;
                    Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500014);
                    if (commonItem == null)
                        return;
                    int Permanent_Key = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500014);
                    // This case compares against 45 keys. With 40 keys, the box quotes 5 × PayGold
                    // for 5 keys; with 45 or more, draw type 2 is sent immediately.
                    if (Permanent_Key < 45)
                    {
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(7901, commonItem.Name, (45 - Permanent_Key) * shopItemBySID.PayGold, 45 - Permanent_Key), null, OnClickOk, null, 2, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
                        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioConst.UI_Click_Btn_Normal, AudioConst.UI_FX);
                    }
                    else
                    {
                        OnClickOk(2);
                    }
                }
                break;
            case ELevel2PwdUnLockType.UI_ItemTreasureOne://1 抽 宝箱钥匙
                {
                    Tab_ShopItem shopItemBySID = DataInstance<Tab_ShopItem>.Instance.GetDataById(1000010);
                    if (shopItemBySID == null)
                        return;
                    Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500014);
                    if (commonItem == null)
                        return;
                    int Permanent_Key = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500014);
                    if (Permanent_Key < 1)
                    {
                        // With no key at all, one key's PayGold is quoted and draw type 0 is sent
                        // on OK.
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(7901, commonItem.Name, 1 * shopItemBySID.PayGold, 1), null, OnClickOk, null, 0, null, NGUIText.Alignment.Left, -1, -1, null, StrDictionary.GetClientDictionaryString(1990002), null);
                        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioConst.UI_Click_Btn_Normal, AudioConst.UI_FX);
                    }
                    else
                    {
                        OnClickOk(0);
                    }
                }
                break;
            case ELevel2PwdUnLockType.UI_SkipMission:
                {
                    if(m_param > 0)
                    {
                        // Only a positive stored parameter is passed to MissionSkip as a mission
                        // id; zero or a negative value does nothing.
                        GameManager.gameManager.MissionManager.MissionSkip(m_param);
                    }
                }
                break;
            case ELevel2PwdUnLockType.UI_StarWishOne:
                {
                    // The star-wish cases share one shop row and one key item row, and they drop
                    // the request if either row is missing.
                    Tab_ShopItem shopItemBySID = DataInstance<Tab_ShopItem>.Instance.GetDataById(1000047);
                    if (shopItemBySID == null)
                        return;
                    Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500038);
                    if (commonItem == null)
                        return;
                    int Permanent_Key = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500038);
                    if (Permanent_Key < 1)
                    {
                        // The arguments to string 30005011 are in the order cost, count, item
                        // name, which differs from the order used with 7901 in the treasure boxes.
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(30005011, shopItemBySID.PayGold, 1, commonItem.Name), null, OnClickStarWishOk, null, 0, null, NGUIText.Alignment.Left, -1, -1, null, StrDictionary.GetClientDictionaryString(1990002), null);
                        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioConst.UI_Click_Btn_Normal, AudioConst.UI_FX);
                    }
                    else
                    {
                        OnClickStarWishOk(0);
                    }
                }
                break;
            case ELevel2PwdUnLockType.UI_StarWishTen:
                {
                    Tab_ShopItem shopItemBySID = DataInstance<Tab_ShopItem>.Instance.GetDataById(1000047);
                    if (shopItemBySID == null)
                        return;
                    Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500038);
                    if (commonItem == null)
                        return;
                    int drawNum = UITool.GetTenDrawTimes();
                    // The request type depends on the draw count from UITool: more than 10 gives
                    // type 1, otherwise type 2. For example, drawNum 10 sends type 2.
                    int deadID = (drawNum > 10 ? 1 : 2);
                    int Permanent_Key = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500038);
                    if (Permanent_Key < drawNum)
                    {
                        // Only the missing keys are charged. With drawNum 10 and 4 keys, the box
                        // quotes 6 × PayGold for 6 keys.
                        int IngotNum = drawNum - Permanent_Key;
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(30005011, (IngotNum) * shopItemBySID.PayGold, IngotNum, commonItem.Name), null, OnClickStarWishOk, null, deadID, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
                        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioConst.UI_Click_Btn_Normal, AudioConst.UI_FX);
                    }
                    else
                    {
                        OnClickStarWishOk(deadID);
                    }
                }
                break;
            case ELevel2PwdUnLockType.UI_StarWishFifty:
                {
                    Tab_ShopItem shopItemBySID = DataInstance<Tab_ShopItem>.Instance.GetDataById(1000047);
                    if (shopItemBySID == null)
                        return;
                    Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(102500038);
                    if (commonItem == null)
                        return;
                    int Permanent_Key = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500038);
                    // drawNum comes from UITool.GetMoreDrawTimes, and the request type is 3 on
                    // both the box path and the direct path.
                    int drawNum = UITool.GetMoreDrawTimes();
                    if (Permanent_Key < drawNum)
                    {
                        int IngotNum = drawNum - Permanent_Key;
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(30005011, (IngotNum) * shopItemBySID.PayGold, IngotNum, commonItem.Name), null, OnClickStarWishOk, null, 3, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
                        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioConst.UI_Click_Btn_Normal, AudioConst.UI_FX);
                    }
                    else
                    {
                        OnClickStarWishOk(3);
                    }
                }
                break;
            case ELevel2PwdUnLockType.UI_XingYunQiYuan://星运改命
                {
                    // The extra event id stored in XingyunData selects the guide row; if no row is
                    // found, the action is dropped.
                    var guideEventData = DataInstance<Tab_XingYunGuideEvent>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.XingyunData.ExtraEventData.ExtraEventId);
                    if (guideEventData == null)
                    {
                        return;
                    }

                    // EvaLevel 2 or lower gets an option box whose OK text embeds the dictionary
                    // entry at EvaLevel + 30020023, so EvaLevel 1 reads entry 30020024. Higher
                    // levels skip the box.
                    if (guideEventData.EvaLevel <= 2)
                    {
                        string colorStr = "[D9BB00]" + StrDictionary.GetClientDictionaryString(guideEventData.EvaLevel + 30020023);
                        string okMsg = StrDictionary.GetClientDictionaryString(30020021, colorStr);
                        string cancelMsg = StrDictionary.GetClientDictionaryString(1672014);
                        MessageBoxLogic.OpenOptionOkCancelBox(okMsg, cancelMsg, XingYunQiYuanClick);
                    }
                    else
                    {
                        // The argument is ignored, because XingYunQiYuanClick reads everything it
                        // needs from player data.
                        XingYunQiYuanClick(29);
                    }
                }
                break;
            case ELevel2PwdUnLockType.UI_NewTreasure:
                // The treasure flow continues through this event instead of a direct call.
                CEventManager.Instance.FireEvent(EEventType.Event_TreasureCheckLevel2Pwd);
                break;
            // These types match a case but take no action here.
            case ELevel2PwdUnLockType.UI_LingYuanGou1:
            case ELevel2PwdUnLockType.UI_LingYuanGou2:
            case ELevel2PwdUnLockType.UI_LingYuanGou3:
            case ELevel2PwdUnLockType.UI_LingYuanGou4:
            case ELevel2PwdUnLockType.UI_LingYuanGou5:
            case ELevel2PwdUnLockType.UI_LingYuanGou6:
            case ELevel2PwdUnLockType.UI_LingYuanGou7:
            case ELevel2PwdUnLockType.UI_LingYuanGou8:
            case ELevel2PwdUnLockType.UI_LingYuanGou9:
            case ELevel2PwdUnLockType.UI_StepUpChaiJie:
                break;
        }
    }

    /// <summary>
    /// OK handler for the UI_XingYunQiYuan branch and its direct path. When XingyunData reports not
    /// enough money, it shows a tip and sends nothing.
    /// </summary>
    static void XingYunQiYuanClick(object param)
    {
        if (!GameManager.gameManager.PlayerDataPool.XingyunData.HasEnoughMoney())
        {
            MessageTipManager.ShowTips(3103);
            return;
        }

        CG_XingYunExtra_Ask Ask = new CG_XingYunExtra_Ask();
        // A null or empty extra list sends 0 as the replaced event id; otherwise the first entry's
        // ExtraEventId is sent.
        if (GameManager.gameManager.PlayerDataPool.XingyunData.ExtraListData == null || GameManager.gameManager.PlayerDataPool.XingyunData.ExtraListData.Count <= 0)
        {
            Ask.RepleaceGuideEventId = 0;
        }
        else
        {
            //newData 第一个，上一个ExtraData
            Ask.RepleaceGuideEventId = GameManager.gameManager.PlayerDataPool.XingyunData.ExtraListData[0].ExtraEventId;
        }
        NetworkSystem.Instance.SendMessage(Ask);
        // Both flags are set as soon as the request is sent, without waiting for any reply, and
        // then the UI at s_CellSoulFoldLogicPath is closed.
        GameManager.gameManager.PlayerDataPool.XingyunData.IsPlaying = true;
        GameManager.gameManager.PlayerDataPool.XingyunData.HasZhanbu = true;
        
        UIManager.CloseUI(UI.s_CellSoulFoldLogicPath);
    }
    /// <summary>
    /// 宝箱抽取
    /// </summary>
    /// <param name="param"></param>
    public static void OnClickOk(object param)
    {
        // param must be a boxed int, as the treasure branches pass 0, 1 or 2; a value of any other
        // type throws on the cast.
        CG_TreasureItem_Ask askPacket = new CG_TreasureItem_Ask();
        askPacket.Type = (int)param;
        NetworkSystem.Instance.SendMessage(askPacket);

        // The warehouse sort flag is cleared after every draw request.
        GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.IsSort = false;
    }

    public static void OnClickStarWishOk(object param)
    {
        CG_StarWish_Ask askPacket = new CG_StarWish_Ask();
        // The same boxed-int rule applies: the star-wish branches pass 0, 1, 2 or 3.
        askPacket.Type = (int)param;
        NetworkSystem.Instance.SendMessage(askPacket);
    }

    public static void AddInvestBtnOnClick(object param)
    {
        // param is the chosen tier id. Both the chosen row and the active row are looked up again
        // at confirm time instead of reusing the values from the dialog.
        int curChooseId = (int)param;
        int curYuanBao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        Tab_SYHYuanBaoInvestType curChooseData = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(curChooseId);
        int oldId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestCostType);//当前已激活
        Tab_SYHYuanBaoInvestType curData = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(oldId);

        if (curChooseData == null || curData == null)
        {
            return;
        }

        // Only the difference has to be affordable. A chosen tier of 500 and an active one of 200
        // need at least 300 YuanBao; with less, the currency purchase tip opens and no request is
        // sent.
        if (curYuanBao < curChooseData.MoneyConsum - curData.MoneyConsum)
        {
            UIManager.ShowUI(UI.s_BuyMoneyTipUIPath);
            return;
        }
        CG_YuanBaoInvest_Ask askPacket = new CG_YuanBaoInvest_Ask();
        // This method sends OptType 1 and InvestBtn sends OptType 0, each together with the tier
        // id.
        askPacket.OptType = 1;
        askPacket.YuanBaoInvestType = curChooseId;
        NetworkSystem.Instance.SendMessage(askPacket);
    }

    public static void InvestBtn(object param)
    {
        int curId = (int)param;
        int curYuanBao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        Tab_SYHYuanBaoInvestType curData = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(curId);
        if (curData == null)
        {
            return;
        }

        // A new investment requires the tier's full MoneyConsum, unlike the difference checked in
        // AddInvestBtnOnClick.
        if (curYuanBao < curData.MoneyConsum)
        {
            UIManager.ShowUI(UI.s_BuyMoneyTipUIPath);
            return;
        }
        CG_YuanBaoInvest_Ask askPacket = new CG_YuanBaoInvest_Ask();
        askPacket.OptType = 0;
        askPacket.YuanBaoInvestType = curId;
        NetworkSystem.Instance.SendMessage(askPacket);
    }
    private static void OnClickBossOk(object param)
    {
        // A positive BossInvertRMBId routes to platform payment and skips the YuanBao check
        // entirely.
        if (GameManager.gameManager.PlayerDataPool.BossInvertRMBId > 0)
        {
            RMBBuyData(GameManager.gameManager.PlayerDataPool.BossInvertRMBId);
            return;
        }

        int money = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        // Row 1 of Tab_BossInvestType supplies the cost that is checked before AskType 1 is sent.
        Tab_BossInvestType tab_BossInvestType = DataInstance<Tab_BossInvestType>.Instance.GetDataById(1);
        if (tab_BossInvestType == null)
        {
            return;
        }
        if (money < tab_BossInvestType.MoneyConsum)
        {
            UIManager.ShowUI(UI.s_BuyMoneyTipUIPath);
            return;
        }
        CG_BOSSInvest_Ask Ask = new CG_BOSSInvest_Ask();
        Ask.AskType = 1;
        NetworkSystem.Instance.SendMessage(Ask);
    }
    private static void MakeSureInvest()
    {
        // The 300 threshold matches the amount passed to the confirmation text in the UI_VipInvest
        // branch.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() >= 300)
        {
            CG_VIPInvest_Ask Ask = new CG_VIPInvest_Ask();
            Ask.OptType = 0;
            Ask.VIPInvestType = 0;
            NetworkSystem.Instance.SendMessage(Ask);
        }
        else
        {
            UIManager.ShowUI(UI.s_BuyMoneyTipUIPath);
        }
    }
    private static void RMBBuyData(int RMBID)
    {
        PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
        LoginData loginInfo = GameManager.gameManager.LoginInfo;
        Tab_RMB rmbData = DataInstance<Tab_RMB>.Instance.GetDataById(RMBID);
        // An RMB id with no table row does nothing.
        if (rmbData != null)
        {
            // VIPScore is 1 for rows with a positive ShopId, otherwise Price / 10 with integer
            // division. For example, a Price of 68 gives 6.
            int VIPScore = (rmbData.ShopId > 0 ? 1 : (rmbData.Price / 10));
            // MainPlayer's GUID is read here, so the main player must exist when this runs.
            Utils.Pay(rmbData.Name, rmbData.ID, 1, rmbData.Price, rmbData.Name, playerDataPool.Money.GetMoney_YuanBao(),
                    Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(),
                    playerDataPool.MainPlayerBaseAttr.Level, playerDataPool.MainPlayerBaseAttr.RoleName,
                    loginInfo.AccData.m_nServerId.ToString(), loginInfo.AccData.m_strServerName,
                    playerDataPool.VipLvl.ToString(), rmbData.PlatformProductId, rmbData.ShopId, VIPScore.ToString(), false);
        }
    }

    private static void OnClickYueKaOk(object param)
    {
        // Mirrors OnClickBossOk: a positive YueKaInvertRMBId pays through RMBBuyData, otherwise
        // AskType 1 is requested with no local money check.
        if (GameManager.gameManager.PlayerDataPool.YueKaInvertRMBId > 0)
        {
            RMBBuyData(GameManager.gameManager.PlayerDataPool.YueKaInvertRMBId);
            return;
        }

        CG_YueKa_Ask askPacket = new CG_YueKa_Ask();
        askPacket.AskType = 1;
        NetworkSystem.Instance.SendMessage(askPacket);
    }

    private static void OnClickMergeTouZiOk(object param)
    {
        int curSelectTouZiData = (int)param;
        CG_YueKa_Ask askPacket = new CG_YueKa_Ask();
        // The merge investment reuses CG_YueKa_Ask with AskType 11 and carries the selected tier
        // in TouZiType.
        askPacket.AskType = 11;
        askPacket.TouZiType = curSelectTouZiData;
        NetworkSystem.Instance.SendMessage(askPacket);
    }

    private void PerSell(object param)
    {
        // param is the item handed to the confirmation box in the UI_Sell branch.
        CItem item = param as CItem;
        Obj_MainPlayer curPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (curPlayer == null)
        {
            return;
        }

        // Confirmed rare items follow the same stack-size rule as non-rare items in the UI_Sell
        // branch.
        if (item.GetCommonItemTab.MaxStackSize > 1)
        {
            PopBatchUsed.OpenPopBatchUsedUI(item, curPlayer.SellItem, PopBatchUsed.BatchTipType.Sell);
        }
        else
        {
            curPlayer.SellItem(item, 1);
        }
    }

    public void AbandonItem(object param)
    {
        CItem bag_Item = param as CItem;
        Obj_MainPlayer curPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (curPlayer == null)
        {
            return;
        }

        // Deleting depends on the current ItemCount, not on MaxStackSize. More than one unit opens
        // the batch popup with DeleteItem; a single unit is deleted outright.
        if (bag_Item.ItemCount > 1)
        {
            PopBatchUsed.OpenPopBatchUsedUI(bag_Item, curPlayer.DeleteItem, PopBatchUsed.BatchTipType.Delete);
        }
        else
        {
            curPlayer.DeleteItem(bag_Item, bag_Item.ItemCount);
        }
    }
}
