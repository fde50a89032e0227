/*
 * Runs a limited-time gift-bag purchase panel. Awake binds widgets by fixed index from the
 * attribute list, then finds the running direct-purchase activity of kind 26 and its end time,
 * then collects the matching Tab_ContinuousGiftBags rows; InitActivity must run before GetTab
 * because the rows are filtered by m_TrigerID. InitAll picks the bag to show, and InitRight,
 * InitLAttr and SetSkill fill the items, model or card, texts, attributes and skill icons from
 * that shared vConPurTab. Update redraws the countdown, OnClickBuy hands the chosen Tab_RMB entry
 * to Utils.Pay, and the registered update event re-runs InitAll.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
public class GanEnHuiKuiLogic : ComponentBase
{
	public UIScrollView m_ScrollView;
	public UIGrid m_Grid;
	/// <summary>
	/// Template that NGUITools.GetChild clones for each reward item placed under m_Grid.
	/// </summary>
	GameObject m_ItemObj;
	GameObject m_CardShowObj;
	UIModel m_Model;
	UISprite m_CardSpr;
	UILabel m_TopLabel;
	UILabel m_Label5;
	UILabel m_Price;
	UILabel m_OldPrice;
	UILabel m_LeftTime;
	UILabel m_CombatPower;
	GameObject m_HasBuyObj;

	UITexture FakeTexture;
	Games.FakeObject.FakeObject FakeObj;

	GameObject m_AttrObj;
	UIGrid m_AttrGrid;
	GameObject m_AttrItem;

	UILabel m_Label1;
	UILabel m_Label2;
	UILabel m_Label3;
	UILabel m_Label4;
	UILabel m_Label6;
	UILabel m_Label7;

	UISprite m_MainSkillIcon;
	/// <summary>
	/// Parallel to m_MinorSkillId: icon i shows skill i, and OnClickSkill maps a clicked icon back
	/// to its id through the shared index.
	/// </summary>
	UISprite[] m_MinorSkillIcon=new UISprite[4];
	int[] m_MinorSkillId=new int[4];
	public UIButton m_BtnClose;
    public UIButton m_BuyBtn;

	Tab_ContinuousGiftBags vConPurTab;
	List<Tab_ContinuousGiftBags> tabList; //同一活动Id 的活动的列表
	Tab_RMB m_RMB;
	/// <summary>
	/// Seconds component of the last span drawn, so the label is rebuilt only when that component
	/// changes.
	/// </summary>
	int m_lastSecond = -1;

	private int m_MainSkillId;

	private DateTime m_EndTime;
	/// <summary>
	/// Stays -1 when no matching activity is running, and GetTab then keeps only rows whose
	/// TrigerId is -1.
	/// </summary>
	private int m_TrigerID = -1;

	/// <summary>
	/// Integer division of MenPai, used in InitRight as a 1-based index into FakeObjIDList; MenPai
	/// 23 gives 2, which selects FakeObjIDList[1].
	/// </summary>
	private int m_JobIndex = -1;

	/// <summary>
	/// Reward items and attribute rows each get their own node, passed alongside their grid to
	/// HideChildren and GetChild.
	/// </summary>
	private GameObject itemRoot01;
	private GameObject itemRoot02;
	private int m_BitNum;

	/// <summary>
	/// Every index below must match the order of the prefab's attribute lists; inserting an entry
	/// shifts all later bindings. The calls at the end run InitActivity, then GetTab, which calls
	/// InitAll, so the first fill uses the activity just found.
	/// </summary>
	public override void Awake()
	{
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
		}
		if (itemRoot02 == null)
		{
			itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);
		}
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
		AttributeList attributeList = GetAttrList();
		m_ScrollView = attributeList.m_lstGameObj[0].GetComponent<UIScrollView>();
		m_Grid = attributeList.m_lstGameObj[1].GetComponent<UIGrid>();
		m_ItemObj = attributeList.m_lstGameObj[2];
		m_CardShowObj = attributeList.m_lstGameObj[3];
		m_Model = CheckAndAddComp<UIModel>(attributeList.m_lstGameObj[4]);
		m_CardSpr = attributeList.m_lstGameObj[5].GetComponent<UISprite>();
		m_TopLabel = attributeList.m_lstGameObj[6].GetComponent<UILabel>();
		m_HasBuyObj = attributeList.m_lstGameObj[7];
		m_AttrObj = attributeList.m_lstGameObj[8];
		m_AttrGrid = attributeList.m_lstGameObj[9].GetComponent<UIGrid>();
		m_AttrItem = attributeList.m_lstGameObj[10];

		m_Label5 = attributeList.m_lstLabel[0];
		m_Price = attributeList.m_lstLabel[1];
		m_OldPrice = attributeList.m_lstLabel[2];
		m_LeftTime = attributeList.m_lstLabel[3];
		m_CombatPower = attributeList.m_lstLabel[4];
		m_Label1 = attributeList.m_lstLabel[5];
		m_Label2 = attributeList.m_lstLabel[6];
		m_Label3 = attributeList.m_lstLabel[7];
		m_Label4 = attributeList.m_lstLabel[8];
		m_Label6 = attributeList.m_lstLabel[9];
		m_Label7 = attributeList.m_lstLabel[10];


		FakeTexture=attributeList.m_lstTexture[0];
		// The texture displays whatever the scene's fake-object camera renders into its target
		// texture.
		FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;

		m_MainSkillIcon=attributeList.m_lstSprite[0];
		m_MinorSkillIcon[0] = attributeList.m_lstSprite[1];
		m_MinorSkillIcon[1] = attributeList.m_lstSprite[2];
		m_MinorSkillIcon[2] = attributeList.m_lstSprite[3];
		m_MinorSkillIcon[3] = attributeList.m_lstSprite[4];

		m_BtnClose = attributeList.m_lstUIButton[0];
		m_BuyBtn = attributeList.m_lstUIButton[1];

		m_BtnClose.onClick.Add(new EventDelegate(OnClickClose));
		m_BuyBtn.onClick.Add(new EventDelegate(OnClickBuy));

		UIEventListener.Get(m_MainSkillIcon.gameObject).onClick = OnClickSkill;
		for (int i=0;i<4;i++)
		{
			UIEventListener.Get(m_MinorSkillIcon[i].gameObject).onClick = OnClickSkill;
		}

		m_JobIndex = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;

		InitActivity();
		GetTab();
		OnEnable();
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_GanEnHuiKuiMaiConPurUpdate, InitAll);
	}
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_GanEnHuiKuiMaiConPurUpdate, InitAll);
	}
	public override void OnDestroy()
	{
		// Unregisters the event before teardown so InitAll is not called on a destroyed panel.
		OnDisable();
		base.OnDestroy();

		if(FakeObj!=null)
		{
			FakeObj.Destroy();
			FakeObj = null;
		}
	}
	public override void Update()
	{
		UpdateTime();
	}
	/// <summary>
	/// Shows only the units from the largest nonzero one downward: 1 day 2 h 3 min 4 s shows all
	/// four, while 0 h 5 min 9 s shows minutes and seconds. When InitActivity found nothing,
	/// m_EndTime stays the default DateTime, so the span is negative, the expired text shows and
	/// buying is disabled.
	/// </summary>
	public void UpdateTime()
	{
		var server_config = GameManager.gameManager.ServerCfg;
		// TimeSpan components are truncated parts of the remaining time; once the end passes,
		// TotalSeconds goes negative and the else branch disables buying.
		TimeSpan time_span = m_EndTime - ServerTimeHelper.GetCurDateTime();

		if (m_lastSecond != time_span.Seconds)
		{
			if(time_span.Days>0)
			{
				string time = time_span.Days.ToString() + Utils.Day + time_span.Hours.ToString() + Utils.Hour + time_span.Minutes.ToString() + Utils.Minute + time_span.Seconds.ToString() + Utils.Second;
				m_LeftTime.text = StrDictionary.GetClientDictionaryString(40002005, time);
			}
			else if (time_span.Hours>0)
			{
				string time = time_span.Hours.ToString() + Utils.Hour + time_span.Minutes.ToString() + Utils.Minute + time_span.Seconds.ToString() + Utils.Second;
				m_LeftTime.text = StrDictionary.GetClientDictionaryString(40002005, time);
			}
			else if (time_span.Minutes > 0)
			{
				string time = time_span.Minutes.ToString()+Utils.Minute + time_span.Seconds.ToString()+Utils.Second;
				m_LeftTime.text = StrDictionary.GetClientDictionaryString(40002005, time);
			}
			else if (time_span.TotalSeconds >= 0)
			{
				string time = time_span.Seconds.ToString()+Utils.Second;
				m_LeftTime.text = StrDictionary.GetClientDictionaryString(40002005, time);
			}
			else
			{
				m_LeftTime.text = StrDictionary.GetClientDictionaryString(139013);
				m_BuyBtn.isEnabled = false;
			}
	
			m_lastSecond = time_span.Seconds;
		}
	}
	/// <summary>
	/// Takes the first kind-26 activity whose start-inclusive, end-exclusive window contains server
	/// time; StartTime and EndTime are read as DateTime ticks.
	/// </summary>
	void InitActivity()
	{
		var server_config = GameManager.gameManager.ServerCfg;
		DateTime cur_time = ServerTimeHelper.GetCurDateTime();
		for (int i = 0; i < server_config.DirectPurchaseActivities.Count; i++)
		{
			if (server_config.DirectPurchaseActivities[i].Kind == 26)
			{
				DateTime start_time = new DateTime(server_config.DirectPurchaseActivities[i].StartTime);
				DateTime end_time = new DateTime(server_config.DirectPurchaseActivities[i].EndTime);
				if (cur_time >= start_time && cur_time < end_time)
				{
					m_TrigerID = server_config.DirectPurchaseActivities[i].ActivityId;
					m_EndTime = end_time;
					return;
				}
			}
		}
	}
	void GetTab()
	{

		tabList=new List<Tab_ContinuousGiftBags>();
		var datas = DataInstance<Tab_ContinuousGiftBags>.Instance.ListData;
		for (int i = 0; i < datas.Count; i++)
		{
			// Integer division matches ids 37000–37999 through the first test and 3700–3799
			// through the second.
			if (datas[i].Id / 1000 == 37 || datas[i].Id / 100 == 37)
			{
				if (datas[i].TrigerId == m_TrigerID)
				{
					tabList.Add(datas[i]);
				}
			}

		}
		InitAll();
	}

	/// <summary>
	/// Shows the first bag, in table order, whose RMB entry can still be bought, with the buy
	/// button. If none can, it shows the last bag with the bought marker instead. With an empty
	/// tabList, vConPurTab stays null, the three Init steps return early and the widgets keep their
	/// old content.
	/// </summary>
	void InitAll()
	{
		vConPurTab = null;
		for(int i=0;i<tabList.Count;i++)
        {
			if(CanBuyItemByRefresh(tabList[i].RMBID))
            {
				vConPurTab = tabList[i];
				break;
			}
        }

		if(vConPurTab==null)
        {
			if(tabList.Count>0)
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
		SetSkill();
	}

	private void InitRight()
	{
		if (vConPurTab == null)
			return;

		m_Model.gameObject.SetActive(false);
		m_CardShowObj.gameObject.SetActive(false);
		// m_RMB changes only when the row exists; both prices are divided by 100 before
		// formatting.
		var rmb_data = DataInstance<Tab_RMB>.Instance.GetDataById(vConPurTab.RMBID);
		if (rmb_data != null)
		{
			m_RMB = rmb_data;
			m_Price.text = StrDictionary.GetClientDictionaryString(40002003,m_RMB.Price/100);
			m_OldPrice.text = StrDictionary.GetClientDictionaryString(30001009, m_RMB.OldMoney / 100);
		}

		// Hides the previous clones first, so switching bags reuses objects instead of stacking
		// new ones.
		NGUITools.HideChildren(m_Grid, itemRoot01, 0);

		for (int i = 0; i < vConPurTab.ItemIdList.Count; i++)
		{
			// Entries of -1 are skipped, but i still indexes ItemNumList, so the two lists must
			// stay aligned by position.
			if(vConPurTab.ItemIdList[i] != -1)
			{
				var obj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemObj);
				obj.name = vConPurTab.ItemIdList[i].ToString();
				UIItemCtrl itemctrl = CheckAndAddComp<UIItemCtrl>(obj);

				Games.Item.CItem tmp = new Games.Item.CItem();
				tmp.ItemId = vConPurTab.ItemIdList[i];
				tmp.ItemCount = vConPurTab.ItemNumList[i];
				itemctrl.ChangeItem(tmp,m_BitNum);
				itemctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
				// Keeps the grid's x and y and only sets z to -1000.
				obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, obj.transform.localPosition.y, -1000);
			}
		}

		m_Grid.Reposition();
		m_ScrollView.ResetPosition();
		// DisplayType 1 shows the job-specific model and 2 shows the first card id; any other
		// value leaves both hidden from the reset above.
		if(vConPurTab.DisplayType==1)
        {
			m_Model.gameObject.SetActive(true);
			var tab = DataInstance<Tab_CharModel>.Instance.GetDataById(vConPurTab.FakeObjIDList[m_JobIndex - 1]);
			if(tab!=null)
            {
				m_Model.ShowUIModel(tab.ResPath, tab.Id);
            }
        }
		else if(vConPurTab.DisplayType==2)
		{
			m_CardShowObj.gameObject.SetActive(true);
			Tab_ChapterCardBase tab = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(vConPurTab.FakeObjIDList[0]);
			if (tab != null)
			{
				UIManager.SetCardIcon(m_CardSpr, tab.CardIconName, 0);
			}
		}
		// StrDicIDList[2] feeds both the top label and m_Label3. A -1 entry hides the top label,
		// while the other labels simply keep their previous text.
		if (vConPurTab.StrDicIDList[2] != -1)
		{
			m_TopLabel.gameObject.SetActive(true);
			m_TopLabel.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[2]);
		}
		else
		{
			m_TopLabel.gameObject.SetActive(false);
		}
		if (vConPurTab.StrDicIDList[0] != -1)
			m_Label1.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[0]);
		if (vConPurTab.StrDicIDList[1] != -1)
			m_Label2.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[1]);
		if (vConPurTab.StrDicIDList[2] != -1)
			m_Label3.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[2]);
		if (vConPurTab.StrDicIDList[3] != -1)
			m_Label4.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[3]);
		if (vConPurTab.StrDicIDList[4] != -1)
			m_Label5.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[4]);
		if (vConPurTab.StrDicIDList[5] != -1)
			m_Label6.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[5]);
		if (vConPurTab.StrDicIDList[6] != -1)
			m_Label7.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[6]);

		m_CombatPower.text = vConPurTab.Combat.ToString();
	}

	private void InitLAttr()
	{
		if (vConPurTab == null)
			return;

		// Stays true unless some AttrIdList entry is zero or more, and then hides the whole
		// attribute block.
		bool Arrtisempty = true;
			NGUITools.HideChildren(m_AttrGrid, itemRoot02, 0);
			for (int i = 0; i < vConPurTab.AttrIdList.Count; i++)
			{
				if (vConPurTab.AttrIdList[i] >= 0)
				{
					Arrtisempty = false;
					var obj = NGUITools.GetChild(m_AttrGrid.gameObject, itemRoot02, m_AttrItem);
					obj.name = vConPurTab.AttrIdList[i].ToString();
					var child_obj = obj.transform.Find("Name");
					if (child_obj != null)
					{
						child_obj.GetComponent<UILabel>().text = UIManager.GetAttrNameById(vConPurTab.AttrIdList[i]);
					}
					child_obj = obj.transform.Find("Count");
					if (child_obj != null)
					{
						// AttrValueList holds text parsed with long.Parse, which throws on a
						// non-numeric entry; the attribute id is also cast to EPropertyType for
						// formatting.
						child_obj.GetComponent<UILabel>().text = "+" + UIManager.GetAttrValueTxt((long.Parse(vConPurTab.AttrValueList[i])), (EPropertyType)vConPurTab.AttrIdList[i]);
					}
				}
			}
			m_AttrGrid.Reposition();

		m_AttrObj.gameObject.SetActive(!Arrtisempty);
	}

	/// <summary>
	/// Only Type 3 bags fill skills. CloseSpr is split on '|' and its first four pieces are read,
	/// so it needs at least four. A non-numeric piece leaves that slot's old icon and id. A missing
	/// skill row returns at once, so later slots stay untouched.
	/// </summary>
	private void SetSkill()
    {
		if (vConPurTab == null)
			return;
		if(vConPurTab.Type==3)
        {
			m_MainSkillId = vConPurTab.ImportantItemId;
			Tab_PassiveSkillBase tab = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(m_MainSkillId);
			if(tab!=null)
            {
				UIManager.SetSkillIcon(m_MainSkillIcon, tab.Icon, 0);
				m_MainSkillIcon.transform.localPosition = new Vector3(m_MainSkillIcon.transform.localPosition.x, m_MainSkillIcon.transform.localPosition.y, -1000);
            }

			string[] skills = vConPurTab.CloseSpr.Split('|');
			for(int i=0;i<4;i++)
            {
				int skillid;
				if (int.TryParse(skills[i], out skillid))
				{
					m_MinorSkillId[i] = int.Parse(skills[i]);
					tab = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(m_MinorSkillId[i]);
					if (tab == null)
						return;
					UIManager.SetSkillIcon(m_MinorSkillIcon[i], tab.Icon, 0);
					m_MinorSkillIcon[i].transform.localPosition = new Vector3(m_MinorSkillIcon[i].transform.localPosition.x, m_MinorSkillIcon[i].transform.localPosition.y, -1000);
				}
            }
        }
    }

	/// <summary>
	/// A missing RMB row gives false, and refresh types -1, 0 or any unlisted type give true. Types
	/// 1–3 read a mission value in which value % 100 is the bought count. The count blocks buying
	/// only when value / 100 equals what CheckRefreshTime returns for value / 1000; otherwise it
	/// counts as stale. With value 4512 and LimitValue 1, the count 12 blocks if 45 matches. Types
	/// 4 and 5 compare the whole value with the limit, and a negative MDId always blocks.
	/// </summary>
	private bool CanBuyItemByRefresh(int vCurRMBID)
	{
		//根据充值id检查是否购买过送礼包
		Tab_RMB vRMB = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
		if (vRMB == null)
			return false;
		bool vIsSuccess = true;
		int vMission = -1;
		int vRefreshday = -1;
		switch (vRMB.RefreshType)
		{
			case -1://自定义，程序逻辑写新类型
				break;
			case 0://不刷新
				break;
			case 1:
				if (vRMB.MDId < 0)
					vIsSuccess = false;
				else
				{
					System.Int32 vLimitValue = vRMB.LimitValue;
					vMission = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRMB.MDId);
					vRefreshday = TimeCheckHelp.CheckRefreshTime((vMission / 1000), ERefreshType.Daily);
					if ((vMission / 100) == vRefreshday)
					{
						int vCurNum = vMission % 100;
						if (vMission % 100 >= vRMB.LimitValue)
							vIsSuccess = false;
					}
				}
				break;
			case 2:
				if (vRMB.MDId < 0)
					vIsSuccess = false;
				else
				{
					System.Int32 vLimitValue = vRMB.LimitValue;
					vMission = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRMB.MDId);
					vRefreshday = TimeCheckHelp.CheckRefreshTime((vMission / 1000), ERefreshType.Weekly);
					if ((vMission / 100) == vRefreshday)
					{
						int vCurNum = vMission % 100;
						if (vMission % 100 >= vRMB.LimitValue)
							vIsSuccess = false;
					}
				}
				break;
			case 3:
				if (vRMB.MDId < 0)
					vIsSuccess = false;
				else
				{
					System.Int32 vLimitValue = vRMB.LimitValue;
					vMission = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRMB.MDId);
					vRefreshday = TimeCheckHelp.CheckRefreshTime((vMission / 1000), ERefreshType.Month);
					if ((vMission / 100) == vRefreshday)
					{
						int vCurNum = vMission % 100;
						if (vMission % 100 >= vRMB.LimitValue)
							vIsSuccess = false;
					}
				}
				break;
			case 4://家族任务强制永久
			case 5://战令任务
				if (vRMB.MDId < 0)
					vIsSuccess = false;
				else
				{
					System.Int32 vLimitValue = vRMB.LimitValue;
					vMission = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRMB.MDId);
					if (vMission >= vRMB.LimitValue)
						vIsSuccess = false;
				}
				break;
		}
		return vIsSuccess;
	}

	private void Init()
	{

	}
	/// <summary>
	/// An id of -1 applies to any purchase; otherwise it must equal the shown RMB id.
	/// </summary>
	private void OnEvent_BuyOver(int id)
	{
		if (id != -1 && id != m_RMB.ID)
			return;
		m_BuyBtn.isEnabled = false;
		m_OldPrice.gameObject.SetActive(false);

	}

	void OnClickClose()
	{
		UIManager.CloseUI(813);
	}
	/// <summary>
	/// Checks the end time again, since the timer only disables the button when the displayed
	/// second changes.
	/// </summary>
	void OnClickBuy()
	{
		//数据上判断
		var server_config = GameManager.gameManager.ServerCfg;
		TimeSpan time_span = m_EndTime - ServerTimeHelper.GetCurDateTime();
		if (time_span.TotalSeconds <= 0d)
		{
			MessageTipManager.ShowTips(139013);
			return;
		}


		var player = GameManager.gameManager.PlayerDataPool;
		var login = GameManager.gameManager.LoginInfo;
		// Sent to Pay as text: "1" when the RMB entry has a ShopId, otherwise Price / 10.
		var gold = m_RMB.ShopId > 0 ? 1 : (m_RMB.Price / 10);
		Utils.Pay(m_RMB.Name, 
			m_RMB.ID, 
			1, 
			m_RMB.Price / 100,
			m_RMB.Name, 
			player.Money.GetMoney_YuanBao(),Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(),
			player.MainPlayerBaseAttr.Level, 
			player.MainPlayerBaseAttr.RoleName, 
			login.AccData.m_nServerId.ToString(), 
			login.AccData.m_strServerName, 
			player.VipLvl.ToString(), 
			m_RMB.PlatformProductId, 
			m_RMB.ShopId,
			gold.ToString(),
			false);
	}
	/// <summary>
	/// Resolves the clicked icon to its skill id; 0 means no skill was assigned and no tip opens.
	/// The icon's world position is converted into the first UIRoot's local space to place the tip.
	/// </summary>
	void OnClickSkill(GameObject go)
	{
		int vSkillID = 0;
		if (go == m_MainSkillIcon.gameObject)
		{
			vSkillID = m_MainSkillId;
		}
		else
		{
			for (int i = 0; i < 4; i++)
			{
				if (go == m_MinorSkillIcon[i].gameObject)
				{
					vSkillID = m_MinorSkillId[i];
					break;
				}
			}
		}
		if (vSkillID == 0)
			return;
		Vector3 vSpos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
		Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, vSpos, vSkillID);
	}
}
