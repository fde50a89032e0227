/*
 * Shows a time-limited gift bag offer and starts its purchase. Awake takes its widgets from the
 * attribute list, finds the running purchase activity of kind 25 and its end time, collects the
 * gift-bag rows for that activity, and fills the panel through InitAll. InitAll shows the first
 * bundle still allowed by its RMB purchase limit, or the last one marked as bought. Update redraws
 * a countdown each time the seconds value changes, and the buy button calls Utils.Pay with the
 * chosen RMB row. While enabled, the purchase-update event re-runs InitAll.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class JingPinTeHuiLogic : ComponentBase
{
    /// <summary>
    /// The order of steps matters. InitActivity must set m_TrigerID and m_EndTime before GetTab
    /// filters by them, and m_JobIndex must be set before InitAll, because InitRight uses it as an
    /// index into FakeObjIDList.
    /// </summary>
    public override void Awake()
    {
        if (this.itemRoot01 == null)
        {
            this.itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
        }
        if (this.itemRoot02 == null)
        {
            this.itemRoot02 = UIManager.CreateEmptyNode(base.gameObject);
        }
        this.m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
        AttributeList attrList = this.GetAttrList();
        this.m_ScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        this.m_Grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        this.m_ItemObj = attrList.m_lstGameObj[2];
        this.m_CardShowObj = attrList.m_lstGameObj[3];
        this.m_HasBuyObj = attrList.m_lstGameObj[4];
        this.FakeTextureModel = base.CheckAndAddComp<UIModel>(attrList.m_lstGameObj[5], true, null);
        this.m_AttrObj = attrList.m_lstGameObj[6];
        this.m_AttrGrid = attrList.m_lstGameObj[7].GetComponent<UIGrid>();
        this.m_AttrItem = attrList.m_lstGameObj[8];
        this.m_LeftTime = attrList.m_lstLabel[0];
        this.m_Price = attrList.m_lstLabel[1];
        this.m_SkillName = attrList.m_lstLabel[2];
        this.m_CombatPower = attrList.m_lstLabel[3];
        this.m_TopLabel = attrList.m_lstLabel[4];
        this.m_Label2 = attrList.m_lstLabel[5];
        this.m_Label3 = attrList.m_lstLabel[6];
        this.m_Label4 = attrList.m_lstLabel[7];
        this.m_Label5 = attrList.m_lstLabel[8];
        this.m_Label6 = attrList.m_lstLabel[9];
        this.m_Label7 = attrList.m_lstLabel[10];
        this.m_SkillIcon = attrList.m_lstSprite[0];
        UIEventListener.Get(this.m_SkillIcon.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnClickSkill);
        this.m_CardIcon = attrList.m_lstSprite[1];
        this.m_BtnClose = attrList.m_lstUIButton[0];
        this.m_BuyBtn = attrList.m_lstUIButton[1];
        this.m_BtnClose.onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickClose)));
        this.m_BuyBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickBuy)));
        // For example, MenPai 23 gives 2, so InitRight reads FakeObjIDList[1].
        this.m_JobIndex = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;
        this.InitActivity();
        this.GetTab();
        this.OnEnable();
        // Creates an update timer of type OneThousand, after the panel has been filled.
        base.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_JingPinTeHuiConPurUpdate, new Action(this.InitAll));
    }

    /// <summary>
    /// C# delegates compare equal when their target and method match, so this new Action equals the
    /// one registered in OnEnable.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JingPinTeHuiConPurUpdate, new Action(this.InitAll));
    }

    public override void OnDestroy()
    {
        this.OnDisable();
        if (this.FakeObj != null)
        {
            this.FakeObj.Destroy();
            this.FakeObj = null;
        }
    }

    public override void Update()
    {
        this.UpdateTime();
    }

    /// <summary>
    /// Redraws only when the seconds component changes. It picks the largest nonzero unit: 1h 0m 5s
    /// takes the Hours branch and shows 1, 0 and 5 with their unit strings. Once the time has
    /// passed, the components and Ticks go negative; for example, -0.5s has Seconds 0 but negative
    /// Ticks. That case falls to the else branch, which shows text 139013 and disables the buy
    /// UIButton component, leaving its GameObject active. An unset m_EndTime is also far in the
    /// past, so it shows as ended.
    /// </summary>
    public void UpdateTime()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        TimeSpan ts = this.m_EndTime - ServerTimeHelper.GetCurDateTime();
        if (this.m_lastSecond != ts.Seconds)
        {
            if (ts.Days > 0)
            {
                string value = string.Concat(new string[]
                {
                    ts.Days.ToString(),
                    Utils.Day,
                    ts.Hours.ToString(),
                    Utils.Hour,
                    ts.Minutes.ToString(),
                    Utils.Minute,
                    ts.Seconds.ToString(),
                    Utils.Second
                });
                this.m_LeftTime.text = StrDictionary.GetClientDictionaryString(40002005, new object[]
                {
                    value
                });
            }
            else if (ts.Hours > 0)
            {
                string value2 = ts.Hours.ToString() + Utils.Hour + ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;
                this.m_LeftTime.text = StrDictionary.GetClientDictionaryString(40002005, new object[]
                {
                    value2
                });
            }
            else if (ts.Minutes > 0)
            {
                string value3 = ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;
                this.m_LeftTime.text = StrDictionary.GetClientDictionaryString(40002005, new object[]
                {
                    value3
                });
            }
            else if (ts.Seconds >= 0 && ts.Ticks >= 0)
            {
                string value4 = ts.Seconds.ToString() + Utils.Second;
                this.m_LeftTime.text = StrDictionary.GetClientDictionaryString(40002005, new object[]
                {
                    value4
                });
            }
            else
            {
                this.m_LeftTime.text = StrDictionary.GetClientDictionaryString(139013, Array.Empty<object>());
                this.m_BuyBtn.enabled = false;
            }
            this.m_lastSecond = ts.Seconds;
        }
    }

    /// <summary>
    /// Start and end are cast to long and used as DateTime ticks, with a half-open [start, end)
    /// window. The first matching activity wins. If none is running, m_TrigerID stays -1 and
    /// m_EndTime keeps its default value.
    /// </summary>
    private void InitActivity()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        for (int i = 0; i < serverCfg.DirectPurchaseActivities.Count; i++)
        {
            if (serverCfg.DirectPurchaseActivities[i].Kind == 25)
            {
                DateTime d = new DateTime((long)serverCfg.DirectPurchaseActivities[i].StartTime);
                DateTime d2 = new DateTime((long)serverCfg.DirectPurchaseActivities[i].EndTime);
                if (curDateTime >= d && curDateTime < d2)
                {
                    this.m_TrigerID = serverCfg.DirectPurchaseActivities[i].ActivityId;
                    this.m_EndTime = d2;
                    return;
                }
            }
        }
    }

    private void GetTab()
    {
        this.tabList = new List<Tab_ContinuousGiftBags>();
        List<Tab_ContinuousGiftBags> listData = DataInstance<Tab_ContinuousGiftBags>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            // Keeps IDs whose thousands quotient or hundreds quotient is 35. For example, 35012
            // and 3507 pass, and 350 does not. The trigger must also match. tabList keeps table
            // order, which InitAll relies on.
            if ((listData[i].Id / 1000 == 35 || listData[i].Id / 100 == 35) && listData[i].TrigerId == this.m_TrigerID)
            {
                this.tabList.Add(listData[i]);
            }
        }
        this.InitAll();
    }

    /// <summary>
    /// The first row whose RMB limit still allows a purchase is shown with the buy button. If every
    /// row is used up, the last row is shown with the bought marker. An empty tabList leaves
    /// vConPurTab null, so both fill methods return early and the button states stay as they were.
    /// </summary>
    private void InitAll()
    {
        this.vConPurTab = null;
        for (int i = 0; i < this.tabList.Count; i++)
        {
            if (this.CanBuyItemByRefresh(this.tabList[i].RMBID))
            {
                this.vConPurTab = this.tabList[i];
                break;
            }
        }
        if (this.vConPurTab == null)
        {
            if (this.tabList.Count > 0)
            {
                this.vConPurTab = this.tabList[this.tabList.Count - 1];
                this.m_HasBuyObj.gameObject.SetActive(true);
                this.m_BuyBtn.gameObject.SetActive(false);
            }
        }
        else
        {
            this.m_HasBuyObj.gameObject.SetActive(false);
            this.m_BuyBtn.gameObject.SetActive(true);
        }
        this.InitRight();
        this.InitLAttr();
    }

    private void InitRight()
    {
        if (this.vConPurTab == null)
        {
            return;
        }
        // The model and the card are both hidden first, and DisplayType below re-enables at most
        // one of them.
        this.FakeTextureModel.gameObject.SetActive(false);
        this.m_CardShowObj.gameObject.SetActive(false);
        Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(this.vConPurTab.RMBID);
        if (dataById != null)
        {
            // m_RMB is set only here, when the RMB row exists, and OnClickBuy and OnEvent_BuyOver
            // read it.
            this.m_RMB = dataById;
            this.m_Price.text = StrDictionary.GetClientDictionaryString(40002003, new object[]
            {
                this.m_RMB.Price / 100
            });
        }
        // Previous entries are parked under itemRoot01 and reused by GetChild. An ItemIdList entry
        // of -1 is skipped, and ItemNumList must be at least as long, since it is read at the same
        // index.
        NGUITools.HideChildren(this.m_Grid, this.itemRoot01, 0);
        for (int i = 0; i < this.vConPurTab.ItemIdList.Count; i++)
        {
            if (this.vConPurTab.ItemIdList[i] != -1)
            {
                GameObject child = NGUITools.GetChild(this.m_Grid.gameObject, this.itemRoot01, this.m_ItemObj);
                child.name = this.vConPurTab.ItemIdList[i].ToString();
                UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(child, true, null);
                Games.Item.CItem citem = new Games.Item.CItem();
                citem.ItemId = this.vConPurTab.ItemIdList[i];
                citem.ItemCount = this.vConPurTab.ItemNumList[i];
                uiitemCtrl.ChangeItem(citem, this.m_BitNum);
                uiitemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                child.transform.localPosition = new Vector3(child.transform.localPosition.x, child.transform.localPosition.y, -1000f);
            }
        }
        // The grid is laid out before the scroll view is reset, so the view starts at the laid-out
        // content.
        this.m_Grid.Reposition();
        this.m_ScrollView.ResetPosition();
        // DisplayType 1 shows the model for the player's job, at FakeObjIDList[job-1]. Type 2
        // shows the card from FakeObjIDList[0]. Any other value shows neither.
        if (this.vConPurTab.DisplayType == 1)
        {
            this.FakeTextureModel.gameObject.SetActive(true);
            Tab_CharModel dataById2 = DataInstance<Tab_CharModel>.Instance.GetDataById(this.vConPurTab.FakeObjIDList[this.m_JobIndex - 1]);
            if (dataById2 != null)
            {
                this.FakeTextureModel.ShowUIModel(dataById2.ResPath, dataById2.Id, -1, true);
            }
        }
        else if (this.vConPurTab.DisplayType == 2)
        {
            this.m_CardShowObj.gameObject.SetActive(true);
            Tab_ChapterCardBase dataById3 = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(this.vConPurTab.FakeObjIDList[0]);
            if (dataById3 != null)
            {
                UIManager.SetCardIcon(this.m_CardIcon, dataById3.CardIconName, 0);
            }
        }
        // StrDicIDList must hold at least seven entries. A -1 leaves that label's earlier text in
        // place rather than clearing it, which matters because InitAll can run again.
        if (this.vConPurTab.StrDicIDList[0] != -1)
        {
            this.m_TopLabel.text = StrDictionary.GetClientDictionaryString(this.vConPurTab.StrDicIDList[0], Array.Empty<object>());
        }
        if (this.vConPurTab.StrDicIDList[1] != -1)
        {
            this.m_Label2.text = StrDictionary.GetClientDictionaryString(this.vConPurTab.StrDicIDList[1], Array.Empty<object>());
        }
        if (this.vConPurTab.StrDicIDList[2] != -1)
        {
            this.m_Label3.text = StrDictionary.GetClientDictionaryString(this.vConPurTab.StrDicIDList[2], Array.Empty<object>());
        }
        if (this.vConPurTab.StrDicIDList[3] != -1)
        {
            this.m_Label4.text = StrDictionary.GetClientDictionaryString(this.vConPurTab.StrDicIDList[3], Array.Empty<object>());
        }
        if (this.vConPurTab.StrDicIDList[4] != -1)
        {
            this.m_Label5.text = StrDictionary.GetClientDictionaryString(this.vConPurTab.StrDicIDList[4], Array.Empty<object>());
        }
        if (this.vConPurTab.StrDicIDList[5] != -1)
        {
            this.m_Label6.text = StrDictionary.GetClientDictionaryString(this.vConPurTab.StrDicIDList[5], Array.Empty<object>());
        }
        if (this.vConPurTab.StrDicIDList[6] != -1)
        {
            this.m_Label7.text = StrDictionary.GetClientDictionaryString(this.vConPurTab.StrDicIDList[6], Array.Empty<object>());
        }
        this.m_CombatPower.text = this.vConPurTab.Combat.ToString();
    }

    /// <summary>
    /// Builds one row for each attribute ID of 0 or more, named by the ID, with its name and a "+"
    /// value. The value string goes through long.Parse, which throws on non-numeric text. If no ID
    /// qualifies, active stays true and the whole attribute section is hidden. For example, IDs
    /// [-1, 3] give one row and a visible section.
    /// </summary>
    private void InitLAttr()
    {
        if (this.vConPurTab == null)
        {
            return;
        }
        bool active = true;
        NGUITools.HideChildren(this.m_AttrGrid, this.itemRoot02, 0);
        for (int i = 0; i < this.vConPurTab.AttrIdList.Count; i++)
        {
            if (this.vConPurTab.AttrIdList[i] >= 0)
            {
                active = false;
                GameObject child = NGUITools.GetChild(this.m_AttrGrid.gameObject, this.itemRoot02, this.m_AttrItem);
                child.name = this.vConPurTab.AttrIdList[i].ToString();
                Transform transform = child.transform.Find("Name");
                if (transform != null)
                {
                    transform.GetComponent<UILabel>().text = UIManager.GetAttrNameById(this.vConPurTab.AttrIdList[i]);
                }
                transform = child.transform.Find("Count");
                if (transform != null)
                {
                    transform.GetComponent<UILabel>().text = "+" + UIManager.GetAttrValueTxt(long.Parse(this.vConPurTab.AttrValueList[i]), (EPropertyType)this.vConPurTab.AttrIdList[i], 0);
                }
            }
        }
        this.m_AttrGrid.Reposition();
        this.m_AttrObj.gameObject.SetActive(!active);
    }

    /// <summary>
    /// A missing RMB row blocks the purchase, while RefreshType -1 or an unlisted type allows it.
    /// Types 1–3 read a packed mission value. num/1000 goes to CheckRefreshTime for a daily, weekly
    /// or monthly period, and only when num/100 equals the returned value does num%100 count
    /// against LimitValue. Otherwise the stored count is treated as stale and buying is allowed.
    /// Types 4 and 5 compare the whole value with LimitValue, with no period check. A negative MDId
    /// blocks every limited type.
    /// </summary>
    private bool CanBuyItemByRefresh(int vCurRMBID)
    {
        Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (dataById == null)
        {
            return false;
        }
        bool result = true;
        int num = -1;
        int num2 = -1;
        int refreshType = dataById.RefreshType;
        if (refreshType != -1)
        {
            switch (refreshType)
            {
            case 1:
                {
                    if (dataById.MDId < 0)
                    {
                        result = false;
                        break;
                    }
                    int limitValue = dataById.LimitValue;
                    num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.MDId);
                    num2 = TimeCheckHelp.CheckRefreshTime(num / 1000, ERefreshType.Daily);
                    if (num / 100 == num2)
                    {
                        int num3 = num % 100;
                        if (num % 100 >= dataById.LimitValue)
                        {
                            result = false;
                        }
                    }
                    break;
                }
            case 2:
                {
                    if (dataById.MDId < 0)
                    {
                        result = false;
                        break;
                    }
                    int limitValue = dataById.LimitValue;
                    num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.MDId);
                    num2 = TimeCheckHelp.CheckRefreshTime(num / 1000, ERefreshType.Weekly);
                    if (num / 100 == num2)
                    {
                        int num3 = num % 100;
                        if (num % 100 >= dataById.LimitValue)
                        {
                            result = false;
                        }
                    }
                    break;
                }
            case 3:
                {
                    if (dataById.MDId < 0)
                    {
                        result = false;
                        break;
                    }
                    int limitValue = dataById.LimitValue;
                    num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.MDId);
                    num2 = TimeCheckHelp.CheckRefreshTime(num / 1000, ERefreshType.Month);
                    if (num / 100 == num2)
                    {
                        int num3 = num % 100;
                        if (num % 100 >= dataById.LimitValue)
                        {
                            result = false;
                        }
                    }
                    break;
                }
            case 4:
            case 5:
                if (dataById.MDId < 0)
                {
                    result = false;
                }
                else
                {
                    int limitValue = dataById.LimitValue;
                    num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.MDId);
                    if (num >= dataById.LimitValue)
                    {
                        result = false;
                    }
                }
                break;
            }
        }
        return result;
    }

    private void OnClickClose()
    {
        UIManager.CloseUI(815, true, false, null, Array.Empty<object>());
    }

    private void OnClickBuy()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        // Multiplying by 10000 converts milliseconds to DateTime ticks, which are 100 ns each, so
        // CurServerTime is treated as milliseconds here.
        TimeSpan timeSpan = this.m_EndTime - new DateTime(ServerTimeHelper.CurServerTime * 10000L);
        if (timeSpan.TotalSeconds <= 0.0)
        {
            MessageTipManager.ShowTips(139013, Array.Empty<object>());
            return;
        }
        PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
        LoginData loginInfo = GameManager.gameManager.LoginInfo;
        // A positive ShopId gives a merchant ID of 1, and otherwise it is Price/10; for example, a
        // Price of 3000 gives 300. The amount passed to Pay is Price/100.
        int merchantId = (this.m_RMB.ShopId > 0) ? 1 : (this.m_RMB.Price / 10);
        Utils.Pay(this.m_RMB.Name, this.m_RMB.ID, 1, this.m_RMB.Price / 100, this.m_RMB.Name, playerDataPool.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), playerDataPool.MainPlayerBaseAttr.Level, playerDataPool.MainPlayerBaseAttr.RoleName, loginInfo.AccData.m_nServerId.ToString(), loginInfo.AccData.m_strServerName, playerDataPool.VipLvl.ToString(), this.m_RMB.PlatformProductId, this.m_RMB.ShopId, merchantId.ToString(), false);
    }

    private void OnClickSkill(GameObject go)
    {
        // Converts the icon's world position into the first UIRoot's local space, so the tip opens
        // next to the icon.
        Vector3 trPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, trPos, this.m_SkillId, 0, 1, false, "");
    }

    /// <summary>
    /// An id of -1 matches any purchase. Any other id must equal the shown RMB row, and then the
    /// buy button is swapped for the bought marker.
    /// </summary>
    public void OnEvent_BuyOver(int id)
    {
        if (id != -1 && id != this.m_RMB.ID)
        {
            return;
        }
        this.m_BuyBtn.gameObject.SetActive(false);
        this.m_HasBuyObj.gameObject.SetActive(true);
    }

    public UIScrollView m_ScrollView;

    public UIGrid m_Grid;

    private GameObject m_ItemObj;

    private GameObject m_CardShowObj;

    private GameObject m_HasBuyObj;

    private UIModel FakeTextureModel;

    private GameObject m_AttrObj;

    private UIGrid m_AttrGrid;

    private GameObject m_AttrItem;

    private UILabel m_LeftTime;

    public UILabel m_Price;

    private UILabel m_SkillName;

    private UILabel m_CombatPower;

    public UIButton m_BtnClose;

    public UIButton m_BuyBtn;

    private UISprite m_SkillIcon;

    private Games.FakeObject.FakeObject FakeObj;

    private UISprite m_CardIcon;

    private UILabel m_TopLabel;

    private UILabel m_Label2;

    private UILabel m_Label3;

    private UILabel m_Label4;

    private UILabel m_Label5;

    private UILabel m_Label6;

    private UILabel m_Label7;

    private Tab_ContinuousGiftBags vConPurTab;

    private List<Tab_ContinuousGiftBags> tabList;

    private Tab_RMB m_RMB;

    /// <summary>
    /// The end of the running activity window, used by both the countdown and the buy check.
    /// </summary>
    private DateTime m_EndTime;

    /// <summary>
    /// Starts at -1 so the first UpdateTime call usually draws.
    /// </summary>
    private int m_lastSecond = -1;

    /// <summary>
    /// The ActivityId of the running kind-25 activity, or -1 when none is running. GetTab keeps
    /// only gift-bag rows with this TrigerId.
    /// </summary>
    private int m_TrigerID = -1;

    private int m_SkillId;

    /// <summary>
    /// The player's job group from MenPai/10, used as a one-based index into FakeObjIDList.
    /// </summary>
    private int m_JobIndex = -1;

    /// <summary>
    /// itemRoot01 is the pool holder for the reward grid, and itemRoot02 for the attribute grid.
    /// </summary>
    private GameObject itemRoot01;

    private GameObject itemRoot02;

    /// <summary>
    /// The bit number from show-type list 19000, passed to ChangeItem for every reward icon.
    /// </summary>
    private int m_BitNum;
}
