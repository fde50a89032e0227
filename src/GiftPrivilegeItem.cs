/*
 * Shows one purchasable gift bundle. Init looks up a Tab_RMB row and a Tab_IapGiftReward2 row
 * under the same id, then fills up to five item slots, the description and the price. Once the
 * bundle counts as bought, it switches the buy button off. Awake must run before Init, because it
 * binds the slots, labels and button from the attribute list. OnClickBuy sends the purchase using
 * the stored Tab_RMB row, and OnEvent_BuyOver, called by the owning panel, marks the tile bought
 * when the event's id matches or is -1.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.Mission;
using Garrevex;
using UnityEngine;

public class GiftPrivilegeItem : ComponentBase
{
    public UIScrollView m_ScrollView;

    public UIGrid m_Grid;

    /// <summary>
    /// There are five slots, and in Init entry i of the reward list drives slot i.
    /// </summary>
    public GameObject[] m_Items = new GameObject[5];

    public UILabel m_ItemDesc;

    public UILabel m_Price;

    public UIButton m_BtnBuy;

    private Tab_IapGiftReward2 m_IapGiftReward;

    private Tab_RMB m_RMB;

    public override void Awake()
    {
        // Objects 0 to 4 of the attribute list are the item slots, and objects 5 and 6 are the
        // scroll view and the grid. Label 0 is the description and label 1 is the price.
        AttributeList attrList = GetAttrList();
        for (int i = 0; i < 5; i++)
        {
            m_Items[i] = attrList.m_lstGameObj[i];
        }
        m_ScrollView = attrList.m_lstGameObj[5].GetComponent<UIScrollView>();
        m_Grid = attrList.m_lstGameObj[6].GetComponent<UIGrid>();
        m_ItemDesc = attrList.m_lstLabel[0];
        m_Price = attrList.m_lstLabel[1];
        m_BtnBuy = attrList.m_lstUIButton[0];
        m_BtnBuy.onClick.Add(new EventDelegate(OnClickBuy));
        OnEnable();
    }

    public override void OnEnable()
    {
    }

    public void Init(int id)
    {
        m_RMB = DataInstance<Tab_RMB>.Instance.GetDataById(id);
        m_IapGiftReward = DataInstance<Tab_IapGiftReward2>.Instance.GetDataById(id);
        // If either row is missing, the tile keeps whatever it showed before.
        if (m_IapGiftReward == null || m_RMB == null)
        {
            return;
        }
        m_ItemDesc.text = StrDictionary.GetClientDictionaryString(m_IapGiftReward.infor);
        for (int i = 0; i < m_IapGiftReward.ItemIdList.Count; i++)
        {
            // An id of zero or less leaves its slot hidden.
            if (m_IapGiftReward.ItemIdList[i] > 0)
            {
                m_Items[i].SetActive(value: true);
                CItem cItem = new CItem();
                cItem.ItemId = m_IapGiftReward.ItemIdList[i];
                cItem.ItemCount = m_IapGiftReward.ItemCountList[i];
                // The item widget sits on the slot's first child and is added there if absent.
                UIItemCtrl uIItemCtrl = CheckAndAddComp<UIItemCtrl>(m_Items[i].transform.GetChild(0).gameObject);
                uIItemCtrl.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList(17003));
                uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                uIItemCtrl.SetItemQuality();
            }
            else
            {
                m_Items[i].SetActive(value: false);
            }
        }
        // Slots beyond the list length are hidden; for example, a three-item list hides slots 3
        // and 4.
        for (int j = m_IapGiftReward.ItemIdList.Count; j < m_Items.Length; j++)
        {
            m_Items[j].SetActive(value: false);
        }
        m_ScrollView.ResetPosition();
        m_Grid.Reposition();
        // Scrolling is only turned on with more than three items.
        m_ScrollView.enabled = m_IapGiftReward.ItemIdList.Count > 3;
        if (IsBought())
        {
            m_Price.text = StrDictionary.GetClientDictionaryString(2008);
            m_BtnBuy.enabled = false;
        }
        else
        {
            // Integer division drops the remainder, so a Price of 1299 shows as 12.
            m_Price.text = (m_RMB.Price / 100).ToString() + StrDictionary.GetClientDictionaryString(1669287);
            m_BtnBuy.enabled = true;
        }
    }

    private void OnClickBuy()
    {
        PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
        LoginData loginInfo = GameManager.gameManager.LoginInfo;
        // payNum is 1 when the row has a ShopId, and otherwise Price / 10, so a Price of 600 gives
        // 60.
        int payNum = ((m_RMB.ShopId > 0) ? 1 : (m_RMB.Price / 10));
        Utils.Pay(m_RMB.Name, m_RMB.ID, 1, m_RMB.Price, m_RMB.Name, playerDataPool.Money.GetMoney_YuanBao(), ObjManager.Instance.MainPlayer.GUID.ToString(), playerDataPool.MainPlayerBaseAttr.Level, playerDataPool.MainPlayerBaseAttr.RoleName, loginInfo.AccData.m_nServerId.ToString(), loginInfo.AccData.m_strServerName, playerDataPool.VipLvl.ToString(), m_RMB.PlatformProductId, m_RMB.ShopId, payNum.ToString(), false);
    }

    public void OnEvent_BuyOver(int id)
    {
        // An id of -1 matches every tile, so a panel-wide purchase marks all of them bought.
        if (id != -1 && id != m_RMB.ID)
        {
            return;
        }
        m_Price.text = StrDictionary.GetClientDictionaryString(2008);
        m_BtnBuy.enabled = false;
    }

    public bool IsBought()
    {
        // A positive mission-data value under the row's MDId counts as bought.
        return GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_RMB.MDId) > 0;
    }
}
