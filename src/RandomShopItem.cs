/*
 * Drives one cell of a random shop list. InitShopItem stores the shop entry and shows its name,
 * icon and cost. It then sets one of three states from three checks: the player's currency count,
 * the purchase-limit check in JugleRemainNum and the already-bought check in IsGouMai.
 * RefreshItemNum repeats the state step for the stored entry. InitShopItem must run before
 * RefreshItemNum or a buy click, because both read m_Info.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class RandomShopItem : ComponentBase
{
    UIItemCtrl m_ShowItem;
    GameObject m_BuyBtn;
    GameObject m_NoBuyBtn;
    GameObject m_YiDuiHuan;
    UILabel m_Cost;
    UILabel m_ItemName;
    public UISprite m_ItemIcon;

    WELTATRORandomShopData m_Info;

    private int m_BitNum;

    void InitInspector()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(ITEM_SHOW_TYPE.LINGQIADEHAOYOU);
        AttributeList vAttrList = gameObject.transform.GetComponent<AttributeList>();
        List<GameObject> vListGobj = vAttrList.m_lstGameObj;

        m_ShowItem = CheckAndAddComp<UIItemCtrl>(vListGobj[0], true);
        m_BuyBtn = vListGobj[1];
        m_NoBuyBtn = vListGobj[2];
        m_YiDuiHuan = vListGobj[3];

        List<UILabel> vListLabel = vAttrList.m_lstLabel;
        m_Cost = vListLabel[0];
        m_ItemName = vListLabel[1];

        List<UISprite> vListUISprite = vAttrList.m_lstSprite;
        m_ItemIcon = vListUISprite[0];
        vAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickBuyBtn)));
    }

    public override void Awake()
    {
        InitInspector();
    }

    public void InitShopItem(WELTATRORandomShopData vData)
    {
        m_Info = vData;
        Tab_CommonItem vData1 = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_Info.m_ItemId);

        // A missing table row returns here, leaving m_Info set but the labels and buttons
        // untouched.
        if (vData1 == null){ return; }

        m_ItemName.text = vData1.Name;
        m_Cost.text = m_Info.m_ConsumNum.ToString();
        CItem vShowItem = new CItem();
        vShowItem.ItemId = m_Info.m_ItemId;
        m_ShowItem.ChangeItem(vShowItem, m_BitNum);
        m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();

        int nowMoneyNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_Info.m_ConsumItemId);
        // The cost colour reflects affordability only; the buttons below also depend on the
        // limits.
        if (nowMoneyNum >= m_Info.m_ConsumNum)
        {
            m_Cost.color = Utils.GetColorByString("fbffff");
        }
        else
        {
            m_Cost.color = Utils.GetColorByString("F93F4C");
        }
        // All three state objects are cleared first, so exactly one ends up active.
        m_BuyBtn.SetActive(false);
        m_NoBuyBtn.SetActive(false);
        m_YiDuiHuan.SetActive(false);
        // Buy shows when the item is affordable, under the limit and not yet bought. A reached
        // limit or an earlier purchase shows the exchanged state even if unaffordable. Otherwise
        // only affordability fails, so the disabled button shows.
        if ((nowMoneyNum >= m_Info.m_ConsumNum && JugleRemainNum(vData)) && IsGouMai(vData))
        {
            m_BuyBtn.SetActive(true);
        }
        else if (!JugleRemainNum(vData) || !IsGouMai(vData))
        {
            m_YiDuiHuan.SetActive(true);
        }
        else
        {
            m_NoBuyBtn.SetActive(true);
        }

    }

    public void RefreshItemNum()
    {
        int nowMoneyNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_Info.m_ConsumItemId);
        if (nowMoneyNum >= m_Info.m_ConsumNum)
        {
            m_Cost.color = Utils.GetColorByString("fbffff");
        }
        else
        {
            m_Cost.color = Utils.GetColorByString("F93F4C");
        }
        m_BuyBtn.SetActive(false);
        m_NoBuyBtn.SetActive(false);
        m_YiDuiHuan.SetActive(false);
        if ((nowMoneyNum >= m_Info.m_ConsumNum && JugleRemainNum(m_Info)) && IsGouMai(m_Info))
        {
            m_BuyBtn.SetActive(true);
        }
        else if (!JugleRemainNum(m_Info) || !IsGouMai(m_Info))
        {
            m_YiDuiHuan.SetActive(true);
        }
        else
        {
            m_NoBuyBtn.SetActive(true);
        }
    }

    public bool JugleRemainNum(WELTATRORandomShopData vData)
    {
        List<WELTATRORandomShopData> mRandomShopDataList = GameManager.gameManager.PlayerDataPool.PurchaseInfo;
        for (int i = 0; i < mRandomShopDataList.Count; i++)
        {
            // An entry is exhausted when any purchase record with the same shop id has a count at
            // or above the limit, and a limit of -1 never blocks. For example, a limit of 3 with a
            // count of 3 returns false.
            if (mRandomShopDataList[i].m_ShopId == vData.m_ShopId && mRandomShopDataList[i].m_ItemCount >= vData.m_CountLimit && vData.m_CountLimit != -1)
            {
                return false;
            }
        }
        return true;
    }

    public  bool IsGouMai(WELTATRORandomShopData vData)
    {
        List<int> vIda = GameManager.gameManager.PlayerDataPool.CurPur;
        for (int i = 0; i < vIda.Count; i++)
        {
            // Any appearance of the shop id in CurPur counts as already bought.
            if (vIda[i] == vData.m_ShopId)
                return false;
        }
        return true;
    }

    public void OnClickBuyBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)UISoundCode.GUANBI,1.0f);
        CG_TimeLimitActivity_Ask cg = new CG_TimeLimitActivity_Ask();
        cg.TimeLimitActivityId = (int)TIMELIMITACTIVITYID.RANDOMSHOP;
        cg.ReqType = 1;
        // Only the request is sent; the cell changes when InitShopItem or RefreshItemNum runs
        // again.
        cg.SelectIndex = m_Info.m_ShopId;
        NetworkSystem.Instance.SendMessage(cg);
    }
}
