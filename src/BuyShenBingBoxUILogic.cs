/*
 * Builds a purchase panel for one fixed paid gift entry. On Awake it wires the title, grid, item
 * template and buy button from the attribute list, then shows the entry's items in the grid. A buy
 * click checks the VIP and level limits, then a client-side cooldown kept in RMBGiftCDList. If the
 * cooldown allows it, the click records a cooldown and starts payment through Utils.Pay. Once the
 * limits pass the panel closes, whether or not the cooldown blocked the purchase.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Garrevex;
using Games.Item;

public class BuyShenBingBoxUILogic : ComponentBase
{

    private int m_BuyGiftBoxRMBID = 1800;

    private UICommonTitle m_title;
    private UIGrid m_grid;
    private GameObject m_ItemPrefab;
    private int m_BitNum;

    #region 函数

    /// <summary>
    /// Objects and buttons are read by position: object 0 holds the title, 1 the grid and 2 the
    /// item template, and the first button triggers OnClickBuy.
    /// </summary>
    private void GetAttr()
    {
        AttributeList attrList = GetAttrList();

        List<GameObject> objs = attrList.m_lstGameObj;

        m_title = CheckAndAddComp<UICommonTitle>(objs[0]);
        m_title.Init(508, true, false, Garrevex.MONEYTYPE.MONEYTYPE_BindMoney, Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao, Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO);

        m_grid = objs[1].GetComponent<UIGrid>();
        m_ItemPrefab = objs[2];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickBuy));
    }
    #endregion

    public override void Awake()
    {
        //魔晶类型显示
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5605);
        // GetAttr must run before InitItem, which needs the grid and template that GetAttr stores.
        GetAttr();
        InitItem();
    }

    private void InitItem()
    {
        Tab_RMB tabRMB = DataInstance<Tab_RMB>.Instance.GetDataById(m_BuyGiftBoxRMBID);
        if (tabRMB == null)
        {
            return;
        }
        // ItemIdList and ItemCountList are read in parallel by index. Ids of 0 or below are
        // skipped, and each shown item is a copy of the template set active.
        for (int i = 0; i < tabRMB.ItemIdList.Count; i++)
        {
            if (tabRMB.ItemIdList[i] > 0)
            {
                CItem item = new CItem();
                item.ItemId = tabRMB.ItemIdList[i];
                item.ItemCount = tabRMB.ItemCountList[i];
                GameObject goItem = NGUITools.AddChild(m_grid.gameObject, m_ItemPrefab);
                goItem.SetActive(true);
                CheckAndAddComp<UIItemCtrl>(goItem).ChangeItem(item, m_BitNum);
                CheckAndAddComp<UIItemCtrl>(goItem).SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
    }

    /// <summary>
    /// 点击购买
    /// </summary>
    private void OnClickBuy()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);

        Tab_RMB tabRMB = DataInstance<Tab_RMB>.Instance.GetDataById(m_BuyGiftBoxRMBID);
        if (tabRMB == null)
        {
            return;
        }

        int nStage = -1;
        if (!CanBuyItemByLimit(tabRMB, out nStage))
        {
            // Stage 1 shows the required VIP level and stage 2 the required player level.
            // CanBuyItemByLimit checks VIP first, so a player short on both sees only the VIP tip.
            switch (nStage)
            {
                case 1:
                    MessageTipManager.ShowTips(64007, tabRMB.BuyVipLimit);
                    break;
                case 2:
                    MessageTipManager.ShowTips(64008, Utils.GetLvlString(tabRMB.BuyLevelLimit));
                    break;
                default:
                    break;
            }
            return;
        }

        PlayerData _playerData = GameManager.gameManager.PlayerDataPool;
        LoginData _loginData = GameManager.gameManager.LoginInfo;

        bool isCanBuy = true;
        // A record for this entry whose CDTime has not yet passed blocks the purchase and shows a
        // tip.
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Count; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].RMBId == tabRMB.ID && GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].CDTime >= ServerTimeHelper.CurServerTime)
            {
                isCanBuy = false;
                MessageTipManager.ShowTips(64022);
                break;
            }
        }
        
        if (isCanBuy)
        {
            // An existing record is pushed 180000 ahead of the current server time, while a new
            // record gets only 30000. Either way the record is written before the payment call.
            bool isAdd = true;
            for (int i = 0; i < GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Count; i++)
            {
                if (GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].RMBId == tabRMB.ID)
                {
                    GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].CDTime = ServerTimeHelper.CurServerTime + 180000;
                    isAdd = false;
                    break;
                }
            }
            if (isAdd)
            {
                RMBGiftCD rMBGiftCD = new RMBGiftCD();
                rMBGiftCD.RMBId = tabRMB.ID;
                rMBGiftCD.CDTime = ServerTimeHelper.CurServerTime + 30000;
                GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Add(rMBGiftCD);
            }
            StringBuilder extraData = MyStrBuilder.Get();
            extraData.Append("Vip");
            extraData.Append(_playerData.VipLvl);
            extraData.ToString();
            MyStrBuilder.Recycle(extraData);

            //构建参数
            int _buyType = tabRMB.ShopId > 0 ? 1 : tabRMB.Price/10;
            // The buy type is 1 for entries with a shop id. Otherwise it is the price divided by
            // ten with integer division, so a price of 68 gives "6".
            Utils.Pay(tabRMB.Name, tabRMB.ID, 1, tabRMB.Price, tabRMB.Name, _playerData.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), _playerData.MainPlayerBaseAttr.Level,
                _playerData.MainPlayerBaseAttr.RoleName, _loginData.AccData.m_nServerId.ToString(), _loginData.AccData.m_strServerName,
                _playerData.VipLvl.ToString(), tabRMB.PlatformProductId,tabRMB.ShopId, _buyType.ToString(), false);
        }
        // Reached after a cooldown block as well as after payment, but not after a failed limit
        // check, which returns earlier.
        UIManager.CloseUI(508);

    }

    /// <summary>
    /// 限购判定
    /// </summary>
    /// <param name="vCurRMB"></param>
    /// <param name="nStage">1vippay   2 level pay </param>
    /// <returns></returns>
    private bool CanBuyItemByLimit(Tab_RMB vCurRMB, out int nStage)
    {
        // nStage stays 0 when both limits pass.
        nStage = 0;

        bool bCanBuy = true;
        if (vCurRMB.BuyVipLimit > GameManager.gameManager.PlayerDataPool.VipLvl)
        {
            nStage = 1;
            bCanBuy = false;
        }
        else if (vCurRMB.BuyLevelLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            nStage = 2;
            bCanBuy = false;
        }

        return bCanBuy;
    }

}
