/*
 * Drives one row of an investment list: its texts, money cost, one or two reward item slots and
 * three buttons of which at most one is shown. Awake caches ten widgets by position, attaches the
 * effect to m_LingQuBtn and looks up vRmb through row 1 of Tab_SYHYuanBaoInvestType. InitItem then
 * fills the row and must run before UpdateIsLingQuBtn, since that method reads ShopData and Index.
 * Index packs two values: Index / 100 is the investment type and Index % 100 is the entry's bit in
 * the EMD_YuanBaoInvestRecord mission data. Button state comes from CanBuyItemByRefresh on vRmb's
 * row, the player's level against LevelLimit, and that record bit.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using UnityEngine;
using Garrevex;

public class YuanBaoInvestItem : ComponentBase
{
    private string effectName = "WSUIeffect/WS_UI_anniutishi_02_pop";
    public int Index = -1;

    public UILabel m_Tips1;
    public UILabel m_Tips2;

    public UILabel m_MoneyNum;
    private UISprite m_MoneyIcon;
    public const int MDId2 = 1018;

    public GameObject m_LingQuBtn;
    public GameObject m_NoLingQuBtn;
    public GameObject m_YiLingQuBtn;
    public GameObject m_LingQuEff;

    public UIItemCtrl m_ItemCtrl;
    public UIItemCtrl m_ItemCtrl2;

    private Tab_SYHYuanBaoInvestType vType;
    private Tab_RMB vRmb;
    private int m_BitNum;


    public Tab_SYHYuanBaoInvest ShopData {get; set;}

    public override void Awake()
    {
        // m_BitNum is computed once here and passed to both UIItemCtrl slots in InitItem.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5801);
        List<GameObject> vGoList= this.GetAttrList().m_lstGameObj;
        this.m_Tips1 = vGoList[0].GetComponent<UILabel>();
        this.m_Tips2 = vGoList[1].GetComponent<UILabel>();
        this.m_MoneyNum = vGoList[2].GetComponent<UILabel>();
        this.m_LingQuBtn = vGoList[3];
        this.m_NoLingQuBtn = vGoList[4];
        this.m_YiLingQuBtn = vGoList[5];
        this.m_LingQuEff = vGoList[6];
        this.m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(vGoList[7], true, null);
        this.m_ItemCtrl2 = this.CheckAndAddComp<UIItemCtrl>(vGoList[8], true, null);
        this.m_MoneyIcon = vGoList[9].GetComponent<UISprite>();

        UIEventListener.Get(m_LingQuBtn).onClick = LingQuBtnOnClick;
        UIEventListener.Get(m_NoLingQuBtn).onClick = NoLingQuBtnOnClick;

        EffectManager.Instance.CreateEffect(effectName, this.m_LingQuBtn, 0, effectName);

        vType = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(1);
        // vRmb is assigned only when both the type row and its RMB row exist.
        if (vType != null && DataInstance<Tab_RMB>.Instance.GetDataById(vType.RMBID) != null)
        {
            vRmb = DataInstance<Tab_RMB>.Instance.GetDataById(vType.RMBID);
        }
        
        this.OnEnable();
    }

    public void echangeBtn(GameObject vObj)
    {
    }

    public void InitItem(Tab_SYHYuanBaoInvest vShopInfo, int index)
    {
        this.Index = index;
        this.ShopData = vShopInfo;
        // -1 means there is no text. In that case the label is hidden; otherwise it is shown again
        // so a reused row displays the new text.
        if (vShopInfo.StrDic == -1)
        {
            this.m_Tips1.gameObject.SetActive(false);
        }
        else
        {
            this.m_Tips1.gameObject.SetActive(true);
            this.m_Tips1.text = StrDictionary.GetClientDictionaryString(vShopInfo.StrDic);
        }

        if (vShopInfo.Dic == -1)
        {
            this.m_Tips2.gameObject.SetActive(false);
        }
        else
        {
            this.m_Tips2.gameObject.SetActive(true);
            this.m_Tips2.text = StrDictionary.GetClientDictionaryString(vShopInfo.Dic);
        }
        this.m_MoneyNum.text = vShopInfo.MoneyNum.ToString();
        UIManager.SetSprite(m_MoneyIcon,Utils.GetMoneyIcon((MONEYTYPE)vShopInfo.MoneyType));
        // This call comes after Index and ShopData are assigned, because the button state depends
        // on both.
        UpdateIsLingQuBtn();


        Games.Item.CItem vItem = new Games.Item.CItem();
        vItem.ItemId = vShopInfo.ShowItem;
        m_ItemCtrl.ChangeItem(vItem, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        // Only a positive ExtraReward shows the second slot; 0 or a negative ID hides it, so a row
        // filled again without an extra reward hides the earlier one.
        if (vShopInfo.ExtraReward > 0)
        {
            vItem = new Games.Item.CItem();
            vItem.ItemId = vShopInfo.ExtraReward;
            m_ItemCtrl2.ChangeItem(vItem, m_BitNum);
            m_ItemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_ItemCtrl2.gameObject.SetActive(true);
        }
        else
        {
            m_ItemCtrl2.gameObject.SetActive(false);
        }
    }

    public void UpdateIsLingQuBtn()
    {
        // When CanBuyItemByRefresh returns true, all three buttons are hidden and the level and
        // record checks are skipped.
        if (this.CanBuyItemByRefresh(vRmb.ID))
        {
            m_NoLingQuBtn.SetActive(false);
            m_LingQuBtn.SetActive(false);
            m_YiLingQuBtn.SetActive(false);
            return;
        }

        int nLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        // The low two decimal digits of Index select the record bit; for Index 203 that is bit 3.
        int nIndex = this.Index % 100;
        // Below LevelLimit only m_NoLingQuBtn shows, whatever the record holds.
        if (nLevel < this.ShopData.LevelLimit)
        {
            m_NoLingQuBtn.SetActive(true);
            m_LingQuBtn.SetActive(false);
            m_YiLingQuBtn.SetActive(false);
            return;
        }
        if (this.GetYuanBaoInvest(nIndex))
        {
            m_NoLingQuBtn.SetActive(false);
            m_LingQuBtn.SetActive(true);
            m_YiLingQuBtn.SetActive(false);
        }
        else
        {
            m_NoLingQuBtn.SetActive(false);
            m_LingQuBtn.SetActive(false);
            m_YiLingQuBtn.SetActive(true);
        }
    }

    public void LingQuBtnOnClick(GameObject vObj)
    {
        if (this.CanBuyItemByRefresh(vRmb.ID))
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_YuanBaoInvest_Ask vMsg = new CG_YuanBaoInvest_Ask();
        // The request splits Index back into its parts, so Index 203 sends Index 3 and
        // YuanBaoInvestType 2.
        vMsg.Index = Index % 100;
        vMsg.YuanBaoInvestType = Index / 100;
        vMsg.OptType = (int)EYuanBaoInvestOptType.Buy;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    /// <summary>
    /// 是否可领取
    /// </summary>
    public bool GetYuanBaoInvest(int Index)
    {
        // Returns true when bit Index of the record is clear. With a record of 5 (binary 101),
        // Index 1 gives true, while Index 0 and Index 2 give false. Only indices 0 to 31 address
        // separate bits of the int.
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestRecord) & (1 << Index)) == 0)
        {
            return true;
        }
        return false;
    }

    private void NoLingQuBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Shows tip 135002 when CanBuyItemByRefresh is true and 135003 otherwise.
        if (this.CanBuyItemByRefresh(vRmb.ID))
        {
            MessageTipManager.ShowTips(135002);
        }
        else
        {
            MessageTipManager.ShowTips(135003);
        }
    }

    /// <summary>
    /// Starts from true and turns false only when a rule below blocks the purchase. A missing
    /// Tab_RMB row returns false at once, and NoRefresh or any unknown RefreshType keeps true.
    /// </summary>
    private bool CanBuyItemByRefresh(int vCurRMBID)
    {
        Tab_RMB vTabInfo = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (vTabInfo == null)
        {
            return false;
        }
        bool bCanBuyItem = true;
        int nBuyTime = -1;
        switch (vTabInfo.RefreshType)
        {
            case (int)ETabRefreshType.Daily: //每日刷新
                // A negative MDId blocks the purchase in every refreshing type, and in Never and
                // Temporary as well.
                if (vTabInfo.MDId < 0)
                {
                    bCanBuyItem = false;
                }
                else
                {
                    // The stored value is read in decimal parts: nBuyTime / 1000 goes to
                    // CheckRefreshTime, nBuyTime / 100 is compared with its result, and nBuyTime %
                    // 100 is compared with LimitValue as a count. For 123403 the helper gets 123;
                    // if it returns 1234, the count 3 blocks the purchase when LimitValue is 3 or
                    // less. If the parts differ, the count is ignored and buying stays allowed.
                    nBuyTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTabInfo.MDId);
                    int dayDis = TimeCheckHelp.CheckRefreshTime(nBuyTime / 1000, ERefreshType.Daily);
                    if (nBuyTime / 100 == dayDis)
                    {
                        if (nBuyTime % 100 >= vTabInfo.LimitValue)
                        {
                            bCanBuyItem = false; 
                        }
                    }
                }
                break;
            case (int)ETabRefreshType.Weekly: //每周刷新
                if (vTabInfo.MDId < 0)
                {
                    bCanBuyItem = false;
                }
                else
                {
                    nBuyTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTabInfo.MDId);
                    // Same decoding as the daily case, using the weekly refresh rule.
                    int dayDis = TimeCheckHelp.CheckRefreshTime(nBuyTime / 1000, ERefreshType.Weekly);
                    if (nBuyTime / 100 == dayDis)
                    {
                        if (nBuyTime % 100 >= vTabInfo.LimitValue)
                        {
                            bCanBuyItem = false;
                        }
                    }
                }
                break;
            case (int)ETabRefreshType.Monthly: //每月刷新
                if (vTabInfo.MDId < 0)
                {
                    bCanBuyItem = false;
                }
                else
                {
                    nBuyTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTabInfo.MDId);
                    // Same decoding again, using the monthly refresh rule.
                    int dayDis = TimeCheckHelp.CheckRefreshTime(nBuyTime / 1000, ERefreshType.Month);
                    if (nBuyTime / 100 == dayDis)
                    {
                        if (nBuyTime % 100 >= vTabInfo.LimitValue)
                        {
                            bCanBuyItem = false;
                        }
                    }
                }
                break;
            case (int)ETabRefreshType.Never: //不刷新
            case (int)ETabRefreshType.Temporary: //断线刷新
                if (vTabInfo.MDId < 0)
                {
                    bCanBuyItem = false;
                }
                else
                {
                    nBuyTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTabInfo.MDId);
                    // Here the whole stored value is the count, with no period part, and reaching
                    // LimitValue blocks the purchase.
                    if (nBuyTime >= vTabInfo.LimitValue)
                    {
                        bCanBuyItem = false;
                    }
                }
                break;
            case (int)ETabRefreshType.NoRefresh:
                break;
            default:
                break;
        }
        return bCanBuyItem;
    }
}
