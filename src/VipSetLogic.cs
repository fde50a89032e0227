/*
 * Runs the VIP push-settings page. Five fixed switches are handled here, and every activity that
 * has a push index gets a VipSetItem row. OnEnable refreshes both parts and listens for
 * Event_UpdatePushItem. Toggles change GameSettingManager at once, and OnDisable sends the
 * settings with SendPushSet. OnDestroy calls OnDisable, so destroying the page also sends them.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class VipSetLogic : ComponentBase
{
	private void InitInspector()
	{
		// The object slots are fixed by index: 0 list background, 1 grid, 2 row template, 3 panel,
		// then the five switches at 4 through 8.
		List<GameObject> lstGameObj = base.GetAttrList().m_lstGameObj;
		this.m_ActivityBgIcon = lstGameObj[0].GetComponent<UISprite>();
		this.m_ActivityGrid = lstGameObj[1].GetComponent<UIGrid>();
		this.m_VipSetItemObj = lstGameObj[2];
		this.m_GuaJiPanel = lstGameObj[3];
		this.m_MianDaRaoBtn = lstGameObj[4];
		this.m_BossBtn = lstGameObj[5];
		this.m_FriendBtn = lstGameObj[6];
		this.m_GuaJiStartBtn = lstGameObj[7];
		this.m_GuaJiNotEnoughBtn = lstGameObj[8];
		// The node is created only once, and row fetching and hiding go through it.
		if (this.itemRoot01 == null)
		{
			this.itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
		}
		// All five switches share one handler, which tells them apart by comparing the sender
		// against the stored objects.
		UIEventListener.Get(this.m_MianDaRaoBtn).onClick = new UIEventListener.VoidDelegate(this.GuaJiBtnOnClick);
		UIEventListener.Get(this.m_BossBtn).onClick = new UIEventListener.VoidDelegate(this.GuaJiBtnOnClick);
		UIEventListener.Get(this.m_FriendBtn).onClick = new UIEventListener.VoidDelegate(this.GuaJiBtnOnClick);
		UIEventListener.Get(this.m_GuaJiStartBtn).onClick = new UIEventListener.VoidDelegate(this.GuaJiBtnOnClick);
		UIEventListener.Get(this.m_GuaJiNotEnoughBtn).onClick = new UIEventListener.VoidDelegate(this.GuaJiBtnOnClick);
	}

	public override void Awake()
	{
		this.InitInspector();
		this.OnEnable();
	}

	public override void OnEnable()
	{
		// The refresh comes before registration, so the page is already current when it becomes
		// visible.
		this.UpdatePushItem();
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePushItem, new Action(this.UpdatePushItem));
	}

	public override void OnDisable()
	{
		// Toggles made since the last send go out here, before the listener is removed.
		GameManager.gameManager.GameSettingManager.SendPushSet();
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePushItem, new Action(this.UpdatePushItem));
	}

	public override void OnDestroy()
	{
		this.OnDisable();
	}

	private void InitActivityList()
	{
		List<Tab_ActivityBase> list = new List<Tab_ActivityBase>();
		List<Tab_ActivityBase> listData = DataInstance<Tab_ActivityBase>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_ActivityBase tab_ActivityBase = listData[i];
			// Only activities with a push index are listed.
			if (tab_ActivityBase.TunSongIndex != -1)
			{
				list.Add(tab_ActivityBase);
			}
		}
		// Rows are sorted by ascending SortWeight: Compare returns a negative value when x has the
		// smaller weight.
		list.Sort((Tab_ActivityBase x, Tab_ActivityBase y) => this.Compare(x, y));
		if (list.Count > 0)
		{
			// The background grows by 47 per row on top of 86: three rows give 82 + 141 + 4 = 227.
			this.m_ActivityBgIcon.height = 82 + list.Count * 47 + 4;
			// Existing rows are hidden before one row per activity is fetched from itemRoot01 and
			// the template. When the list is empty, the background and old rows are left alone and
			// only Reposition runs.
			NGUITools.HideChildren(this.m_ActivityGrid, this.itemRoot01, 0);
			for (int j = 0; j < list.Count; j++)
			{
				GameObject gameObject = NGUITools.GetChild(this.m_ActivityGrid.gameObject, this.itemRoot01, this.m_VipSetItemObj);
				VipSetItem vipSetItem = base.CheckAndAddComp<VipSetItem>(gameObject, true, null);
				vipSetItem.InitActivity(j, list[j]);
			}
		}
		this.m_ActivityGrid.Reposition();
	}

	public int Compare(Tab_ActivityBase x, Tab_ActivityBase y)
	{
		return x.SortWeight - y.SortWeight;
	}

	private void UpdatePushItem()
	{
		this.InitGuaJi();
		this.InitActivityList();
	}

	/// <summary>
	/// Push ids 9, 4, 10 and 17 go to the boss, friend, farming-start and farming-not-enough
	/// switches. The first switch reads the do-not-disturb state instead.
	/// </summary>
	private void InitGuaJi()
	{
		bool bIsOpen = false;
		bIsOpen = GameManager.gameManager.GameSettingManager.IsNoPush();
		this.UpdateSwitchItem(this.m_MianDaRaoBtn, bIsOpen);
		bIsOpen = GameManager.gameManager.GameSettingManager.IsPush(9);
		this.UpdateSwitchItem(this.m_BossBtn, bIsOpen);
		bIsOpen = GameManager.gameManager.GameSettingManager.IsPush(4);
		this.UpdateSwitchItem(this.m_FriendBtn, bIsOpen);
		bIsOpen = GameManager.gameManager.GameSettingManager.IsPush(10);
		this.UpdateSwitchItem(this.m_GuaJiStartBtn, bIsOpen);
		bIsOpen = GameManager.gameManager.GameSettingManager.IsPush(17);
		this.UpdateSwitchItem(this.m_GuaJiNotEnoughBtn, bIsOpen);
	}

	/// <summary>
	/// A switch shows "on" by activating its first child.
	/// </summary>
	private void UpdateSwitchItem(GameObject vSwitch, bool bIsOpen)
	{
		vSwitch.transform.GetChild(0).gameObject.SetActive(bIsOpen);
	}

	public void GuaJiBtnOnClick(GameObject vObj)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021u, 1f);
		// Below VIP 1, no switch changes.
		if (GameManager.gameManager.PlayerDataPool.VipLvl < 1)
		{
			MessageTipManager.ShowTips(1662266, new object[0]);
			return;
		}
		bool flag = false;
		if (vObj == this.m_MianDaRaoBtn)
		{
			flag = GameManager.gameManager.GameSettingManager.IsNoPush();
			this.UpdateSwitchItem(this.m_MianDaRaoBtn, !flag);
			// Do-not-disturb goes through SetNoPush with the fixed arguments 0 and 800, rather
			// than SetCommonPushSet.
			GameManager.gameManager.GameSettingManager.SetNoPush(!flag, 0, 800);
			return;
		}
		if (vObj == this.m_BossBtn)
		{
			flag = GameManager.gameManager.GameSettingManager.IsPush(9);
			this.UpdateSwitchItem(this.m_BossBtn, !flag);
			GameManager.gameManager.GameSettingManager.SetCommonPushSet(9, !flag);
			return;
		}
		if (vObj == this.m_FriendBtn)
		{
			flag = GameManager.gameManager.GameSettingManager.IsPush(4);
			this.UpdateSwitchItem(this.m_FriendBtn, !flag);
			GameManager.gameManager.GameSettingManager.SetCommonPushSet(4, !flag);
			return;
		}
		if (vObj == this.m_GuaJiStartBtn)
		{
			flag = GameManager.gameManager.GameSettingManager.IsPush(10);
			this.UpdateSwitchItem(this.m_GuaJiStartBtn, !flag);
			GameManager.gameManager.GameSettingManager.SetCommonPushSet(10, !flag);
			return;
		}
		if (vObj == this.m_GuaJiNotEnoughBtn)
		{
			flag = GameManager.gameManager.GameSettingManager.IsPush(17);
			this.UpdateSwitchItem(this.m_GuaJiNotEnoughBtn, !flag);
			GameManager.gameManager.GameSettingManager.SetCommonPushSet(17, !flag);
		}
	}

	private UISprite m_ActivityBgIcon;

	private UIGrid m_ActivityGrid;

	private GameObject m_VipSetItemObj;

	private GameObject m_GuaJiPanel;

	private GameObject m_MianDaRaoBtn;

	private GameObject m_BossBtn;

	private GameObject m_FriendBtn;

	private GameObject m_GuaJiStartBtn;

	private GameObject m_GuaJiNotEnoughBtn;

	private GameObject itemRoot01;

	/// <summary>
	/// Members without a value continue from 10, so ID_ShiLiWanYan is 11 and ID_GuaJiEnd is 17. The
	/// literals 4, 9, 10 and 17 used above equal ID_Friend, ID_WorldBoss, ID_GuaJiStart and
	/// ID_GuaJiEnd.
	/// </summary>
	private enum EPushID
	{
		ID_Friend = 4,
		ID_WorldBoss = 9,
		ID_GuaJiStart = 10,
		ID_ShiLiWanYan,
		ID_ZhenLingTa,
		ID_ShiLiFangShouZhan,
		ID_ShiLiZhan,
		ID_YanJiShouKuai,
		ID_ZhenXinHua,
		ID_GuaJiEnd
	}
}
