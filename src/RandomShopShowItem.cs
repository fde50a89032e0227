/*
 * Shows one showcase entry of the random shop. InitShowItem stores the shop data and fills the
 * cost label and item icon. RefreshItemNum writes the remaining quantity: the entry's count limit
 * minus the purchases recorded in PlayerDataPool.PurchaseInfo for the same shop id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Garrevex;
using Games.Item;

/// <summary>
/// 随机商店展示物品
/// </summary>
public class RandomShopShowItem : ComponentBase
{
    private UIItemCtrl m_ShowItem;
    private UILabel m_Cost;
    private UILabel m_Remain;
    private UISprite m_ItemIcon;
    private WELTATRORandomShopData m_Info;
    private int m_BitNum;

    private void InitInspector()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
        AttributeList attr = transform.GetComponent<AttributeList>();
        List<GameObject> lstGameObj = attr.m_lstGameObj;
        m_ShowItem = CheckAndAddComp<UIItemCtrl>(lstGameObj[0]);

        List<UILabel> lstLab = attr.m_lstLabel;
        m_Cost = lstLab[0];
        m_Remain = lstLab[1];

        List<UISprite> lstSprite = attr.m_lstSprite;
        m_ItemIcon = lstSprite[0];
    }

    public override void Awake()
    {
        InitInspector();
    }

    public void InitShowItem(WELTATRORandomShopData vData) 
    {
        // m_Info is kept even when the item row is missing, so later RefreshItemNum calls from the
        // parent panel still have data.
        m_Info = vData;
        if (DataInstance<Tab_CommonItem>.Instance.GetDataById(m_Info.m_ItemId) == null) 
        {
            return;
        }
        m_Cost.text = m_Info.m_ConsumNum.ToString();
        RefreshItemNum();
        CItem item = new CItem();
        item.ItemId = m_Info.m_ItemId;
        m_ShowItem.ChangeItem(item, m_BitNum);
        m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();
    }

    public void RefreshItemNum()
    {
        StringBuilder text = MyStrBuilder.Get();
        // Remaining is limit minus purchased: a limit of 5 with 2 bought shows 3 with the first
        // color prefix. At 0 or below, the second prefix is used.
        text.Append(m_Info.m_CountLimit - GetRemainNum(m_Info) > 0 ? "[5FFFB9FF]" : "[ff5d6bFF]");
        text.Append(StrDictionary.GetClientDictionaryString(1671037));
        text.Append("：");
        text.Append(m_Info.m_CountLimit - GetRemainNum(m_Info));
        //限量：0
        string strOut = text.ToString();
        MyStrBuilder.Recycle(text);
        m_Remain.text = strOut;
    }

    /// <summary>
    /// 获取限量剩余数量
    /// </summary>
    /// <param name="vData"></param>
    /// <returns></returns>
    public int GetRemainNum(WELTATRORandomShopData vData)
    {
        // Returns the purchased count of the first record with a matching shop id, or 0 when none
        // matches.
        List<WELTATRORandomShopData> purchaceInfo = GameManager.gameManager.PlayerDataPool.PurchaseInfo;
        for (int i = 0; i < purchaceInfo.Count; i++)
        {
            if (purchaceInfo[i].m_ShopId == vData.m_ShopId)
            {
                return purchaceInfo[i].m_ItemCount;
            }
        }
        return 0;
    }

}
