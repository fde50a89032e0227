/*
 * Drives one card of a paid gift pack. The parent calls SetUI with the gift, its UI table and a
 * slot index, which loads the background, title, price, reward items and the remaining purchase
 * count. The card keeps the Tab_RMB row and the count left in m_itemCount, and the buy button
 * reads both. OnRMBBuy first checks VIP and level limits, then sends a reward request for a zero
 * price or starts a payment when purchases remain. CanBuyItemByRefresh works out the limit and the
 * number already bought from mission data, according to the reward's refresh type.
 */
using System;
using Garrevex;
using UnityEngine;
using Games;
using System.Text;
using Games.Item;
using Games.GlobeDefine;


public class IapGiftUIItemLogic:ComponentBase
{
    #region -----Member------
    private UITexture m_BGTexture;    
    private UISprite m_TitleSpr;
    private UILabel m_YuanBaoNum;    
    private UIItemCtrl m_FirstItem;
    private UIItemCtrl m_Item1;
    private UIItemCtrl m_Item2;
    private UIItemCtrl m_Item3;
    private UIButton m_BuyBtn;
    private UILabel m_BuyNumLab;
    private UILabel m_LimitBuyNumLab;
    private UISprite m_BuyBtnSprite;
    private UIGrid m_Grid;
    private GameObject m_Item;

    /// <summary>
    /// Price row for the current card; until SetUI runs it is null, and the buy button then only
    /// plays its sound.
    /// </summary>
    private Tab_RMB m_Tab_RMB;    
    /// <summary>
    /// Purchases left, computed as MaxNum minus NowNum from CanBuyItemByRefresh; the pay path needs
    /// it above zero.
    /// </summary>
    private int m_itemCount = 0;
    /// <summary>
    /// Value from Utils.GetBitNumOfItemShowTypeList(15401), passed to every ChangeItem call on this
    /// card.
    /// </summary>
    private int m_BitNum;
    private int m_AwardCount = 3;
    #endregion
    
    public override void Awake()
    {
        // Empty node created once under this card and passed, with the award grid, to
        // NGUITools.HideChildren and GetChild in the isNew layout.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        SetAttributes();
    }
    
    GameObject itemRoot01;
    
    void SetAttributes()
    {
        AttributeList l_tAttrList = GetAttrList();
        m_BGTexture = l_tAttrList.m_lstGameObj[0].GetComponent<UITexture>();
        m_TitleSpr = l_tAttrList.m_lstGameObj[1].GetComponent<UISprite>();
        m_YuanBaoNum = l_tAttrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_FirstItem = CheckAndAddComp<UIItemCtrl>(l_tAttrList.m_lstGameObj[3]);
        m_Item1 = CheckAndAddComp<UIItemCtrl>(l_tAttrList.m_lstGameObj[4]);
        m_Item2 = CheckAndAddComp<UIItemCtrl>(l_tAttrList.m_lstGameObj[5]);
        m_Item3 = CheckAndAddComp<UIItemCtrl>(l_tAttrList.m_lstGameObj[6]);
        m_BuyBtn = l_tAttrList.m_lstGameObj[7].GetComponent<UIButton>();
        m_BuyNumLab = l_tAttrList.m_lstGameObj[8].GetComponent<UILabel>();
        m_LimitBuyNumLab = l_tAttrList.m_lstGameObj[9].GetComponent<UILabel>();
        // Slot 10 is optional; without it m_BuyBtnSprite stays null and SetUI skips the button
        // sprite.
        if (l_tAttrList.m_lstGameObj.Count > 10)
        {
            m_BuyBtnSprite = l_tAttrList.m_lstGameObj[10].GetComponent<UISprite>();
        }
        // Found by path rather than from the attribute list, so either may be null; only the isNew
        // layout in SetUI uses them.
        m_Grid = transform.Find("AwardGrid")?.GetComponent<UIGrid>();
        m_Item = transform.Find("AwardGrid/SquareItemBig")?.gameObject;
       
        m_BuyBtn.onClick.Add(new EventDelegate(BuyBtnOnClick));
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(15401);
    }
    private void BuyBtnOnClick()
    {
        OnRMBBuy();
    }
    private void OnRMBBuy()
    {
        ////购买
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        // The click sound plays even when no price row is set.
        if(m_Tab_RMB == null)
        {
            return;
        }
        // Result 1 means the VIP limit is above the player's, and 2 means the level limit is. VIP
        // is checked first, so a player failing both sees the VIP tip.
        int isBuy = CanBuyItemByLimit(m_Tab_RMB);
        switch (isBuy)
        {
            case 1:

                MessageTipManager.ShowTips(64007, m_Tab_RMB.BuyVipLimit);
                break;
            case 2:

                MessageTipManager.ShowTips(64008, Utils.GetLvlString(m_Tab_RMB.BuyLevelLimit));
                break;
            case 0:

                // A zero price sends a CG_RewardType with type 13 and nParam1 -1, then returns
                // without any payment.
                if (m_Tab_RMB.Price == 0)
                {
                    //发送0元保底接口
                    {
                        CG_RewardType l_msg = new CG_RewardType();
                        l_msg.Type = 13;
                        l_msg.nParam1 = -1;

                        NetworkSystem.Instance.SendMessage(l_msg);
                    }
                    return;
                }
                // With no purchases left, nothing happens and no tip is shown.
                if (m_itemCount > 0)
                {
                    PlayerData l_vPlayerData = GameManager.gameManager.PlayerDataPool;
                    LoginData l_vLoginData = GameManager.gameManager.LoginInfo;
                    //参数
                    int tDiamond = m_Tab_RMB.ShopId > 0 ? 1 : m_Tab_RMB.Price / 10;

                    // The diamond argument is 1 for rows with a shop id, or else a tenth of the
                    // price, so a price of 600 gives 60.
                    Utils.Pay(m_Tab_RMB.Name, m_Tab_RMB.ID, 1, m_Tab_RMB.Price, m_Tab_RMB.Name,
                            l_vPlayerData.Money.GetMoney_YuanBao(), ObjManager.Instance.MainPlayer.GUID.ToString(),
                            l_vPlayerData.MainPlayerBaseAttr.Level, l_vPlayerData.MainPlayerBaseAttr.RoleName,
                            l_vLoginData.AccData.m_nServerId.ToString(), l_vLoginData.AccData.m_strServerName,
                            l_vPlayerData.VipLvl.ToString(), m_Tab_RMB.PlatformProductId, m_Tab_RMB.ShopId, tDiamond.ToString(), false);
                }
                break;
        }
    }
    private int CanBuyItemByLimit(Tab_RMB vCurRMB)
    {
        //只处理判断VIP【1】和等级【2】
        if (vCurRMB.BuyVipLimit > GameManager.gameManager.PlayerDataPool.VipLvl)
        {
            return 1;
        }
        else if (vCurRMB.BuyLevelLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            return 2;
        }
        return 0;
    }
    public void SetUI(Tab_IapGift _IapGift, Tab_IapGiftUI _IapGiftUI, int index, bool isNew = false)
    {
        // index picks the reward from RmbIdList and the matching entries in PicBackList,
        // PicPriceList and GifeNameList, so each must have at least index + 1 entries.
        Tab_IapGiftReward _tab_IapGiftReward = DataInstance<Tab_IapGiftReward>.Instance.GetDataById(_IapGift.RmbIdList[index]);
        m_Tab_RMB = DataInstance<Tab_RMB>.Instance.GetDataById(_tab_IapGiftReward.RmbId);
        StringBuilder _Sb = MyStrBuilder.Get();
        // The background path is Texture/IapGift/ plus the picture name, with mrtm_ in front for
        // the isNew layout. The texture is loaded through a queued task.
        _Sb.Append("Texture/IapGift/");
        if (isNew)
        {
            _Sb.Append("mrtm_" + _IapGiftUI.PicBackList[index]);
        }
        else
        {
            _Sb.Append(_IapGiftUI.PicBackList[index]);
        }
        string _Path = _Sb.ToString();
        MyStrBuilder.Recycle(_Sb);
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(_Path, m_BGTexture));
        
        //按钮内容
        string _Num = StrDictionary.GetClientDictionaryString(3201001, (m_Tab_RMB.Price/100));
        // The button price is Price divided by 100 in integers, so 1200 and 1250 both show 12.
        UIManager.SetLabel(m_BuyNumLab, _Num);
        UIManager.SetLabel(m_YuanBaoNum, _IapGiftUI.PicPriceList[index]);       
        //标题
        if (isNew)
        {
            UIManager.SetSprite(m_TitleSpr, "mrtm_" + _IapGiftUI.GifeNameList[index]);
        }
        else
        {
            UIManager.SetSprite(m_TitleSpr, _IapGiftUI.GifeNameList[index]);
        }
        //购买按钮
        if (m_BuyBtnSprite != null)
        {
            UIManager.SetSprite(m_BuyBtnSprite, "buyBtn_" + (index + 1));
        }
        //限数量
        _Sb = MyStrBuilder.Get();
        int MaxNum;
        int NowNum;
        int RefreshType;
        // Both branches compute the same count; only the colour tag differs, one when buying is
        // allowed and another when it is not.
        if (CanBuyItemByRefresh(m_Tab_RMB, _tab_IapGiftReward,out MaxNum, out NowNum, out RefreshType))
        {
            m_itemCount = MaxNum - NowNum;
            _Sb.Append("[b4dbf5]");
            _Sb.Append(m_itemCount);
            _Sb.Append("[-]");
        }
        else
        {
            m_itemCount = MaxNum - NowNum;
            _Sb.Append("[f93f4c]");
            _Sb.Append(m_itemCount);
            _Sb.Append("[-]");
        }
        string _AllNum = _Sb.ToString();
        MyStrBuilder.Recycle(_Sb);
        string _Limit = StrDictionary.GetClientDictionaryString(3201000, _AllNum, _tab_IapGiftReward.LimitValue);
        UIManager.SetLabel(m_LimitBuyNumLab, _Limit);
        //道具
        CItem _Item = new CItem();
        // Entry 0 of the item lists always fills m_FirstItem.
        _Item.ItemId = _tab_IapGiftReward.ItemIdList[0];
        _Item.ItemCount = _tab_IapGiftReward.ItemCountList[0];
        m_FirstItem.ChangeItem(_Item, m_BitNum);
        m_FirstItem.SetBtnOnClickNoneBtn();
        if (!isNew)
        {
            // The classic layout fills three fixed slots from entries 1 to 3 and skips any id of
            // -1, so the lists need at least four entries. A skipped slot keeps what it showed
            // before.
            if (_tab_IapGiftReward.ItemIdList[1] != -1)
            {
                _Item = new CItem();
                _Item.ItemId = _tab_IapGiftReward.ItemIdList[1];
                _Item.ItemCount = _tab_IapGiftReward.ItemCountList[1];
                m_Item1.ChangeItem(_Item, m_BitNum);
                m_Item1.SetBtnOnClickNoneBtn();
            }
            if (_tab_IapGiftReward.ItemIdList[2] != -1)
            {
                _Item = new CItem();
                _Item.ItemId = _tab_IapGiftReward.ItemIdList[2];
                _Item.ItemCount = _tab_IapGiftReward.ItemCountList[2];
                m_Item2.ChangeItem(_Item, m_BitNum);
                m_Item2.SetBtnOnClickNoneBtn();
            }
            if (_tab_IapGiftReward.ItemIdList[3] != -1)
            {
                _Item = new CItem();
                _Item.ItemId = _tab_IapGiftReward.ItemIdList[3];
                _Item.ItemCount = _tab_IapGiftReward.ItemCountList[3];
                m_Item3.ChangeItem(_Item, m_BitNum);
                m_Item3.SetBtnOnClickNoneBtn();
            }
        }
        else
        {
            // The isNew layout hides the grid's pooled children and shows one item at 0.7 scale
            // per entry, from index 1 up to the second to last, where neither id nor count is -1.
            // With five entries, indexes 1 to 3 are used.
            NGUITools.HideChildren(m_Grid, itemRoot01);
            //从第二个开始
            for (int i = 1; i < _tab_IapGiftReward.ItemIdList.Count - 1; i++)
            {
                if (_tab_IapGiftReward.ItemIdList[i] != -1 && _tab_IapGiftReward.ItemCountList[i] != -1)
                {
                    GameObject obj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item.gameObject);
                    obj.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                    UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(obj);
                    CItem item = new CItem();
                    item.ItemId = _tab_IapGiftReward.ItemIdList[i];
                    item.ItemCount = _tab_IapGiftReward.ItemCountList[i];
                    itemCtrl.ChangeItem(item, m_BitNum);
                    itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }
            m_Grid.Reposition();
        }
    }
    private bool CanBuyItemByRefresh(Tab_RMB vCurRMB, Tab_IapGiftReward _tab_IapGiftReward,out int MaxNum,out int NowNum, out int RefreshType)
    {
        // MaxNum and NowNum start at 0, so refresh types -1 and 0, and any value not listed, leave
        // m_itemCount at 0 and can true.
        bool can = true;
        int temp = 0;
        int temp2 = 0;
        RefreshType = _tab_IapGiftReward.RefreshType;
        MaxNum = 0;
        NowNum = 0;
        switch (_tab_IapGiftReward.RefreshType)
        {
            case -1:
                break;
            case 0:
                break;
            case 1:
                // A negative MDId gives no mission data to read, so the gift is reported as not
                // buyable and both counts stay 0.
                if (vCurRMB.MDId < 0)
                {
                    can = false;
                }
                else
                {
                    MaxNum = _tab_IapGiftReward.LimitValue;
                    // The mission value packs a period and a count. temp / 1000 goes to
                    // CheckRefreshTime, its result is compared with temp / 100, and only on a
                    // match is temp % 100 taken as the number bought. For 123405 these are 123,
                    // 1234 and 5. On a mismatch NowNum stays 0, so the whole limit counts as left.
                    temp = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    temp2 = TimeCheckHelp.CheckRefreshTime(temp / 1000, ERefreshType.Daily);
                    if (temp / 100 == temp2)
                    {
                        NowNum = temp%100;
                        if (temp % 100 >= _tab_IapGiftReward.LimitValue)   //可购买数量,已购买数量
                        {
                            can = false;
                        }
                    }
                }
                break;
            case 2:

                if (vCurRMB.MDId < 0)
                {
                    can = false;
                }
                else
                {
                    MaxNum = _tab_IapGiftReward.LimitValue;
                    temp = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    // Same scheme as the daily case, with the weekly period.
                    temp2 = TimeCheckHelp.CheckRefreshTime(temp / 1000, ERefreshType.Weekly);
                    if (temp / 100 == temp2)
                    {
                        NowNum = temp%100;
                        if (temp % 100 >= _tab_IapGiftReward.LimitValue)   //可购买数量,已购买数量
                        {
                            can = false;
                        }
                    }
                }
                break;
            case 3:

                if (vCurRMB.MDId < 0)
                    can = false;
                else
                {
                    MaxNum = _tab_IapGiftReward.LimitValue;
                    temp = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    // Same scheme again, with the monthly period.
                    temp2 = TimeCheckHelp.CheckRefreshTime(temp / 1000, ERefreshType.Month);
                    if (temp / 100 == temp2)
                    {
                        NowNum = temp % 100;
                        if (temp % 100 >= _tab_IapGiftReward.LimitValue)   //可购买数量,已购买数量
                        {
                            can = false;
                        }
                    }
                }
                break;
            case 4:
                if (vCurRMB.MDId < 0)
                    can = false;
                else
                {
                    MaxNum = _tab_IapGiftReward.LimitValue;
                    temp = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    // Type 4 stores the bought count directly, with no period check.
                    NowNum = temp;
                    if (temp >= _tab_IapGiftReward.LimitValue)   //可购买数量,已购买数量
                    {
                        can = false;
                    }

                }
                break;

        }
        return can;
    }
}
