/*
 * Drives the sub-panels of an experience copy-scene result UI, chosen by an int sent through
 * Event_OpenExpCSUI: 3 shows a choice between two coin options, 4 lists experience potions from
 * the backpack or the shop, and 5 shows the ShouHu panel with the best unexpired owned item or two
 * shop offers. OnOpenExpCSUI is the static ShowUI callback that fires that event, and OnEnable
 * registers the handlers. Button handlers send CG_ExpEncourage_Ask or CG_ExpShouHu_Ask built from
 * the chosen coin option or item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;

public class SealCSUI : ComponentBase
{
    /// <summary>
    /// Potion item IDs in scan order; the grid lists one unit for each ID found in the backpack, in
    /// this order.
    /// </summary>
    private int[] m_ExpPitionItemIdArray = new int[] {   102300003, 
														 102300002,
														 102300001,
														 102300000 };
    /// <summary>
    /// Shop entries listed instead when none of the potions above is owned.
    /// </summary>
    private int[] m_ExpPitionShopItemIdArray = new int[] { 6000001 };

    /// <summary>
    /// ShouHu item IDs looked for in the backpack when type 5 opens; the one with the highest rate
    /// from GetShouHuExpRate is chosen.
    /// </summary>
    private int[] m_ExpShouHuItemIdArray = new int[] {   110010043,
														 110010053};
    /// <summary>
    /// Shop entry IDs: index 0 fills m_ShouHu1 and index 1 fills m_ShouHu2, and the matching
    /// purchase buttons send the same values.
    /// </summary>
    private int[] m_ExpShouHuShopItemIdArray = new int[] {  1000014,
														    6000008 };

    private GameObject m_Encourage;

    private GameObject m_Potion;
    private GameObject m_CoinOne;
    private GameObject m_CoinTwo;
    private UILabel m_ExpPotionTitle;
    private GameObject m_PrefExpPotionUnit;
    private UIGrid m_ExpPotionGrid;

    private GameObject m_ShouHu;
    private GameObject m_ShouHuNone;
    private UILabel m_ShouHuNoneTitle;
    private UILabel m_ShouHuNoneRate;
    private UILabel m_ShouHuNoneExpLost;
    private UILabel m_ShouHuNoneBottom;
    private GameObject m_ShouHu1;
    private GameObject m_ShouHu2;
    private GameObject m_ShouHuExist;
    private UILabel m_ShouHuExistTitle;
    private UILabel m_ShouHuExistExpLost;
    private UILabel m_ShouHuExistBottom;
    private GameObject m_ShouHu0;
    private GameObject itemRoot01;
    /// <summary>
    /// Set by the type 5 scan and read again by OnClickOpShouHu0Btn; 0 means no usable item was
    /// found.
    /// </summary>
    private int m_BestShouHuItemId;
    private int m_BestShouHuRate;
    private const string BestRecordEffectName = "BG_UI_jingyanjiesuan_01";
    private const string WinEffectName = "BG_ui_fuben_shengli_01";
    private float m_ClickEncourageBtnTime;

    public override void Awake()
    {
        Init();
        // Awake calls OnEnable itself after Init, and OnDestroy calls OnDisable, so handlers are
        // registered only once the references cached by Init exist and are removed when the object
        // is destroyed.
        this.OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        this.OnDisable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenExpCSUI, OpenExpCSUI);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SwitchSealEncourageType, SwitchEncourageType);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseExpSubUI, CloseExpSubUI);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenExpCSUI, OpenExpCSUI);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SwitchSealEncourageType, SwitchEncourageType);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseExpSubUI, CloseExpSubUI);
        // Disabling also removes any effects in the two named effect groups.
        EffectManager.Instance.RemoveByGroupName(BestRecordEffectName);
        EffectManager.Instance.RemoveByGroupName(WinEffectName);
    }

    private void Init()
    {
        m_Encourage = transform.Find("Encourage").gameObject;

        m_Potion = transform.Find("Potion").gameObject;
        m_CoinOne = transform.Find("CoinOne/Sprite").gameObject;
        m_CoinTwo = transform.Find("CoinTwo/Sprite").gameObject;
        m_ExpPotionTitle = m_Potion.transform.Find("BG/TitelLabel").GetComponent<UILabel>();
        m_ExpPotionGrid = m_Potion.transform.Find("ExpPotionScrolView/ExpPotionGrid").GetComponent<UIGrid>();

        m_ShouHu = transform.Find("ShouHu").gameObject;
        m_ShouHuNone = m_ShouHu.transform.Find("None").gameObject;
        m_ShouHuNoneTitle = m_ShouHuNone.transform.Find("TitleLabel").GetComponent<UILabel>();
        m_ShouHuNoneRate = m_ShouHuNone.transform.Find("RateLabel").GetComponent<UILabel>();
        m_ShouHuNoneExpLost = m_ShouHuNone.transform.Find("ExpLostLabel").GetComponent<UILabel>();
        m_ShouHuNoneBottom = m_ShouHuNone.transform.Find("BottomLabel").GetComponent<UILabel>();
        m_ShouHu1 = m_ShouHuNone.transform.Find("ShouHu1").gameObject;
        m_ShouHu2 = m_ShouHuNone.transform.Find("ShouHu2").gameObject;
        // Exist is looked up under this object's root, not under ShouHu like None, so showing or
        // hiding m_ShouHu doesn't show or hide it.
        m_ShouHuExist = transform.Find("Exist").gameObject;
        m_ShouHuExistExpLost = m_ShouHuExist.transform.Find("ExpLostLabel").GetComponent<UILabel>();
        m_ShouHuExistTitle = m_ShouHuExist.transform.Find("TitleLabel").GetComponent<UILabel>();
        m_ShouHuExistBottom = m_ShouHuExist.transform.Find("BottomLabel").GetComponent<UILabel>();
        m_ShouHu0 = m_ShouHuExist.transform.Find("ShouHu0").gameObject;
        // Passed with the grid to HideChildren and GetChild whenever potion units are rebuilt;
        // created only if not yet set.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }


        AttributeList lAttrList = GetAttrList();
        // The first attribute-list object is passed to GetChild as the template for each potion
        // unit.
        m_PrefExpPotionUnit = lAttrList.m_lstGameObj[0];
    }

    /// <summary>
    /// Latches for Update: bSet1 records that the labels show 0 for the flag-set state, bSet2 that
    /// they show ExpLost for the flag-clear state.
    /// </summary>
    private bool bSet1;
    private bool bSet2;
    public override void Update()
    {
        // Labels are written only when the flag changes, not every frame: a set flag sets bSet1
        // and writes 0 once, a cleared flag resets bSet1, sets bSet2 and writes the current
        // ExpLost once, so later ExpLost changes show only after the flag flips again or type 5
        // reopens.
        if (m_ShouHu.activeSelf)
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_ExpCSExpLost))
            {
                bSet2 = false;
                if (!bSet1)
                {
                    bSet1 = true;
                    m_ShouHuNoneExpLost.text = StrDictionary.GetClientDictionaryString(50037, "0");
                    m_ShouHuExistExpLost.text = StrDictionary.GetClientDictionaryString(50037, "0");
                }
            }
            else
            {
                bSet1 = false;
                if (!bSet2)
                {
                    bSet2 = true;
                    m_ShouHuNoneExpLost.text = StrDictionary.GetClientDictionaryString(50037, Utils.GetExpString(GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost));
                    m_ShouHuExistExpLost.text = StrDictionary.GetClientDictionaryString(50037, Utils.GetExpString(GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost));
                }
            }
        }
    }

    public void OpenExpCSUI(int type)
    {
        if (type == 3) //经验碎奖励
        {
            m_Encourage.SetActive(true);
            m_Potion.SetActive(false);
            // When the two encouragement counters add up to 5 or more, for example 3 + 2, the
            // second coin option is preselected; otherwise the first.
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BindMoneyEncouragement) + GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoEncouragement) >= 5)
            {
                m_CoinOne.SetActive(false);
                m_CoinTwo.SetActive(true);
            }
            else
            {
                m_CoinOne.SetActive(true);
                m_CoinTwo.SetActive(false);
            }
        }
        if (type == 4)// 经验碎药水
        {
            m_Encourage.SetActive(false);
            m_Potion.SetActive(true);
            CItemContainer lBackPack = GameManager.gameManager.PlayerDataPool.BackPack;

            // Existing units are hidden first so a reopened list doesn't keep units from an
            // earlier open.
            NGUITools.HideChildren(m_ExpPotionGrid, itemRoot01);
            m_ExpPotionGrid.gameObject.SetActive(true);
            for (int i = 0; i < m_ExpPitionItemIdArray.Length; i++)
            {
                // A bound copy of each potion is preferred, with an unbound copy as fallback; each
                // ID adds at most one unit showing that item's count.
                CItem itemObj = lBackPack.GetBindItemByItemId(m_ExpPitionItemIdArray[i]);
                if (itemObj == null)
                {
                    itemObj = lBackPack.GetItemByItemId(m_ExpPitionItemIdArray[i]);
                }
                if (itemObj != null)
                {
                    GameObject expPotionUnit = NGUITools.GetChild(m_ExpPotionGrid.gameObject, itemRoot01, m_PrefExpPotionUnit);
                    CheckAndAddComp<ExpPotionUnit>(expPotionUnit).SetExpPotion(itemObj.ItemId, itemObj.ItemGuid, itemObj.ItemCount);
                }

            }

            // With no potion found, the shop entries are listed and the title switches to message
            // 2003015.
            if (m_ExpPotionGrid.GetChildList().Count == 0)
            {
                for (int i = 0; i < m_ExpPitionShopItemIdArray.Length; i++)
                {
                    GameObject expPotionUnit = NGUITools.GetChild(m_ExpPotionGrid.gameObject, itemRoot01, m_PrefExpPotionUnit);
                    CheckAndAddComp<ExpPotionUnit>(expPotionUnit).CreateExpPotion(m_ExpPitionShopItemIdArray[i]);
                }
                m_ExpPotionTitle.text = StrDictionary.GetClientDictionaryString(2003015);
            }
            else
            {
                m_ExpPotionTitle.text = StrDictionary.GetClientDictionaryString(2003016);
            }

            // Repositioning the grid and resetting its parent scroll view lays the new units out
            // from the start of the list.
            m_ExpPotionGrid.transform.GetComponent<UIGrid>().Reposition();
            m_ExpPotionGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        }
        if (type == 5)// 经验碎守护之羽
        {
            m_ShouHu.SetActive(true);
            CItemContainer lBackPack = GameManager.gameManager.PlayerDataPool.BackPack;
            m_BestShouHuItemId = 0;
            m_BestShouHuRate = 0;

            for (int i = 0; i < m_ExpShouHuItemIdArray.Length; i++)
            {
                for (int j = 0; j < lBackPack.GetItemCount(); j++)
                {
                    CItem lItem = lBackPack.ItemList[j];
                    // Only entries whose ActiveTime is at or after the current server time count;
                    // on equal rates the first item found stays selected, so the order of
                    // m_ExpShouHuItemIdArray breaks ties.
                    if (lItem != null && lItem.ItemId == m_ExpShouHuItemIdArray[i] && lItem.ActiveTime >= ServerTimeHelper.CurServerTime)
                    {
                        // m_BestShouHuItemId is reset on each opening, so only items the
                        // player holds now can be selected.
                        if (m_BestShouHuItemId == 0)
                        {
                            m_BestShouHuItemId = lItem.ItemId;
                            m_BestShouHuRate = SealCopySceneStageUILogic.GetShouHuExpRate(m_BestShouHuItemId);
                        }
                        else
                        {
                            int tmpRate = SealCopySceneStageUILogic.GetShouHuExpRate(lItem.ItemId);
                            if (tmpRate > m_BestShouHuRate)
                            {
                                m_BestShouHuItemId = lItem.ItemId;
                                m_BestShouHuRate = tmpRate;
                            }
                        }
                    }
                }
            }

            if (m_BestShouHuItemId == 0)
            {
                m_ShouHuNone.SetActive(true);
                m_ShouHuExist.SetActive(false);
                // With nothing owned, two shop offers are shown, but the rate label uses the rate
                // of the first offer's item only.
                Tab_ShopItem shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(m_ExpShouHuShopItemIdArray[0]);
                if (shopItem != null)
                {
                    Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(shopItem.ItemID);
                    if (commonItem != null)
                    {
                        m_ShouHu1.SetActive(true);
                        CItem lItem = new CItem();
                        lItem.ItemId = commonItem.Id;
                        CheckAndAddComp<UIItemCtrl>(m_ShouHu1.transform.Find("Item").gameObject).ChangeItem(lItem);
                        m_ShouHu1.transform.Find("NameLabel").GetComponent<UILabel>().text = commonItem.Name;
                        m_ShouHu1.transform.Find("CoinIcon").GetComponent<UISprite>().spriteName = Utils.GetMoneyIcon((MONEYTYPE)shopItem.GoldType);
                        m_ShouHu1.transform.Find("CoinLabel").GetComponent<UILabel>().text = shopItem.PayGold.ToString();
                    }
                    m_ShouHuNoneRate.text = StrDictionary.GetClientDictionaryString(50036, SealCopySceneStageUILogic.GetShouHuExpRate(shopItem.ItemID) + "%");
                }
                Tab_ShopItem shopItem2 = DataInstance<Tab_ShopItem>.Instance.GetDataById(m_ExpShouHuShopItemIdArray[1]);
                if (shopItem2 != null)
                {
                    Tab_CommonItem commonItem2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(shopItem2.ItemID);
                    if (commonItem2 != null)
                    {
                        m_ShouHu2.SetActive(true);
                        CItem lItem = new CItem();
                        lItem.ItemId = commonItem2.Id;
                        // The second offer's preview item is marked bound; the first one isn't.
                        lItem.BindFlag = true;
                        CheckAndAddComp<UIItemCtrl>(m_ShouHu2.transform.Find("Item").gameObject).ChangeItem(lItem);
                        m_ShouHu2.transform.Find("NameLabel").GetComponent<UILabel>().text = commonItem2.Name;
                        m_ShouHu2.transform.Find("CoinIcon").GetComponent<UISprite>().spriteName = Utils.GetMoneyIcon((MONEYTYPE)shopItem2.GoldType);
                        m_ShouHu2.transform.Find("CoinLabel").GetComponent<UILabel>().text = shopItem2.PayGold.ToString();
                    }
                }

                m_ShouHuNoneTitle.text = StrDictionary.GetClientDictionaryString(50035);
                // Written here directly as well, since Update only rewrites these labels when its
                // latches change.
                if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_ExpCSExpLost))
                {
                    m_ShouHuNoneExpLost.text = StrDictionary.GetClientDictionaryString(50037, "0");
                }
                else
                {
                    m_ShouHuNoneExpLost.text = StrDictionary.GetClientDictionaryString(50037, Utils.GetExpString(GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost));
                }
                m_ShouHuNoneBottom.text = StrDictionary.GetClientDictionaryString(50038);
            }
            else
            {
                m_ShouHuNone.SetActive(false);
                m_ShouHuExist.SetActive(true);
                Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_BestShouHuItemId);
                if (commonItem != null)
                {
                    m_ShouHu0.SetActive(true);
                    CItem lItem = new CItem();
                    lItem.ItemId = commonItem.Id;
                    CheckAndAddComp<UIItemCtrl>(m_ShouHu0.transform.Find("Item").gameObject).ChangeItem(lItem);
                    // The description shows m_BestShouHuRate, the rate found by the scan.
                    m_ShouHu0.transform.Find("DescLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2003017, m_BestShouHuRate);
                }
                m_ShouHuExistTitle.text = StrDictionary.GetClientDictionaryString(50039);
                if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_ExpCSExpLost))
                {
                    m_ShouHuExistExpLost.text = StrDictionary.GetClientDictionaryString(50037, "0");
                }
                else
                {
                    m_ShouHuExistExpLost.text = StrDictionary.GetClientDictionaryString(50037, Utils.GetExpString(GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost));
                }
                m_ShouHuExistBottom.text = StrDictionary.GetClientDictionaryString(50038);
            }
        }
    }

    public void OnClickOpShouHu1Btn(int index)
    {
        CG_ExpShouHu_Ask lMsg = new CG_ExpShouHu_Ask();
        // Type 0 sends the shop entry ID through the ItemGuid field, while OnClickOpShouHu0Btn
        // sends Type 1 with an owned item's guid.
        lMsg.ItemGuid = m_ExpShouHuShopItemIdArray[0];
        lMsg.Type = 0;
        NetworkSystem.Instance.SendMessage(lMsg);
    }

    public void OnClickOpShouHu2Btn(int index)
    {
        CG_ExpShouHu_Ask lMsg = new CG_ExpShouHu_Ask();
        lMsg.ItemGuid = m_ExpShouHuShopItemIdArray[1];
        lMsg.Type = 0;
        NetworkSystem.Instance.SendMessage(lMsg);
    }

    public void OnClickOpShouHu0Btn()
    {
        CItemContainer lBackPack = GameManager.gameManager.PlayerDataPool.BackPack;
        CItem lItem = null;
        // The first backpack entry with the chosen ID and an ActiveTime at or after the current
        // server time is used; if none matches, for example because it expired since the panel
        // opened, nothing is sent.
        for (int i = 0; i < lBackPack.ItemList.Count; i++)
        {
            if (lBackPack.ItemList[i].ItemId == m_BestShouHuItemId && lBackPack.ItemList[i].ActiveTime >= ServerTimeHelper.CurServerTime)
            {
                lItem = lBackPack.ItemList[i];
                break;
            }
        }
        if (lItem != null)
        {
            CG_ExpShouHu_Ask lMsg = new CG_ExpShouHu_Ask();
            lMsg.ItemGuid = lItem.ItemGuid;
            lMsg.Type = 1;
            NetworkSystem.Instance.SendMessage(lMsg);
        }
    }

    IEnumerator CloseEndUI()
    {
        yield return new WaitForSeconds(10);
        UIManager.CloseUI(UIInfo.CSResultUI);
    }

    public void OnClickCoinOneBtn()
    {
        // Toggles this option and forces the other off, so at most one coin option is on, and a
        // second click leaves both off.
        m_CoinOne.SetActive(!m_CoinOne.activeSelf);
        if (m_CoinTwo.activeSelf)
        {
            m_CoinTwo.SetActive(false);
        }
    }

    public void OnClickCoinTwoBtn()
    {
        m_CoinTwo.SetActive(!m_CoinTwo.activeSelf);
        if (m_CoinOne.activeSelf)
        {
            m_CoinOne.SetActive(false);
        }
    }

    public void OnClickOkBtn()
    {
        UIButton.lastClickTime = 0f;
        CG_ExpEncourage_Ask lMsg = new CG_ExpEncourage_Ask();
        // The first coin option sends Type 2 and the second Type 1; with neither on, no message is
        // sent.
        if (m_CoinOne.activeSelf)
        {
            lMsg.Type = 2;
            NetworkSystem.Instance.SendMessage(lMsg);
        }
        else if (m_CoinTwo.activeSelf)
        {
            lMsg.Type = 1;
            NetworkSystem.Instance.SendMessage(lMsg);
        }
    }

    public void OnClickCancelBtn()
    {
        UIButton.lastClickTime = 0f;
        CG_ExpEncourage_Ask lMsg = new CG_ExpEncourage_Ask();
        // Cancel sends Type 3 whichever coin option is on.
        lMsg.Type = 3;
        NetworkSystem.Instance.SendMessage(lMsg);
    }

    public void OnClickCloseBtn()
    {
        UIManager.CloseUI(UIInfo.CSResultUI);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    public void OnClickQuitBtn()
    {
        UIManager.CloseUI(UIInfo.CSResultUI);
        // Quitting closes the result UI and leaves the copy scene through the main player.
        Singleton<ObjManager>.Instance.MainPlayer.QuitCopyScene();
    }


    public static void OnOpenExpCSUI(bool bSync, object[] vParam)
    {
        // vParam[0] must be a boxed int: another type makes the cast throw InvalidCastException,
        // and an empty array throws IndexOutOfRangeException.
        CEventManager.Instance.FireEvent(EEventType.Event_OpenExpCSUI, (int)vParam[0]);
    }

    public void SwitchEncourageType(int type)
    {
        // 1 and 2 go through the coin buttons' toggles, so switching to an option already on turns
        // it off; other values are ignored.
        if (type == 1)
        {
            OnClickCoinOneBtn();
        }
        else if (type == 2)
        {
            OnClickCoinTwoBtn();
        }
    }

    public void CloseExpSubUI()
    {
        // Only the three sub-panels are hidden; Exist, which sits outside ShouHu, keeps its state.
        m_Encourage.SetActive(false);
        m_Potion.SetActive(false);
        m_ShouHu.SetActive(false);
    }
}
