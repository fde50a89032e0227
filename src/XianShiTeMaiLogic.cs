// TypeList
//40002005

using System;
using Games.Item;
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows one gift bag at a time from a chain tied to the active direct-purchase activity of kind
/// 23. It picks the first row still buyable by client-side limit checks, counts down to the
/// activity end and sends the payment request for that row.
/// </summary>
public class XianShiTeMaiLogic : ComponentBase
{
    public UIScrollView m_ScrollView = null;
    public UIGrid m_Grid = null;   
    GameObject m_ItemObj = null;
    public UILabel m_Price = null;
    UILabel m_LeftTime = null;
    UILabel m_CombatPower = null;
    int m_lastSecond = -1;
    int m_TrigerID = -1;
    int m_JobIndex = -1;
    public UIButton m_BtnClose = null;
    public UIButton m_BuyBtn = null;
    GameObject m_HasBuyObj = null;
    GameObject m_CardShowObj = null;
    UIModel m_Model = null;
    UILabel m_TopLabel = null;
    UISprite m_CardSpr = null;
    UITexture FakeTexture = null;
    Games.FakeObject.FakeObject FakeObj;

    GameObject m_AttrObj = null;
    UIGrid m_AttrGrid = null;
    GameObject m_AttrItem = null;

    UILabel m_Label1 = null;
    UILabel m_Label2 = null;
    UILabel m_Label3 = null;
    UILabel m_Label4 = null;
    UILabel m_Label5 = null;
    UILabel m_Label6 = null;
    UILabel m_Label7 = null;

    Tab_ContinuousGiftBags vConPurTab;
    List<Tab_ContinuousGiftBags> tabList;
    Tab_RMB m_RMB;
    DateTime m_EndTime;

    private GameObject itemRoot01;
    private GameObject itemRoot02;
    private int m_BitNum;

    /// <summary>
    /// itemRoot01 serves the item grid; the attribute grid uses itemRoot02.
    /// </summary>
    public override void Awake()
    {
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }
        // 特殊 一个礼包右边需要格子的数量
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EBitNumOfItemShowType.EBit_ContinuousGiftBags);
        // Indices follow the prefab's AttributeList layout; reordering that list rebinds these
        // fields.
        AttributeList list = GetAttrList();
        m_ScrollView = list.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = list.m_lstGameObj[1].GetComponent<UIGrid>();
        m_ItemObj = list.m_lstGameObj[2];
        m_HasBuyObj = list.m_lstGameObj[7];
        m_CardShowObj = list.m_lstGameObj[8];
        m_Model = CheckAndAddComp<UIModel>(list.m_lstGameObj[9], true, null);
        m_AttrObj = list.m_lstGameObj[10];
        m_AttrGrid = list.m_lstGameObj[11].GetComponent<UIGrid>();
        m_AttrItem = list.m_lstGameObj[12];

        m_Price = list.m_lstLabel[0];
        m_LeftTime = list.m_lstLabel[1];
        m_CombatPower = list.m_lstLabel[2];
        m_TopLabel = list.m_lstLabel[3];
        m_Label1 = list.m_lstLabel[4];
        m_Label2 = list.m_lstLabel[5];
        m_Label3 = list.m_lstLabel[6];
        m_Label4 = list.m_lstLabel[7];
        m_Label5 = list.m_lstLabel[8];
        m_Label6 = list.m_lstLabel[9];
        m_Label7 = list.m_lstLabel[10];

        m_CardSpr = list.m_lstSprite[0];

        m_BtnClose = list.m_lstUIButton[0];
        m_BuyBtn = list.m_lstUIButton[1];
        m_BtnClose.onClick.Add(new EventDelegate(OnClickClose));
        m_BuyBtn.onClick.Add(new EventDelegate(OnClickBuy));

        FakeTexture = list.m_lstTexture[0];
        // The texture shows whatever the scene's fake-object camera renders.
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;

        // Integer division of MenPai by 10; MenPai 21 gives 2. InitRight uses it as a 1-based
        // index into FakeObjIDList.
        m_JobIndex = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;

        // Order matters: InitActivity sets m_TrigerID and m_EndTime, then GetTab filters rows by
        // m_TrigerID and builds the display. With no active activity, m_TrigerID stays -1 and
        // m_EndTime stays the default DateTime, so the countdown goes negative and disables
        // buying.
        InitActivity();
        GetTab();

        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);

    }
  

    public override void OnEnable()
    {
        // InitAll reruns on this event only between OnEnable and OnDisable.
        CEventManager.Instance.RegisterEvent(EEventType.Event_XianShiTeMaiConPurUpdate, InitAll);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_XianShiTeMaiConPurUpdate, InitAll);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (FakeObj != null)
        {
            // The fake object is released when the window is destroyed.
            FakeObj.Destroy();
            FakeObj = null;
        }
    }

    public override void Update()
    {
        UpdateTime();
    }

    /// <summary>
    /// Every tier lists all smaller units too. For example, 1 day 2 h 3 min 4 s becomes "1" + Day +
    /// "2" + Hour + "3" + Minute + "4" + Second, formatted into entry 40002005. The text is
    /// rewritten only when the seconds component changes.
    /// </summary>
    public void UpdateTime()
    {
        var nowTimeSpan = m_EndTime - ServerTimeHelper.GetCurDateTime();
        if (m_lastSecond != nowTimeSpan.Seconds)
        {
            if (nowTimeSpan.Days > 0)
            {
                string strTime = nowTimeSpan.Days.ToString() + Utils.Day + nowTimeSpan.Hours.ToString() + Utils.Hour + nowTimeSpan.Minutes.ToString() + Utils.Minute + nowTimeSpan.Seconds.ToString() + Utils.Second;
                m_LeftTime.text = StrDictionary.GetClientDictionaryString(40002005, strTime);
            }
            else if (nowTimeSpan.Hours > 0)
            {
                string strTime = nowTimeSpan.Hours.ToString() + Utils.Hour + nowTimeSpan.Minutes.ToString() + Utils.Minute + nowTimeSpan.Seconds.ToString() + Utils.Second;
                m_LeftTime.text = StrDictionary.GetClientDictionaryString(40002005, strTime);
            }
            else if (nowTimeSpan.Minutes > 0)
            {
                string strTime = nowTimeSpan.Minutes.ToString() + Utils.Minute + nowTimeSpan.Seconds.ToString() + Utils.Second;
                m_LeftTime.text = StrDictionary.GetClientDictionaryString(40002005, strTime);
            }
            else if (nowTimeSpan.TotalSeconds >= 0)
            {
                string strTime = nowTimeSpan.Seconds.ToString() + Utils.Second;
                m_LeftTime.text = StrDictionary.GetClientDictionaryString(40002005, strTime);
            }
            else
            {
                m_LeftTime.text = StrDictionary.GetClientDictionaryString(139013);
                m_BuyBtn.isEnabled = false;
            }
            m_lastSecond = nowTimeSpan.Seconds;
        }
    }

    /// <summary>
    /// Takes the first kind-23 activity whose [StartTime, EndTime) window contains the current
    /// server time. The times are built with new DateTime(long), so they are read as ticks. If
    /// nothing matches, neither field changes.
    /// </summary>
    void InitActivity()
    {
        ServerConfig servercfg = GameManager.gameManager.ServerCfg;
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        for (int i = 0; i < servercfg.DirectPurchaseActivities.Count; ++i)
        {
            if (servercfg.DirectPurchaseActivities[i].Kind == 23)
            {
                DateTime startTime = new DateTime(servercfg.DirectPurchaseActivities[i].StartTime);
                DateTime endTime = new DateTime(servercfg.DirectPurchaseActivities[i].EndTime);
                if (nowTime >= startTime && nowTime < endTime)
                {
                    m_TrigerID = servercfg.DirectPurchaseActivities[i].ActivityId;
                    m_EndTime = endTime;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Keeps rows whose Id falls in 36000–36999 (Id/1000 == 36) or 3600–3699 (Id/100 == 36) and
    /// whose TrigerId equals m_TrigerID. For example, 36005 and 3612 are kept and 360 is not. The
    /// ListData order becomes the chain order that InitAll walks.
    /// </summary>
    void GetTab()
    {
        tabList = new List<Tab_ContinuousGiftBags>();
        List<Tab_ContinuousGiftBags> list = DataInstance<Tab_ContinuousGiftBags>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Id / 1000 == 36 || list[i].Id / 100 == 36)
            {
                if (list[i].TrigerId == m_TrigerID)
                {
                    tabList.Add(list[i]);

                }
            }
        }
        InitAll();
    }

    void InitAll()
    {
        // 当前购买礼包
        // 本后端购买限制成本较高，故采用前端判定购买状态
        // 如全部礼包购买完成，显示为最后一个礼包
        vConPurTab = null;
        // Picks the earliest row in chain order whose RMB limit still allows buying.
        for (int i = 0; i < tabList.Count; i++)
        {
            if (CanBuyItemByRefresh(tabList[i].RMBID) == true)
            {
                vConPurTab = tabList[i];
                break;
            }
        }
        // When every row is used up, the last row is shown with the bought marker and the buy
        // button is hidden. With an empty tabList, vConPurTab stays null, the buttons are
        // untouched, and both Init methods return early.
        if (vConPurTab == null)
        {
            if (tabList.Count > 0)
            {
                vConPurTab = tabList[tabList.Count - 1];
                m_HasBuyObj.gameObject.SetActive(true);
                m_BuyBtn.gameObject.SetActive(false);
            }
        }
        else
        {
            m_HasBuyObj.gameObject.SetActive(false);
            m_BuyBtn.gameObject.SetActive(true);
        }
        InitRight();
        InitLAttr();
    }

    void InitRight()
    {
        // 不存在当前购买数据
        if (vConPurTab == null)
        {
            return;
        }

        // Both showcases are hidden first and only the one matching DisplayType is re-shown below;
        // any other type shows neither.
        m_Model.gameObject.SetActive(false);
        m_CardShowObj.gameObject.SetActive(false);
        // 价格获取
        Tab_RMB pTabRMB = DataInstance<Tab_RMB>.Instance.GetDataById(vConPurTab.RMBID);
        // m_RMB changes only when the row is found; otherwise OnClickBuy keeps using the previous
        // row. The price shown is Price/100, so 3000 displays as 30.
        if (pTabRMB != null)
        {
            m_RMB = pTabRMB;
            m_Price.text = StrDictionary.GetClientDictionaryString(40002003, m_RMB.Price / 100);
        }

        // 道具物品获取
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);
        for (int i = 0; i < vConPurTab.ItemIdList.Count; ++i)
        {
            // Slots with id -1 are skipped, but i still indexes ItemNumList, so the id and count
            // lists must stay aligned.
            if (vConPurTab.ItemIdList[i] == -1)
            {
                continue;
            }
            var childNode = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemObj);
            childNode.name = vConPurTab.ItemIdList[i].ToString();
            UIItemCtrl ic = CheckAndAddComp<UIItemCtrl>(childNode, true, null);
            CItem item = new CItem();
            item.ItemId = vConPurTab.ItemIdList[i];
            item.ItemCount = vConPurTab.ItemNumList[i];
            ic.ChangeItem(item, m_BitNum);
            ic.SetBtnOnClickNoneBtnAndNoneGetPath();
            childNode.transform.localPosition = new Vector3(childNode.transform.localPosition.x, childNode.transform.localPosition.y, -1000);
        }
        m_Grid.Reposition();
        // The scroll view is reset after Reposition so it starts at the new layout.
        m_ScrollView.ResetPosition();

        // 职业角色
        if (vConPurTab.DisplayType == 1)
        {
            m_Model.gameObject.SetActive(true);
            // MenPai 21 gives m_JobIndex 2, which reads FakeObjIDList[1]. An m_JobIndex of 0 would
            // read index -1.
            Tab_CharModel pTabCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(vConPurTab.FakeObjIDList[m_JobIndex - 1]);
            if (pTabCharModel != null)
                m_Model.ShowUIModel(pTabCharModel.ResPath, pTabCharModel.Id);
        }
        // 证章卡片
        else if (vConPurTab.DisplayType == 2)
        {
            m_CardShowObj.gameObject.SetActive(true);
            // Card display uses FakeObjIDList[0] as a Tab_ChapterCardBase id, whatever the
            // player's job.
            Tab_ChapterCardBase pTabBaseCard = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(vConPurTab.FakeObjIDList[0]);
            if (pTabBaseCard != null)
            {
                UIManager.SetCardIcon(m_CardSpr, pTabBaseCard.CardIconName, 0);
            }
        }

        // StrDicIDList[2] feeds both the top label and m_Label3. A -1 hides the top label, while
        // the seven numbered labels keep their previous text when their entry is -1. The list
        // needs at least seven entries.
        if (vConPurTab.StrDicIDList[2] != -1)
        {
            m_TopLabel.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[2]);
        }
        else
        {
            m_TopLabel.gameObject.SetActive(false);
        }
        if (vConPurTab.StrDicIDList[0] != -1)
        {
            m_Label1.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[0]);
        }
        if (vConPurTab.StrDicIDList[1] != -1)
        {
            m_Label2.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[1]);
        }
        if (vConPurTab.StrDicIDList[2] != -1)
        {
            m_Label3.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[2]);
        }
        if (vConPurTab.StrDicIDList[3] != -1)
        {
            m_Label4.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[3]);
        }
        if (vConPurTab.StrDicIDList[4] != -1)
        {
            m_Label5.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[4]);
        }
        if (vConPurTab.StrDicIDList[5] != -1)
        {
            m_Label6.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[5]);
        }
        if (vConPurTab.StrDicIDList[6] != -1)
        {
            m_Label7.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[6]);
        }
        m_CombatPower.text = vConPurTab.Combat.ToString();
    }
    /// <summary>
    /// Builds one row per non-negative entry in AttrIdList. AttrValueList is read at the same index
    /// and parsed with long.Parse. The attribute panel is shown only if at least one row was built.
    /// </summary>
    void InitLAttr()
    {
        if (vConPurTab == null)
        {
            return;
        }

        bool bEmpty = true;
        NGUITools.HideChildren(m_AttrGrid, itemRoot02, 0);
        for (int i = 0; i <vConPurTab.AttrIdList.Count; ++i)
        {
            if (vConPurTab.AttrIdList[i] < 0)
                continue;
            bEmpty = false;
            var childNode = NGUITools.GetChild(m_AttrGrid.gameObject, itemRoot02, m_AttrItem);
            childNode.name = vConPurTab.AttrIdList[i].ToString();
            // The "Name" and "Count" children are optional; a template without them still builds a
            // row with no text.
            Transform tNode = childNode.transform.Find("Name");
            if (tNode != null)
            {
                tNode.GetComponent<UILabel>().text = UIManager.GetAttrNameById(vConPurTab.AttrIdList[i]);
            }
            tNode = childNode.transform.Find("Count");
            if (tNode != null)
            {
                // A value string "150" yields "+" followed by GetAttrValueTxt's formatting of 150
                // for that property type.
                tNode.GetComponent<UILabel>().text = "+" + UIManager.GetAttrValueTxt(long.Parse(vConPurTab.AttrValueList[i]), (EPropertyType)vConPurTab.AttrIdList[i]);
            }
        }
        m_AttrGrid.Reposition();
        m_AttrObj.gameObject.SetActive(!bEmpty);
    }
    /// <summary>
    /// Returns false for a missing Tab_RMB row. Types 1 to 5 also return false when MDId is
    /// negative. Type 0, type -1 and unknown types always return true.
    /// </summary>
    bool CanBuyItemByRefresh(int vCurRMBID)
    {

        Tab_RMB vRMB = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (vRMB == null)
        {
            return false;
        }

        bool bCanBuy = true;
        int mData = -1;
        int nRefTime = -1;
        switch (vRMB.RefreshType)
        {
            case 1://每日刷新
                if (vRMB.MDId < 0)
                {
                    bCanBuy = false;
                    break;
                }
                // The mission value packs a period and a count: mData/1000 goes to
                // CheckRefreshTime, and its result is compared with mData/100. Only when they are
                // equal is the count in the lowest two digits (mData % 100) checked against
                // LimitValue; otherwise the row counts as a new period and is buyable.
                mData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRMB.MDId);
                nRefTime = TimeCheckHelp.CheckRefreshTime(mData / 1000, ERefreshType.Daily);
                //在刷新期内
                if (mData / 100 == nRefTime)
                {
                    int curCountDay = mData % 100;
                    if (curCountDay >= vRMB.LimitValue)
                    {
                        bCanBuy = false;
                    }
                }
                break;
            case 2://每周刷新
                if (vRMB.MDId < 0)
                {
                    bCanBuy = false;
                    break;
                }
                mData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRMB.MDId);
                nRefTime = TimeCheckHelp.CheckRefreshTime(mData / 1000, ERefreshType.Weekly);
                //在刷新期内
                if (mData / 100 == nRefTime)
                {
                    int curCountWeek = mData % 100;
                    if (curCountWeek >= vRMB.LimitValue)
                    {
                        bCanBuy = false;
                    }
                }
                break;
            case 3://每月刷新
                if (vRMB.MDId < 0)
                {
                    bCanBuy = false;
                    break;
                }
                mData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRMB.MDId);
                nRefTime = TimeCheckHelp.CheckRefreshTime(mData / 1000, ERefreshType.Month);
                //在刷新期内
                if (mData / 100 == nRefTime)
                {
                    int curCountMonth = mData % 100;
                    if (curCountMonth >= vRMB.LimitValue)
                    {
                        bCanBuy = false;
                    }
                }
                break;
            case 4://个人限购
            case 5://全服限购
                if (vRMB.MDId < 0)
                {
                    bCanBuy = false;
                    break;
                }
                // Types 4 and 5 compare the raw mission value to LimitValue; a value of 1 with
                // limit 1 blocks buying.
                int curCountServer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRMB.MDId);
                if (curCountServer >= vRMB.LimitValue)
                {
                    bCanBuy = false;
                }
                break;
            case 0://无限制
            case -1://无限制
            default:
                break;
        }

        return bCanBuy;
    }
    void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.XianShiTeMaiUI, true, false, null);
    }

    void OnClickBuy()
    {
        DateTime endTime = m_EndTime;
        // CurServerTime is multiplied by 10000, the DateTime ticks per millisecond, so it is read
        // as milliseconds. A zero or negative span shows tip 139013 and sends nothing.
        TimeSpan ts = endTime - new DateTime(ServerTimeHelper.CurServerTime * 10000);
        if (ts.TotalSeconds <= 0)
        {
            MessageTipManager.ShowTips(139013);
            return;
        }
        PlayerData pd = GameManager.gameManager.PlayerDataPool;
        LoginData ld = GameManager.gameManager.LoginInfo;
        // Same rule as the gift panel: "1" when ShopId is positive, otherwise Price/10.
        int nDefRecId = m_RMB.ShopId > 0 ? 1 : m_RMB.Price / 10;

        Utils.Pay(m_RMB.Name, m_RMB.ID, 1, m_RMB.Price / 100, m_RMB.Name, pd.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), pd.MainPlayerBaseAttr.Level,
           pd.MainPlayerBaseAttr.RoleName, ld.AccData.m_nServerId.ToString(), ld.AccData.m_strServerName, pd.VipLvl.ToString(), m_RMB.PlatformProductId, m_RMB.ShopId, nDefRecId.ToString(), false);
    }

    public void OnEvent_BuyOver(int id)
    {
        // An id of -1 matches any row; any other id must equal the current m_RMB id before the buy
        // button is disabled.
        if (id != -1 && id != m_RMB.ID)
        {
            return;
        }
        m_BuyBtn.isEnabled = false;
    }
}
