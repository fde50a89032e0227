/*
 * Drives a chained gift-bag purchase panel. An Event_ConPurchaseUpdate event carries a group id,
 * GetTab gathers the matching Tab_ContinuousGiftBags rows, and InitAll picks the first row whose
 * Tab_RMB purchase limit is not yet used up, or otherwise the last row, marked as bought. InitAll
 * then fills the panel in a fixed order: activity window, right-hand rewards and price record,
 * textures and price label, attribute rows, then the left-hand text. vConPurTab and vRmbData are
 * the shared state that the fill steps and the buy and close buttons read. Each frame, Update
 * redraws the countdown to m_EndTime when its seconds change, and the buy button hands the Tab_RMB
 * data to Utils.Pay.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;
public class ConPurchaseLogic : ComponentBase
{
    CombatShow m_Combat;
    UIGrid m_LAttrGrid;
    GameObject m_LLabelObj;
    UIModel m_LModel;

    GameObject m_RLItemObj;
    GameObject m_RSkillObj;
    UIGrid m_RItemGrid;
    GameObject m_RItem;
    UIButton m_BuyBtn;
    GameObject m_TimeObj;
    UIButton m_CloseBtn;
    GameObject m_HasBuyObj;
    GameObject m_AttrObj;
    UITexture m_BgTexture;
    UITexture m_Texture1;
    UITexture m_RTTexture;
    UITexture m_Texture2;
    UITexture m_Texture3;
    UILabel m_RTimeLabel;
    UILabel m_Label1;
    UILabel m_Label2;
    UILabel m_Label3;
    UILabel m_Label4;
    UILabel m_Label5;
    UILabel m_Label6;
    UILabel m_Label7;
    UILabel m_CombatLabel;
    /// <summary>
    /// Price record for vConPurTab, set by InitRight only when the lookup succeeds, so a failed
    /// lookup leaves the previous row's record in place.
    /// </summary>
    Tab_RMB vRmbData;
    /// <summary>
    /// Row on display, chosen by InitAll; null when the group has no rows, and every fill step then
    /// returns early.
    /// </summary>
    Tab_ContinuousGiftBags vConPurTab;
    /// <summary>
    /// Row whose Id is one less than vConPurTab's, used by InitLAttr as the before value of an
    /// attribute step; null at the first step of a chain.
    /// </summary>
    Tab_ContinuousGiftBags vPrePurTab;
    /// <summary>
    /// Holders passed with the grids to NGUITools.HideChildren and GetChild: itemRoot01 for the
    /// reward grid, itemRoot02 for the attribute grid.
    /// </summary>
    GameObject itemRoot01;
    GameObject itemRoot02;
    int m_BitNum;
    /// <summary>
    /// Seconds component of the last countdown drawn; UpdateEndTime redraws only when the current
    /// seconds differ from it.
    /// </summary>
    int m_lastSecond;
    /// <summary>
    /// End of the running activity window, set by GetActivityInfo and read by the countdown and by
    /// BuyBtnOnClick.
    /// </summary>
    DateTime m_EndTime;

    GameObject m_BgTexture2;
    Games.FakeObject.FakeObject FakeObj;
    /// <summary>
    /// Rows of the current group, rebuilt by each GetTab call in table order, which InitAll relies
    /// on to pick the earliest buyable step.
    /// </summary>
    List<Tab_ContinuousGiftBags> tabList;
    /// <summary>
    /// Taken from MenPai / 10 and used minus one as an index into FakeObjIDList, so MenPai 23 gives
    /// 2 and index 1.
    /// </summary>
    int m_JobIndex = -1;
    int m_TrigerID = -1;//活动ID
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
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
        
        // InitInspec runs before OnEnable, since both event handlers write to the widgets it looks
        // up; OnEnable is called directly so the events are registered from Awake.
        InitInspec();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    public override void OnEnable()
    {
        // Event_ConPurchaseUpdate carries a group id and rebuilds the row list;
        // Event_ConPurchaseUIUpdate only redraws from the list already held.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ConPurchaseUpdate, GetTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ConPurchaseUIUpdate, InitAll);

    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ConPurchaseUpdate, GetTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ConPurchaseUIUpdate, InitAll);
    }

    public override void OnDestroy()
    {
        // Unregisters the same two handlers that OnEnable registered, so no handler of this panel
        // stays registered.
        OnDisable();
    }

    public override void Update()
    {
        UpdateEndTime();
    }

    /// <summary>
    /// Binds widgets by fixed positions in the prefab's attribute lists. The labels are not taken
    /// in numeric order (list index 1 is m_Label4, index 5 is m_Label2), so reordering either side
    /// puts text into the wrong label.
    /// </summary>
    void InitInspec()
    {
        AttributeList attrs = GetAttrList();
        m_Combat = CheckAndAddComp<CombatShow>(attrs.m_lstGameObj[0]);

        m_LAttrGrid = attrs.m_lstGameObj[1].GetComponent<UIGrid>();
        m_LLabelObj = attrs.m_lstGameObj[2];
        m_LModel = CheckAndAddComp<UIModel>(attrs.m_lstGameObj[3]);

        m_RLItemObj = attrs.m_lstGameObj[4];
        m_RSkillObj = attrs.m_lstGameObj[5];
        m_RItemGrid = attrs.m_lstGameObj[6].GetComponent<UIGrid>();
        m_RItem = attrs.m_lstGameObj[7];
        m_BuyBtn = attrs.m_lstGameObj[8].GetComponent<UIButton>();
        m_TimeObj = attrs.m_lstGameObj[9];
        m_CloseBtn = attrs.m_lstGameObj[10].GetComponent<UIButton>();
        m_HasBuyObj = attrs.m_lstGameObj[11];

        m_BgTexture2 = attrs.m_lstGameObj[12];
        m_AttrObj = attrs.m_lstGameObj[13];


        m_Label1 = attrs.m_lstLabel[0];
        m_Label4 = attrs.m_lstLabel[1];
        m_Label5 = attrs.m_lstLabel[2];
        m_CombatLabel = attrs.m_lstLabel[3];
        m_Label6 = attrs.m_lstLabel[4];
        m_Label2 = attrs.m_lstLabel[5];
        m_Label3 = attrs.m_lstLabel[6];
        m_Label7 = attrs.m_lstLabel[7];
        
        m_BgTexture = attrs.m_lstTexture[0];
        m_Texture1 = attrs.m_lstTexture[1];
        m_Texture2 = attrs.m_lstTexture[2];
        m_Texture3 = attrs.m_lstTexture[3];
        // The time label is found by child name and may be null; the countdown holder starts
        // hidden.
        m_RTimeLabel = m_TimeObj.transform.Find("Time")?.GetComponent<UILabel>();
        m_TimeObj.gameObject.SetActive(false);
        // Click handlers are added here, from Awake, not from OnEnable.
        m_BuyBtn.onClick.Add(new EventDelegate(BuyBtnOnClick));
        m_CloseBtn.onClick.Add(new EventDelegate(CloseBtnOnClick));
        m_JobIndex = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;
    }

    /// <summary>
    /// Collects every table row whose Id / 100 equals tabId; for example, Id 1203 belongs to group
    /// 12. Rows with TrigerId -1 are kept in every case, others only when the server config lists
    /// that activity id. InitAll then redraws from the new list.
    /// </summary>
    void GetTab(int tabId)
    {
        tabList = new List<Tab_ContinuousGiftBags>();
        List<Tab_ContinuousGiftBags> tabs = DataInstance<Tab_ContinuousGiftBags>.Instance.ListData;
        for (int i = 0; i < tabs.Count; i++)
        {
            if (tabs[i].Id / 100 == tabId)
            {
                if (tabs[i].TrigerId!=-1)
                {
                    if (GetActivityTabList(tabs[i].TrigerId))
                    {
                        tabList.Add(tabs[i]);
                    }
                    
                }
                else
                {
                    tabList.Add(tabs[i]);
                }

            }
        }
        InitAll();
        
    }

    /// <summary>
    /// Returns true when any DirectPurchaseActivities entry has this id; the entry's start and end
    /// times are not read here.
    /// </summary>
    bool GetActivityTabList(int trigerID)
    {
        ServerConfig sConfig = GameManager.gameManager.ServerCfg;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        for (int i = 0; i < sConfig.DirectPurchaseActivities.Count; i++)
        {
            if (sConfig.DirectPurchaseActivities[i].ActivityId == trigerID)
            {
                return true;

            }
        }

        return false;
    }

    /// <summary>
    /// Finds the config entry for vConPurTab's TrigerId and, only when the current server time lies
    /// in [StartTime, EndTime), stores its id and end. StartTime and EndTime are read as DateTime
    /// ticks. When no window matches, m_TrigerID and m_EndTime keep their previous values.
    /// </summary>
    void GetActivityInfo()
    {
        if (vConPurTab==null || vConPurTab.TrigerId == -1)
        {
            return;
        }

        ServerConfig sConfig = GameManager.gameManager.ServerCfg;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        for (int i = 0; i < sConfig.DirectPurchaseActivities.Count; i++)
        {
            if (sConfig.DirectPurchaseActivities[i].ActivityId == vConPurTab.TrigerId)
            {
                DateTime startTime = new DateTime(sConfig.DirectPurchaseActivities[i].StartTime);
                DateTime endTime = new DateTime(sConfig.DirectPurchaseActivities[i].EndTime);
                if (curTime >= startTime && curTime < endTime)
                {
                    m_TrigerID = sConfig.DirectPurchaseActivities[i].ActivityId;
                    m_EndTime = endTime;
                    return;
                }
                    
            }
        }
    }
    /// <summary>
    /// Reads tabList, which GetTab assigns, so GetTab must run first. Picks the first row whose
    /// purchase is still allowed; if every row is used up, shows the last row with the bought
    /// marker and hides the buy button. With an empty list vConPurTab stays null.
    /// </summary>
    void InitAll()
    {
        vConPurTab = null;
        for (int i=0;i< tabList.Count;i++)
        {
            if (CanBuyItemByRefresh(tabList[i].RMBID))
            {
                vConPurTab = tabList[i];
                break;
            }
        }
        if (vConPurTab==null)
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
        // Order matters: InitRight sets vRmbData, which UpdateTextureAndBuyBtn needs, and
        // InitRight's level check may hide the buy button shown just above.
        GetActivityInfo();
        InitRight();
        UpdateTextureAndBuyBtn();
        InitLAttr();
        InitLeft();
    }

    /// <summary>
    /// Copies up to seven dictionary strings into labels by StrDicIDList index, so the list needs
    /// at least seven entries. An id of -1 leaves that label's previous text, as a Combat of -1
    /// does for the combat label.
    /// </summary>
    void InitLeft()
    {
        if (vConPurTab==null)
        {
            return;
        }
        if (vConPurTab.StrDicIDList[0]!=-1)
        {
            m_Label1.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[0]);
        }
        if (vConPurTab.StrDicIDList[1] != -1)
        {
            m_Label2.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[1]); ;
        }
        if (vConPurTab.StrDicIDList[2] != -1)
        {
            m_Label3.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[2]); ;
        }
        if (vConPurTab.StrDicIDList[3] != -1)
        {
            m_Label4.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[3]); ;
        }
        if (vConPurTab.StrDicIDList[4] != -1)
        {
            m_Label5.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[4]); ;
        }
        if (vConPurTab.StrDicIDList[5] != -1)
        {
            m_Label6.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[5]); ;
        }
        if (vConPurTab.StrDicIDList[6] != -1)
        {
            m_Label7.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[6]); ;
        }
        if (vConPurTab.Combat!=-1)
        {
            m_CombatLabel.text = vConPurTab.Combat.ToString();
        }

    }
    /// <summary>
    /// Builds one attribute row per non-negative AttrIdList entry, parsing AttrValueList at the
    /// same index as a long.
    /// </summary>
    void InitLAttr()
    {
        if (vConPurTab == null)
        {
            return;
        }
        bool isHide = true;
        // Previous step of the chain; for example, Id 1203 reads row 1202.
        vPrePurTab = DataInstance<Tab_ContinuousGiftBags>.Instance.GetDataById(vConPurTab.Id-1);
        NGUITools.HideChildren(m_LAttrGrid, itemRoot02);
        for (int i = 0; i< vConPurTab.AttrIdList.Count; i++)
        {
            if (vConPurTab.AttrIdList[i]>=0)
            {
                isHide = false;
                var attrObj = NGUITools.GetChild(m_LAttrGrid.gameObject, itemRoot02, m_LLabelObj);
                attrObj.name = vConPurTab.AttrIdList[i].ToString();
                // Bag-equip groups show each attribute as a before and after value.
                if(IsBagEquip())
                {
                    var name = attrObj.transform.Find("Name");
                    var count = attrObj.transform.Find("Count");
                    var lastcount = attrObj.transform.Find("NextValue");
                    if (name != null)
                    {
                        name.GetComponent<UILabel>().text = UIManager.GetAttrNameById(vConPurTab.AttrIdList[i]);
                    }
                    // First step, an Id ending in 00 such as 1200: before is 0 and after is
                    // +value.
                    if (vConPurTab.Id%100==0)
                    {
                        count.GetComponent<UILabel>().text = "0";
                        lastcount.GetComponent<UILabel>().text = "+" + UIManager.GetAttrValueTxt(long.Parse(vConPurTab.AttrValueList[i]), (EPropertyType)vConPurTab.AttrIdList[i], 0);
                    }
                    else if (IsLastAndBuy())
                    {
                        // Last step already bought: only the final value is shown, with the arrow
                        // and next value hidden.
                        count.GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(long.Parse(vConPurTab.AttrValueList[i]), (EPropertyType)vConPurTab.AttrIdList[i], 0);
                        lastcount.gameObject.SetActive(false);
                        attrObj.transform.Find("Arrow").gameObject.SetActive(false);
                    }
                    else
                    {
                        // Otherwise before is the previous step's value clamped to 0 and after is
                        // this step's value; with no previous row the before label keeps its old
                        // text.
                        if (vPrePurTab!=null)
                        {
                            long num = long.Parse(vPrePurTab.AttrValueList[i]) <= 0 ? 0 : long.Parse(vPrePurTab.AttrValueList[i]);
                            count.GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(num, (EPropertyType)vPrePurTab.AttrIdList[i], 0);
                        }
                        lastcount.GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(long.Parse(vConPurTab.AttrValueList[i]), (EPropertyType)vConPurTab.AttrIdList[i], 0);
                    }

                }
                else
                {
                    // Other groups show only the name and a +value.
                    var name = attrObj.transform.Find("Name");
                    if (name != null)
                    {
                        name.GetComponent<UILabel>().text = UIManager.GetAttrNameById(vConPurTab.AttrIdList[i]);
                    }
                    name = attrObj.transform.Find("Count");
                    if (name!=null)
                    {
                        name.GetComponent<UILabel>().text = "+" + UIManager.GetAttrValueTxt(long.Parse(vConPurTab.AttrValueList[i]), (EPropertyType)vConPurTab.AttrIdList[i], 0);
                    }
                    
                }
            }
            
        }
        m_LAttrGrid.Reposition();
        // Hides the attribute panel when no AttrIdList entry was non-negative.
        m_AttrObj.gameObject.SetActive(!isHide);
    }
    /// <summary>
    /// Fills the right side: reward icons, an optional skill or highlighted item, an optional
    /// model, and for bag-equip groups the level gate on the buy button.
    /// </summary>
    void InitRight()
    {
        if (vConPurTab == null)
        {
            return;
        }
        m_RSkillObj.SetActive(false);
        m_RLItemObj.SetActive(false);
        Tab_RMB rmbData = DataInstance<Tab_RMB>.Instance.GetDataById(vConPurTab.RMBID);
        if (rmbData != null)
        {
            vRmbData = rmbData;
        }
        NGUITools.HideChildren(m_RItemGrid, itemRoot01);
        for (int i = 0; i < vConPurTab.ItemIdList.Count; i++)
        {
            // ItemIdList and ItemNumList are parallel by index; -1 marks an empty slot.
            if (vConPurTab.ItemIdList[i] != -1)
            {
                GameObject iconObj = NGUITools.GetChild(m_RItemGrid.gameObject, itemRoot01, m_RItem);
                iconObj.name = vConPurTab.ItemIdList[i].ToString();
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(iconObj);
                var itemData = new CItem();
                itemData.ItemId = vConPurTab.ItemIdList[i];
                itemData.ItemCount = vConPurTab.ItemNumList[i];
                itemCtrl.ChangeItem(itemData, m_BitNum);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                iconObj.transform.localPosition = new Vector3(iconObj.transform.localPosition.x, iconObj.transform.localPosition.y, -1000);
            }
        }
        m_RItemGrid.Reposition();
        // Type 1 shows ImportantItemId as a skill icon and name; Type 2 shows it as an item with
        // ImportantItemNum; other types show neither, since both were hidden above.
        if (vConPurTab.Type==1)
        {
            m_RSkillObj.gameObject.SetActive(true);
            Tab_SkillEx skillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(vConPurTab.ImportantItemId);
            if (skillData != null)
            {
                m_RSkillObj.transform.Find("SkillName").GetComponent<UILabel>().text = skillData.Name;
                m_RSkillObj.GetComponent<UISprite>().spriteName = skillData.Icon;
            }
        }
        else if (vConPurTab.Type == 2)
        {
            m_RLItemObj.gameObject.SetActive(true);
            UIItemCtrl emblem = CheckAndAddComp<UIItemCtrl>(m_RLItemObj.gameObject);
            var emItemData = new CItem();
            emItemData.ItemId = vConPurTab.ImportantItemId;
            emItemData.ItemCount = vConPurTab.ImportantItemNum;
            emblem.ChangeItem(emItemData, m_BitNum);
            emblem.SetBtnOnClickNoneBtnAndNoneGetPath();
            emblem.transform.localPosition = new Vector3(emblem.transform.localPosition.x, emblem.transform.localPosition.y, -1000);
        }

        if (vConPurTab.DisplayType ==1)//展示模型
        {
            // FakeObjIDList is indexed by m_JobIndex - 1.
            if (DataInstance<Tab_CharModel>.Instance.GetDataById(vConPurTab.FakeObjIDList[m_JobIndex -1]) is Tab_CharModel charData)
            {
                m_LModel.ShowUIModel(charData.ResPath, charData.Id);
            }
        }

        // Bag-equip groups hide the buy button and show a tip with ShowLevelLimit while the
        // player's level is below it; a bought last step then overrides both with the bought
        // marker.
        if (IsBagEquip())
        {
            var levelLv= GameManager.gameManager.PlayerDataPool.AttrData.Level;
            var tips = transform.Find("Right/Tips")?.GetComponent<UILabel>();
            if (vRmbData.ShowLevelLimit > levelLv)
            {
                m_BuyBtn.gameObject.SetActive(false);
                tips.gameObject.SetActive(true);
                tips.text = StrDictionary.GetClientDictionaryString(60000500, vRmbData.ShowLevelLimit);
            }
            else
            {
                m_BuyBtn.gameObject.SetActive(true);
                tips.gameObject.SetActive(false);
            }
            if (IsLastAndBuy())
            {
                m_HasBuyObj.gameObject.SetActive(true);
                m_BuyBtn.gameObject.SetActive(false);
                tips.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// True for groups 11 to 14 by Id / 100; for example, Id 1301 is group 13.
    /// </summary>
    bool IsBagEquip()
    {
        if (vConPurTab.Id/100>=11 && vConPurTab.Id/100<=14)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True when no row Id + 1 exists, making this the chain's end, and its purchase is no longer
    /// allowed.
    /// </summary>
    bool IsLastAndBuy()
    {
        if (DataInstance<Tab_ContinuousGiftBags>.Instance.GetDataById(vConPurTab.Id+1)==null && !CanBuyItemByRefresh(vConPurTab.RMBID))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Runs every frame but rebuilds the text only when the seconds part changes. Leading zero
    /// units are dropped: 1 day 2 h 3 min 4 s prints all four, while 0 days 0 h 5 min 9 s prints
    /// only minutes and seconds.
    /// </summary>
    void UpdateEndTime()
    {
        // 创建TimeSpan对象，用于存储时间差
        TimeSpan timeDifference = m_EndTime - ServerTimeHelper.GetCurDateTime();
        //秒出现变化的时候
        if (m_lastSecond != timeDifference.Seconds)
        {
            string timeTx = string.Empty;
            if (timeDifference.Days != 0)
            {
                timeTx = timeDifference.Days.ToString() + Utils.Day + timeDifference.Hours.ToString() + Utils.Hour + timeDifference.Minutes.ToString() + Utils.Minute + timeDifference.Seconds.ToString() + Utils.Second;
            }
            else if (timeDifference.Hours != 0)
            {
                timeTx = timeDifference.Hours.ToString() + Utils.Hour + timeDifference.Minutes.ToString() + Utils.Minute + timeDifference.Seconds.ToString() + Utils.Second;
            }
            else if (timeDifference.Minutes != 0)
            {
                timeTx = timeDifference.Minutes.ToString() + Utils.Minute + timeDifference.Seconds.ToString() + Utils.Second;
            }
            else
            {
                timeTx = timeDifference.Seconds.ToString() + Utils.Second;
            }
            m_RTimeLabel.text = StrDictionary.GetClientDictionaryString(3201004, timeTx);
            m_lastSecond = timeDifference.Seconds;
        }
    }

    /// <summary>
    /// Needs vRmbData, so it runs after InitRight. The price is shown as Price / 100; for example,
    /// 600 shows 6.
    /// </summary>
    void UpdateTextureAndBuyBtn()
    {
        if (vConPurTab == null)
        {
            return;
        }
        if (vRmbData == null)
        {
            return;
        }
        m_BgTexture2.gameObject.SetActive(false);
        m_BgTexture.gameObject.SetActive(false);
        m_BuyBtn.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(40002003, vRmbData.Price / 100d);

        GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRmbData.MDId);
        // The string Nil in a sprite column means no image; other values are loaded from
        // Texture/ConPurchase into the matching texture.
        if (vConPurTab.LeftDesSprite!=null && !vConPurTab.LeftDesSprite.Equals("Nil"))
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/ConPurchase/"+vConPurTab.LeftDesSprite, m_Texture1));
        }
        if (vConPurTab.RightDesSprite!=null && !vConPurTab.RightDesSprite.Equals("Nil"))
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/ConPurchase/"+vConPurTab.RightDesSprite, m_Texture2));
        }
        if (vConPurTab.CenterDesSprite!=null && !vConPurTab.CenterDesSprite.Equals("Nil"))
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/ConPurchase/" + vConPurTab.CenterDesSprite, m_Texture3));
        }
        // Texture ConPurchaseBG1 turns on the second background object and any other value turns
        // on m_BgTexture, while the named texture is loaded into m_BgTexture in both cases.
        if (vConPurTab.Texture.Equals("ConPurchaseBG1"))
        {
            m_BgTexture2.gameObject.SetActive(true);
        }
        else
        {
            m_BgTexture.gameObject.SetActive(true);
        }

        if (vConPurTab.Texture != null && !vConPurTab.Texture.Equals("Nil"))
        {

            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/ConPurchase/" + vConPurTab.Texture, m_BgTexture));
        }
    }

    /// <summary>
    /// Returns whether the Tab_RMB row's limit still allows a purchase: false for a missing row or
    /// a negative MDId, true for a refresh type not listed. The counter is read from mission data
    /// slot MDId.
    /// </summary>
    bool CanBuyItemByRefresh(int vCurRMBID)
    {
        Tab_RMB rmbData = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (rmbData == null)
        {
            return false;
        }

        var canbug = true;
        int limitNum = -1;
        int nowNum = -1;
        int updateNum = -1;
        switch (rmbData.RefreshType)
        {
            case (int)ERefreshType.Daily:
                if (rmbData.MDId < 0)
                {
                    canbug = false;
                    break;
                }
                limitNum = rmbData.LimitValue;
                nowNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmbData.MDId);//当前次数
                // For Daily, Weekly and Month the counter is split by decimal digits: nowNum /
                // 1000 goes to CheckRefreshTime, nowNum / 100 is compared with its result, and
                // nowNum % 100 is the count. For nowNum 12345 that is 12, 123 and 45; only when
                // 123 matches does a count of 45 at or above LimitValue block the purchase.
                updateNum = TimeCheckHelp.CheckRefreshTime(nowNum / 1000, ERefreshType.Daily);//当前记录天数
                if (nowNum / 100 == updateNum)//如果是同一天
                {
                    int count = nowNum % 100;
                    if (nowNum % 100 >= rmbData.LimitValue)
                    {
                        canbug = false;
                    }
                }
                break;
            case (int)ERefreshType.Weekly:
                if (rmbData.MDId < 0)
                {
                    canbug = false;
                    break;
                }
                limitNum = rmbData.LimitValue;
                nowNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmbData.MDId);//当前次数
                updateNum = TimeCheckHelp.CheckRefreshTime(nowNum / 1000, ERefreshType.Weekly);//当前记录周
                if (nowNum / 100 == updateNum)//如果是同一周
                {
                    int count = nowNum % 100;
                    if (nowNum % 100 >= rmbData.LimitValue)
                    {
                        canbug = false;
                    }
                }
                break;
            case (int)ERefreshType.Month:
                if (rmbData.MDId < 0)
                {
                    canbug = false;
                    break;
                }
                limitNum = rmbData.LimitValue;
                nowNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmbData.MDId);//当前次数
                updateNum = TimeCheckHelp.CheckRefreshTime(nowNum / 1000, ERefreshType.Month);//当前记录月
                if (nowNum / 100 == updateNum)//如果是同一月
                {
                    int count = nowNum % 100;
                    if (nowNum % 100 >= rmbData.LimitValue)
                    {
                        canbug = false;
                    }
                    break;
                }
                break;
            case (int)ERefreshType.Lifetime:
                if (rmbData.MDId < 0)
                {
                    canbug = false;
                    break;
                }
                limitNum = rmbData.LimitValue;
                nowNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmbData.MDId);//当前次数
                // Lifetime and PreDayLimitEveryOne compare the whole counter with LimitValue, with
                // no period split.
                if (nowNum >= rmbData.LimitValue)
                {
                    canbug = false;
                }
                break;
            case (int)ERefreshType.PreDayLimitEveryOne:
                if (rmbData.MDId < 0)
                {
                    canbug = false;
                    break;
                }
                limitNum = rmbData.LimitValue;
                nowNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmbData.MDId);//当前次数
                if (nowNum >= rmbData.LimitValue)
                {
                    canbug = false;
                }
                break;
        }
        return canbug;
    }

    /// <summary>
    /// For activity rows, refuses with tip 139013 once m_EndTime has passed.
    /// </summary>
    void BuyBtnOnClick()
    {
        if (vConPurTab == null)
        {
            return;
        }

        if(vConPurTab.TrigerId!=-1)
        {
            // 创建一个表示目标时间的DateTime实例
            DateTime targetTime = m_EndTime;
            // 获取当前时间
            DateTime currentTime = new DateTime(ServerTimeHelper.CurServerTime * 10000L);
            // Multiplying CurServerTime by 10000 treats it as milliseconds, since one DateTime
            // tick is 100 ns.
            TimeSpan timeRemaining = targetTime - currentTime;
            if (timeRemaining.TotalSeconds<= 0)
            {
                MessageTipManager.ShowTips(139013);
                return;
            }
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        LoginData loginData = GameManager.gameManager.LoginInfo;
        if (vRmbData != null)
        {
            // num is 1 for shop items, otherwise Price / 10; for example, Price 600 gives 60,
            // passed as text in the last Pay argument.
            int num = 1;
            if (vRmbData.ShopId > 0)
            {
                num = 1;
            }
            else
            {
                num = vRmbData.Price / 10;
            }
            Utils.Pay(vRmbData.Name,
                      vRmbData.ID,
                      1,
                      vRmbData.Price,
                      vRmbData.Name,
                      playerData.Money.GetMoney_YuanBao(),
                      ObjManager.Instance.MainPlayer.GUID.ToString(),
                      playerData.MainPlayerBaseAttr.Level,
                      playerData.MainPlayerBaseAttr.RoleName,
                      loginData.AccData.m_nServerId.ToString(),
                      loginData.AccData.m_strServerName,
                      playerData.VipLvl.ToString(),
                      vRmbData.PlatformProductId,
                      vRmbData.ShopId,
                      num.ToString()
                      );
        }
    }

    /// <summary>
    /// Closes the UI named by the row's UiInfoId; with no row nothing happens.
    /// </summary>
    void CloseBtnOnClick()
    {
        if (vConPurTab!=null)
        {
            UIManager.CloseUI(vConPurTab.UiInfoId, true);

        }
    }
}
