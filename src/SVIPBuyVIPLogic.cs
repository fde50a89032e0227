/*
 * Builds a tabbed purchase panel from Tab_VIPPower rows and starts a platform payment for the
 * selected one. Awake collects widgets and keeps the rows whose RMBID is not -1 and whose ID is
 * not 10, in reverse table order. It then sets up the left tabs and shows the first row. Selecting
 * a tab stores its object, row and RMBID in shared fields and calls InitPanel, which draws the
 * title, two model or card slots and, through InitBottom, the text list and price. BuyVIPCard
 * looks up the Tab_RMB row by the stored RMBID, calls Utils.Pay and then logs a dot event by row
 * ID.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class SVIPBuyVIPLogic : ComponentBase
{
    private string m_vipPanel1EffectName = "";
    private GameObject m_LTab1;
    private GameObject m_LTab2;
    private GameObject m_LTab3;
    /// <summary>
    /// The three tab objects, in the order of the first three attribute entries; row i of
    /// m_PowerList uses entry i.
    /// </summary>
    private List<GameObject> m_LTabList = new List<GameObject>();
    private UITexture m_TitleTexture;
    private UIGrid m_BottomListGrid;
    private GameObject m_BottomItem;
    private UIButton m_BuyBtn;
    private GameObject m_CItem1;
    private GameObject m_CItem2;
    private GameObject m_CItem3;
    private UIModel m_ModelShow2;
    private GameObject m_CardModelObj2;
    private UISprite m_CardShow2;
    private UIModel m_ModelShow3;
    private GameObject m_CardModelObj3;
    private UISprite m_CardShow3;
    private UIScrollView m_BScroll;
    private UIGrid m_BGrid;
    private GameObject m_BItem;
    private UIScrollView m_BLabelScroll;
    private UIGrid m_BLabelGrid;
    private GameObject m_BLabelItem;
    private GameObject m_TipObj;
    private UISpriteAnimation m_EffectSprAnimation;
    private UISprite m_EffectSpr;
    private UISprite m_TitleSpr;

    /// <summary>
    /// Row last passed to InitPanel; InitBottom reads its text range and RMBID.
    /// </summary>
    private Garrevex.Tab_VIPPower m_VIPPowertab;
    /// <summary>
    /// Extra node passed with the label grid to NGUITools.HideChildren and GetChild when text rows
    /// are reused.
    /// </summary>
    private GameObject itemRoot01;
    private int m_BitNum;
    private const int Vip4ShopId = 1000019;
    private const int Vip2ShopId = 1000018;
    private const int Vip1ShopId = 1000017;

    private List<Garrevex.Tab_VIPPower> m_PowerList = new List<Garrevex.Tab_VIPPower>();

    public override void Awake()
    {
        // Created only once, even if Awake runs again.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.EIST_Sale);
        // Order matters: InitAttr fills m_LTabList and the widgets, GetTabList fills m_PowerList,
        // and InitLeftTab needs both.
        InitAttr();
        GetTabList();
        InitLeftTab();
    }

    private void InitAttr()
    {
        var tList = GetAttrList();
        m_LTab1 = tList.m_lstGameObj[0];
        m_LTab2 = tList.m_lstGameObj[1];
        m_LTab3 = tList.m_lstGameObj[2];
        m_TitleTexture = tList.m_lstGameObj[3].GetComponent<UITexture>();
        m_BottomListGrid = tList.m_lstGameObj[4].GetComponent<UIGrid>();
        m_BottomItem = tList.m_lstGameObj[5];
        m_BuyBtn = tList.m_lstGameObj[6].GetComponent<UIButton>();
        m_CItem1 = tList.m_lstGameObj[7];
        m_CItem2 = tList.m_lstGameObj[8];
        m_CItem3 = tList.m_lstGameObj[9];

        //标题
        m_TitleSpr = tList.m_lstGameObj[10].GetComponent<UISprite>();
        m_EffectSpr = tList.m_lstGameObj[11].GetComponent<UISprite>();
        m_EffectSprAnimation= tList.m_lstGameObj[11].GetComponent<UISpriteAnimation>();

        m_ModelShow2 = tList.m_lstGameObj[12].CheckAndAddComp<UIModel>();
        m_CardModelObj2 = tList.m_lstGameObj[13];
        m_CardShow2 = tList.m_lstGameObj[14].GetComponent<UISprite>();
        m_ModelShow3 = tList.m_lstGameObj[15].CheckAndAddComp<UIModel>();
        m_CardModelObj3 = tList.m_lstGameObj[16];
        m_CardShow3 = tList.m_lstGameObj[17].GetComponent<UISprite>();

        m_BScroll = tList.m_lstGameObj[18].GetComponent<UIScrollView>();
        m_BGrid = tList.m_lstGameObj[19].GetComponent<UIGrid>();
        m_BItem = tList.m_lstGameObj[20];
        m_BLabelScroll = tList.m_lstGameObj[21].GetComponent<UIScrollView>();
        m_BLabelGrid = tList.m_lstGameObj[22].GetComponent<UIGrid>();
        m_BLabelItem = tList.m_lstGameObj[23];
        m_TipObj = tList.m_lstGameObj[24];

        m_BuyBtn.onClick.Add(new EventDelegate(BuyVIPCard));

        for (int i = 0; i < 3; i++)
        {
            m_LTabList.Add(tList.m_lstGameObj[i]);
        }
    }
    private void GetTabList()
    {
        List<Garrevex.Tab_VIPPower> oList = Garrevex.DataInstance<Garrevex.Tab_VIPPower>.Instance.ListData;
        // Iterating from the end adds rows in reverse table order, so the last qualifying row
        // becomes the first tab.
        for (int i = oList.Count - 1; i >= 0; i--)
        {
            // Rows with an RMBID of -1 and the row with ID 10 are left out.
            if (oList[i].RMBID != -1 && oList[i].ID != 10)
            {
                m_PowerList.Add(oList[i]);
            }
        }
    }

    private void InitLeftTab()
    {
        int id = -1;
        for (int i = 0; i < m_PowerList.Count; i++)
        {
            var go = m_LTabList[i];
            // The index is stored in the object name and parsed back by the click handler to pick
            // the row.
            go.name = i.ToString();
            // The first tab starts selected and its row is shown immediately.
            if (i == 0)
            {
                m_SelectObj = go;
                SetTabState(m_SelectObj, true);
                InitPanel(m_PowerList[i]);
                selectVipLv = m_PowerList[i].RMBID;
                curSelectTab = m_PowerList[i];
            }
            else
            {
                SetTabState(go, false);
            }
            // The tab caption is SVIP followed by the row ID.
            go.transform.Find("Label").GetComponent<UILabel>().text = "SVIP" + m_PowerList[i].ID;

            // Each iteration declares its own go, so each handler refers to its own tab. The
            // handler clears the previous highlight before marking this one.
            go.GetComponent<ProUIButton>().onClick.Add(new EventDelegate(delegate ()
            {
                id = int.Parse(go.name);
                if (m_SelectObj != null) SetTabState(m_SelectObj, false);
                m_SelectObj = go;
                SetTabState(m_SelectObj, true);
                InitPanel(m_PowerList[id]);
                selectVipLv = m_PowerList[id].RMBID;
                curSelectTab = m_PowerList[id];
                // Row IDs 1, 2 and 4 log the SVIP1, SVIP2 and SVIP3 sign dot types respectively;
                // other IDs log nothing.
                if (1 == m_PowerList[id].ID)
                {
                    DotUtil.Inst.Dot((int)EDotType.EDotType_SVIP1Sign);
                }
                else if (2 == m_PowerList[id].ID)
                {
                    DotUtil.Inst.Dot((int)EDotType.EDotType_SVIP2Sign);
                }
                else if (4 == m_PowerList[id].ID)
                {
                    DotUtil.Inst.Dot((int)EDotType.EDotType_SVIP3Sign);
                }
            }));
        }
    }

    private void SetTabState(GameObject vGo, bool isShow)
    {
        // Each tab needs Select and UnSelect children, and only one of them is shown at a time.
        vGo.transform.Find("Select").gameObject.SetActive(isShow);
        vGo.transform.Find("UnSelect").gameObject.SetActive(!isShow);
    }

    public void InitPanel(Tab_VIPPower vipPowerTab)
    {
        if (null == vipPowerTab) return;
        m_VIPPowertab = vipPowerTab;
        // Both title displays are hidden first so that only the one chosen below becomes visible,
        // and neither if the title row is missing.
        m_TitleSpr.gameObject.SetActive(false);
        m_EffectSprAnimation.gameObject.SetActive(false);
        var titleBase = DataInstance<Garrevex.Tab_TitleBase>.Instance.GetDataById(vipPowerTab.TitleId);
        if (null != titleBase)
        {
            // A title with an effect name plays a sprite animation. Otherwise the static icon is
            // shown, using the row's atlas unless AtlasId is -1.
            if (!string.IsNullOrEmpty(titleBase.EffectName))
            {
                m_EffectSprAnimation.gameObject.SetActive(true);
                UIManager.SetTitleAtlas(m_EffectSpr, titleBase.AtlasId);
                m_EffectSprAnimation.namePrefix = titleBase.EffectName;
                m_vipPanel1EffectName = titleBase.EffectName;
            }
            else
            {
                m_TitleSpr.gameObject.SetActive(true);
                if (-1 != titleBase.AtlasId)
                {
                    UIManager.SetTitleIcon(m_TitleSpr, titleBase.Icon, titleBase.AtlasId);
                }
                else
                {
                    UIManager.SetTitleIcon(m_TitleSpr, titleBase.Icon);
                }
            }
        }

        m_CardModelObj2.gameObject.SetActive(false);
        m_ModelShow2.gameObject.SetActive(false);
        // Type 0 shows a character model from Tab_CharModel and type 1 a card icon from
        // Tab_ChapterCardBase; any other value leaves both hidden. List index 0 drives the first
        // slot and index 1 the second.
        if (vipPowerTab.ModelTypeList[0] == 0)
        {
            m_ModelShow2.gameObject.SetActive(true);
            var vModel1 = Garrevex.DataInstance<Garrevex.Tab_CharModel>.Instance.GetDataById(vipPowerTab.ShowModelList[0]);
            if (null != vModel1)
                m_ModelShow2.ShowUIModel(vModel1.ResPath, vModel1.Id);
        }
        else if (vipPowerTab.ModelTypeList[0] == 1)
        {
            m_CardModelObj2.gameObject.SetActive(true);
            var vCard1 = Garrevex.DataInstance<Garrevex.Tab_ChapterCardBase>.Instance.GetDataById(vipPowerTab.ShowModelList[0]);
            if (null != vCard1)
                UIManager.SetCardIcon(m_CardShow2, vCard1.CardIconName);
        }

        m_CardModelObj3.gameObject.SetActive(false);
        m_ModelShow3.gameObject.SetActive(false);
        if (vipPowerTab.ModelTypeList[1] == 0)
        {
            m_ModelShow3.gameObject.SetActive(true);
            var vModel1 = Garrevex.DataInstance<Garrevex.Tab_CharModel>.Instance.GetDataById(vipPowerTab.ShowModelList[1]);
            if (null != vModel1)
                m_ModelShow3.ShowUIModel(vModel1.ResPath, vModel1.Id);
        }
        else if (vipPowerTab.ModelTypeList[1] == 1)
        {
            m_CardModelObj3.gameObject.SetActive(true);
            var vCard1 = Garrevex.DataInstance<Garrevex.Tab_ChapterCardBase>.Instance.GetDataById(vipPowerTab.ShowModelList[1]);
            if (null != vCard1)
                UIManager.SetCardIcon(m_CardShow3, vCard1.CardIconName);
        }

        InitBottom();
    }

    private void InitBottom()
    {
        if (null == m_VIPPowertab)
        {
            return;
        }

        NGUITools.HideChildren(m_BLabelGrid, itemRoot01);
        // One label per dictionary id from NoStartStrID to NoEndStrID inclusive. For example, 100
        // to 103 gives four rows named 100 to 103, and a start above the end gives none.
        for (int i = m_VIPPowertab.NoStartStrID; i <= m_VIPPowertab.NoEndStrID; i++)
        {
            GameObject vLabel = NGUITools.GetChild(m_BLabelGrid.gameObject, itemRoot01, m_BLabelItem);
            vLabel.name = i.ToString();
            vLabel.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(i);
        }
        m_BLabelGrid.Reposition();
        m_BLabelScroll.ResetPosition();

        // Price is divided by 100.0 for display, so Price 600 shows as 6 in the EDID_Great format.
        if (m_VIPPowertab.RMBID != -1)
        {
            var vData = DataInstance<Garrevex.Tab_RMB>.Instance.GetDataById(m_VIPPowertab.RMBID);
            if (null != vData)
            {
                m_BuyBtn.transform.Find("Price").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString((int)EDictionaryID.EDID_Great, vData.Price / 100.0);
                // The tip is shown only when IsCanVoucherUse is negative.
                m_TipObj.gameObject.SetActive(vData.IsCanVoucherUse < 0);
            }
        }
    }
    private void BuyVIPCard()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        var vPlayerData = GameManager.gameManager.PlayerDataPool;
        var vLoginData = GameManager.gameManager.LoginInfo;
        // selectVipLv holds the selected row's RMBID, so it serves as the Tab_RMB id here. If no
        // row is found, no payment starts, but the dot event below is still logged.
        var data = DataInstance<Garrevex.Tab_RMB>.Instance.GetDataById(selectVipLv);
        if (null != data)
        {
            // A positive ShopId gives payment type EPlatfromPaymentType_2. Otherwise the type is
            // Price / 10 in integer division, so 600 gives 60 and 605 also gives 60.
            int paymentType = (data.ShopId > 0) ? ((int)EPlatfromPaymentType.EPlatfromPaymentType_2) : data.Price / 10;
            Utils.Pay(data.Name, data.ID, 1, data.Price, data.Name,
                vPlayerData.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), vPlayerData.MainPlayerBaseAttr.Level,
                vPlayerData.MainPlayerBaseAttr.RoleName, vLoginData.AccData.m_nServerId.ToString(), vLoginData.AccData.m_strServerName,
                vPlayerData.VipLvl.ToString(), data.PlatformProductId, data.ShopId, paymentType.ToString());
        }
        // Same ID mapping as the tab click: IDs 1, 2 and 4 log the SVIP1, SVIP2 and SVIP3 buy
        // types.
        if (1 == curSelectTab.ID)
        {
            DotUtil.Inst.Dot((int)EDotType.EDotType_SVIP1Buy);
        }
        else if (2 == curSelectTab.ID)
        {
            DotUtil.Inst.Dot((int)EDotType.EDotType_SVIP2Buy);
        }
        else if (4 == curSelectTab.ID)
        {
            DotUtil.Inst.Dot((int)EDotType.EDotType_SVIP3Buy);
        }
    }

    /// <summary>
    /// RMBID of the selected row, -1 until the first tab is set up.
    /// </summary>
    private int selectVipLv = -1;
    private Tab_VIPPower curSelectTab;
    /// <summary>
    /// Tab object currently highlighted; the click handler unhighlights it before switching.
    /// </summary>
    private GameObject m_SelectObj;
    private Tab_ShopItem vShopItem;
}
