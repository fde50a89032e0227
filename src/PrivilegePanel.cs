/*
 * Shows one gift package of a given type: its reward items, description, price and a 3D model
 * rendered to a texture, plus a buy button that starts a platform payment. Init picks the first
 * Tab_IapGift2 row whose Type matches. It uses that row's first RmbIdList entry to look up both
 * the Tab_RMB price row and the Tab_IapGiftReward2 reward row, then fills the five item slots. The
 * bought state is read from mission data and updated live by OnEvent_BuyOver, which stays
 * registered while the panel is enabled. The model object is shown and hidden with the panel and
 * destroyed with it.
 */
using System.Collections.Generic;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;

public class PrivilegePanel : ComponentBase
{
    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        // Game objects 2 through 6 fill the five item slots; entries 0 and 1 are the scroll view
        // and the grid.
        for (int i = 2; i < 7; ++i)
        {
            m_Items[i - 2] = attrList.m_lstGameObj[i];
        }
        m_ScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_ItemDesc = attrList.m_lstLabel[0];
        m_Price = attrList.m_lstLabel[1];
        m_BtnBuy = attrList.m_lstUIButton[0];
        m_BtnBuy.onClick.Add(new EventDelegate(OnClickBuy));
        FakeTexture = attrList.m_lstTexture[0];
        // The texture shows what the scene's fake-object camera renders, which is where the model
        // built in Init appears.
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;

        // Called here so the event is registered as soon as the panel wakes.
        OnEnable();
    }

    public override void OnEnable()
    {
        if (FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }
        // Paired with the unregister in OnDisable, so the handler is removed whenever the panel
        // hides.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, OnEvent_BuyOver);
    }

    public override void OnDisable()
    {
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(false);
        }
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, OnEvent_BuyOver);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Runs the disable steps too, so the handler is removed and the model hidden before the
        // model is destroyed.
        OnDisable();
        if (FakeObj != null)
        {
            FakeObj.Destroy();
            FakeObj = null;
        }
    }

    public void Init(int type)
    {
        List<Tab_IapGift2> lstIapGift2 = DataInstance<Tab_IapGift2>.Instance.ListData;
        // Only the first row with a matching Type is used; later rows of the same type are
        // ignored.
        for (int i = 0; i < lstIapGift2.Count; ++i)
        {
            Tab_IapGift2 iapGift = lstIapGift2[i];
            if (iapGift.Type == type)
            {
                m_IapGift = iapGift;
                break;
            }
        }
        // With no match, the method returns before any label, slot or model is touched.
        if (m_IapGift == null)
        {
            return;
        }
        // The first id in RmbIdList keys both tables, so the price row and the reward row share
        // that id.
        m_RMB = DataInstance<Tab_RMB>.Instance.GetDataById(m_IapGift.RmbIdList[0]);
        m_IapGiftReward = DataInstance<Tab_IapGiftReward2>.Instance.GetDataById(m_IapGift.RmbIdList[0]);
        m_ItemDesc.text = StrDictionary.GetClientDictionaryString(m_IapGiftReward.infor);
        // Slot i shows reward i, and an id of 0 or below hides the slot. The reward list indexes
        // straight into the five-slot m_Items array, so it must hold no more than five entries.
        for(int i = 0; i < m_IapGiftReward.ItemIdList.Count; i++)
        {
            if(m_IapGiftReward.ItemIdList[i] > 0)
            {
                m_Items[i].SetActive(true);
                CItem cItem = new CItem();
                cItem.ItemId = m_IapGiftReward.ItemIdList[i];
                cItem.ItemCount = m_IapGiftReward.ItemCountList[i];
                UIItemCtrl uiItemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_Items[i]);
                uiItemCtrl.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList(17003));
                uiItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                uiItemCtrl.SetItemQuality();
            }
            else
            {
                m_Items[i].SetActive(false);
            }
        }

        if (IsBought())
        {
            m_Price.text = StrDictionary.GetClientDictionaryString(2008);
            m_BtnBuy.enabled = false;
        }
        else
        {
            // Price is stored in hundredths, so a Price of 3000 is shown as 30.
            m_Price.text = StrDictionary.GetClientDictionaryString(40000033, m_RMB.Price / 100);
            m_BtnBuy.enabled = true;
        }

        // Each Init builds a new model from the reward row's showModel and starts its idle
        // animation.
        FakeObj = new FakeObject();
        FakeObj.initFakeObject(m_IapGiftReward.showModel,
            GameManager.gameManager.ActiveScene.FakeObjTrans,
            GameDefine_Globe.EFakeObjType.MainPlayer,
            -1,
            -1,
            -1,
            -1,
            -1,
            -1,
            -1,
            EFakeObjActivityAvatarType.Type_UIShow,
            null,
            null,
            -1,
            -1,
            MODEL_BG_TYPE.NONE,
            RENDER_MODE.RDTEX,
            ROTATE_TYPE.NONE);
        FakeObj.PlayLeisureAnim(true);
    }

    private void OnClickBuy()
    {
        PlayerData _PlayerData = GameManager.gameManager.PlayerDataPool;
        LoginData _LoginData = GameManager.gameManager.LoginInfo;
        int resShopID = m_RMB.ShopId;
        int gearLevel;
        // Same gear rule as the voucher tips: a ShopId of zero or less gives Price / 10, otherwise
        // 1.
        if (resShopID <= 0)
        {
            gearLevel = m_RMB.Price / 10;
        }
        else
        {
            gearLevel = 1;
        }
        // Passes the full Price, unlike the label, which divides it by 100.
        Utils.Pay(m_RMB.Name,
                    m_RMB.ID,
                    1,
                    m_RMB.Price,
                    m_RMB.Name,
                    _PlayerData.Money.GetMoney_YuanBao(),
                    ObjManager.Instance.MainPlayer.GUID.ToString(),
                    _PlayerData.MainPlayerBaseAttr.Level,
                    _PlayerData.MainPlayerBaseAttr.RoleName,
                    _LoginData.AccData.m_nServerId.ToString(),
                    _LoginData.AccData.m_strServerName,
                    _PlayerData.VipLvl.ToString(),
                    m_RMB.PlatformProductId,
                    resShopID,
                    gearLevel.ToString(),
                    false
                    );
    }

    public void OnEvent_BuyOver(int id)
    {
        // An id of -1 marks any package as bought; any other id must match this panel's Tab_RMB
        // ID.
        if (id != -1 && id != m_RMB.ID)
            return;

        m_Price.text = StrDictionary.GetClientDictionaryString(2008);
        m_BtnBuy.enabled = false;
    }

    public bool IsBought()
    {
        // Bought means the mission data at the row's MDId is above zero.
        return GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_RMB.MDId) > 0;
    }

    #region UI款型
    /// <summary>
    /// Five slots, matching the five game objects that Awake copies in.
    /// </summary>
    public GameObject[] m_Items = new GameObject[5];
    public UIScrollView m_ScrollView;
    public UIGrid m_Grid;
    public UILabel m_ItemDesc;
    public UILabel m_Price;
    public UIButton m_BtnBuy;
    private UITexture FakeTexture;
    #endregion

    private FakeObject FakeObj;
    private Tab_IapGift2 m_IapGift;
    private Tab_RMB m_RMB;
    private Tab_IapGiftReward2 m_IapGiftReward;
}
