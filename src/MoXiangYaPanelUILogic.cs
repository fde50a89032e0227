/*
 * Shows a panel of world bosses for one mode and floor at a time, with a selected boss's model,
 * drops, remaining tries and kill records on the right. Awake wires up every part of the prefab,
 * then builds the left list, so InitAttribute must run before anything that reads those fields.
 * Floor buttons set CurClassId and CurFloorId, InitUnitList rebuilds the boss buttons from
 * Tab_WorldBoss, and SelectMonster clicks one of them. That click sets CurSelectId, which
 * InitRightPanel and the info panels all read. Boss-state events and the per-frame Update keep the
 * buttons, countdowns and model animation current.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.FakeObject;
using Garrevex;
using Games.Item;
using Games.Animation_Modle;
using UnityEngine;
using Games.GlobeDefine;

class MoXiangYaPanelUILogic : ComponentBase
{
	/// <summary>
	/// Each mode goes with the CurClassId that is set next to it: 4 for challenge and 100 for
	/// person. Only challenge mode tracks boss death, respawn countdowns and attention.
	/// </summary>
	private enum CurType
	{
		MoXiangYa_Challenge = 4,
		MoXiangYa_Person = 100,
	}
	//界实例化对象
	GameObject UnitPrefab;
	/// <summary>
	/// Holds one child per boss button. Each child's name is its boss id as text, or "-1" while
	/// hidden. Every handler below finds the boss by parsing that name back.
	/// </summary>
	UIGrid UnitList;
	UIScrollView ScrollView;
	UICenterOnChild CenterOnChild;

	//右侧面板属性的实例化对象
	Transform ChallengeFloorBtnList;
	Transform PersonFloorBtnList;
	UILabel CountLabel;
	UILabel Notice;
	GameObject DropPanel;
	GameObject SubPanel1;
	GameObject SubPanel2;
	//界中的物品属性
	UIScrollView m_AwardItemSV = null;  // 掉落物品的滚动
	UIGrid m_AwardItemGrid = null; //不确定掉落的格子
	GameObject m_AwardItem = null; //掉出的物品
	GameObject m_SureAwardItem = null;  //确定掉落的物品
	Transform SureItemList = null;
	GameObject AttentionSprite = null;
	GameObject AttentionFlag;
	public UITexture FakeObjTexture;
	GameObject KillInfoPanel;
	UILabel[] KillList;
	FakeObject FakeObj;
	float AnimaTime;
	AnimationLogic AnimaLogic;

	/// <summary>
	/// CurClassId and CurFloorId choose which Tab_WorldBoss rows are listed. CurSelectId is the
	/// boss id whose data fills the right side.
	/// </summary>
	int CurClassId = -1;
	int CurFloorId = -1;
	int CurSelectId = -1;
	/// <summary>
	/// Only the first OnBossUnitBtnClick in the panel's life plays no sound. Later ones do,
	/// including those SelectMonster makes after a floor change.
	/// </summary>
	bool IsFirst = true;
	UIButton[] BtnList;
	CurType CurTypeId;
	UIButton KillInfoBtn;
	GameObject m_BossGBRedPoint;
	/// <summary>
	/// The five string ids are paired by index with the five values that InitBossInfoPanel puts in
	/// m_AttrNum.
	/// </summary>
	List<int> m_StrId = new List<int>();
	List<long> m_AttrNum = new List<long>();
	Vector3 m_AttrTipPos = new Vector3(-58, 16, 0);

	/// <summary>
	/// Maps a boss id to its countdown label for challenge bosses shown as dead. ResetUnit fills
	/// it, InitUnitList clears it and UpdateCountDownTime reads it every frame.
	/// </summary>
	Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();

	WorldBossData BossData
	{
		// This is read again on each access, so it always reflects the current pool entry.
		get { return GameManager.gameManager.PlayerDataPool.WorldBossData; }
	}

	public override void Awake()
	{
		BtnList = new UIButton[4];

		//初始化提示框的
		m_StrId.Add(0);
		m_StrId.Add(30);
		m_StrId.Add(31);
		m_StrId.Add(5);
		m_StrId.Add(6);

		// These defaults (challenge, floor 1, boss 1) stay in force unless InitAttribute clicks a
		// floor button for a BOSSGaoBaoID of 0 or 1.
		CurClassId = 4;
		CurFloorId = 1;

		CurTypeId = CurType.MoXiangYa_Challenge;
		CurSelectId = 1;
		InitAttribute();

		// Sorts the boss buttons by role level, lowest first, through OnCustomCompare.
		UnitList.sorting = UIGrid.Sorting.Custom;
		UnitList.onCustomSort = OnCustomCompare;

		//刚进来的时候，滚动视图界到定位的位置
		InitUnitList();
		SetBossGBRedPointState();

		//进来的时候，一些监听的方法的触发
		OnEnable();
		//初始化界中的属性
		Start();
		//定时器
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	/// <summary>
	/// Reads prefab references by fixed index from the attribute list. The indices must match the
	/// prefab's list order, and index 12 is not read.
	/// </summary>
	private void InitAttribute()
	{
		//属性列表
		AttributeList mAttrList = GetAttrList();
		//左侧按钮列表的属性定义
		UnitList = mAttrList.m_lstGameObj[0].GetComponent<UIGrid>();
		CenterOnChild = UnitList.transform.GetComponent<UICenterOnChild>();
		CenterOnChild.enabled = false;
		ScrollView = transform.Find("LeftRoot/LeftList/Scroll View").GetComponent<UIScrollView>();
		UnitPrefab = mAttrList.m_lstGameObj[1];
		//面板右侧，挑战阵营
		ChallengeFloorBtnList = mAttrList.m_lstGameObj[2].transform;
		//掉落物品的一个 属性
		m_AwardItemGrid = mAttrList.m_lstGameObj[3].GetComponent<UIGrid>();
		//关注成功精灵，是不是已经关注
		AttentionSprite = mAttrList.m_lstGameObj[4];
		KillInfoPanel = mAttrList.m_lstGameObj[5];
		DropPanel = mAttrList.m_lstGameObj[6];
		//面板右侧，个人炼狱
		PersonFloorBtnList = mAttrList.m_lstGameObj[7].transform;
		AttentionFlag = mAttrList.m_lstGameObj[8];
		//移动1和 移动2
		SubPanel1 = mAttrList.m_lstGameObj[9];
		SubPanel2 = mAttrList.m_lstGameObj[10];
		SureItemList = mAttrList.m_lstGameObj[11].transform;
		m_AwardItemSV = mAttrList.m_lstGameObj[13].GetComponent<UIScrollView>();
		//掉落物品的预制
		m_AwardItem = mAttrList.m_lstGameObj[14];
		m_SureAwardItem = mAttrList.m_lstGameObj[15];
		m_BossGBRedPoint = mAttrList.m_lstGameObj[16];
		//右侧属性的文字
		CountLabel = mAttrList.m_lstLabel[0];
		Notice = mAttrList.m_lstLabel[1];

		KillList = new UILabel[5];
		KillList[0] = mAttrList.m_lstLabel[2];
		KillList[1] = mAttrList.m_lstLabel[3];
		KillList[2] = mAttrList.m_lstLabel[4];
		KillList[3] = mAttrList.m_lstLabel[5];
		KillList[4] = mAttrList.m_lstLabel[6];

		//击杀信息按钮
		KillInfoBtn = mAttrList.m_lstUIButton[3];
		EventDelegate.Add (mAttrList.m_lstUIButton[1].onClick, OnBossInfoBtnClick);
		EventDelegate.Add(KillInfoBtn.onClick, OnKillInfoPanelBtnClick);
		EventDelegate.Add(mAttrList.m_lstUIButton[4].onClick, OnCloseKillInfoBtnClick);
		EventDelegate.Add(mAttrList.m_lstUIButton[5].onClick, OnGotoBtnClick);
		EventDelegate.Add(mAttrList.m_lstUIButton[6].onClick, OnAttentionBtnClick);
		EventDelegate.Add(mAttrList.m_lstUIButton[8].onClick, GoToBossGBBtnOnClick);
		// The BossGB button is shown only when bit 1006 of FunctionOpen is set.
		mAttrList.m_lstUIButton[8].gameObject.SetActive(BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 1006));
		
		//进来的时候，默认选中的按钮
		Transform trans = ChallengeFloorBtnList.Find("1/UnSelect");//挑战前三阵营的第一个按钮
		UIEventListener.Get(trans.gameObject).onClick = OnChallengeFloorBtnClick;
		// A BOSSGaoBaoID of 0 opens challenge floor 1 right away, and 1 opens person floor 1. Any
		// other value leaves the defaults from Awake.
		if(GameManager.gameManager.PlayerDataPool.BOSSGaoBaoID == 0)
		{
			//调用 挑战前的第一个
			OnChallengeFloorBtnClick (trans.gameObject);

		}
		trans = ChallengeFloorBtnList.Find("2/UnSelect");//挑战前三阵营的第二个按钮
		UIEventListener.Get(trans.gameObject).onClick = OnChallengeFloorBtnClick;

		trans = PersonFloorBtnList.Find("1/UnSelect");
		UIEventListener.Get(trans.gameObject).onClick = OnPersonFloorBtnClick;
		if(GameManager.gameManager.PlayerDataPool.BOSSGaoBaoID == 1)
		{
			//调用 链接个人
			OnPersonFloorBtnClick (trans.gameObject);
		}
		trans = PersonFloorBtnList.Find("2/UnSelect");
		UIEventListener.Get(trans.gameObject).onClick = OnPersonFloorBtnClick;
    }

	//启动事件
	void Start()
	{
		SelectMonster();
	}

	/// <summary>
	/// Plays the two open animations and redisplays any model already built. It then refreshes the
	/// right side and registers three handlers that OnDisable removes, so the handlers run only
	/// while the panel is enabled.
	/// </summary>
	public override void OnEnable()
	{
		//两个子唤醒界面动画
		UIAnimationUtil.Animation_7(SubPanel1, 124f, 0.2f);
		UIAnimationUtil.Animation_7(SubPanel2, 40, 0.15f);

		if (FakeObj != null)
		{
			FakeObj.ShowFakeObj();
		}
		//初始化右边内容
		InitRightPanel();

		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
		CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
		CEventManager.Instance.RegisterEvent(EEventType.Event_BossGaoBaoUpdate, SetBossGBRedPointState);
		
		
		UIManager.AddCacheUIInfo(5);

	}

	public override void OnDisable()
	{

		//移除监听事件
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
		CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_BossGaoBaoUpdate, SetBossGBRedPointState);
	}

	public override void OnDestroy()
	{
		if(FakeObj != null)
		{
			FakeObj.HideFakeObj(true);
		}

	}
	public override void Update()
	{
		UpdateCountDownTime();
		UpdateAnima();
	}

	/// <summary>
	/// Ignores names that don't parse, negative names (hidden children are named "-1") and ids
	/// missing from Tab_WorldBoss.
	/// </summary>
	public void OnBossUnitBtnClick(GameObject go)
	{
		int id = -1;
		if (!int.TryParse(go.name, out id))
		{
			return;
		}

		if (id < 0)
		{
			return;
		}

		if (DataInstance<Tab_WorldBoss>.Instance.GetDataById(id) == null)
		{
			return;
		}

		if (!IsFirst)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		}
		IsFirst = false;

		// Clears every button first so that only the clicked one ends up selected.
		ClearAllButton();

		// Only challenge mode shows a dead state. In person mode bDie is always false.
		bool bDie = CurTypeId == CurType.MoXiangYa_Challenge ? BossData.IsBossDie(id) : false;
		SetButtonSelect(go.transform, true, bDie);
		CurSelectId = id;
		InitRightPanel();

		// The selected boss's skill animation starts two seconds after selection; see UpdateAnima.
		AnimaTime = Time.time + 2.0f;
	}

	//点击挑战阵营的按钮时发送的
	public void OnChallengeFloorBtnClick(GameObject go)
	{
		// The kill-info button and attention flag are shown only in challenge mode, and
		// OnPersonFloorBtnClick hides them.
		KillInfoBtn.gameObject.SetActive(true);
		AttentionFlag.SetActive(true);
		go = go.transform.parent.gameObject;       //UnSelect 的父级是楼层按钮本身
		int id = -1;
		if (!int.TryParse(go.name,out id))  //判断go的名字是不是int if 是的话返回true  否则返回false
		{
			return;

		}
		if(id < 0)
		{
			return;
		}

		ClearAllFloorBtn();
		//设置楼层按钮的效果 选中状态
		SetFloorBtnSelect(go.transform, true);
		//当前类型改变，把阵营的值以及下关模式的类型id赋值
		CurTypeId = CurType.MoXiangYa_Challenge;
		CurClassId = 4;
		CurFloorId = id;
		// InitUnitList must run before SelectMonster, because SelectMonster picks from the
		// children this rebuild activates.
		InitUnitList();
		SelectMonster();
		InitCountlabel();
	}

	public void OnPersonFloorBtnClick(GameObject child)
	{
		KillInfoBtn.gameObject.SetActive(false);
		AttentionFlag.SetActive(false);
		GameObject go = child.transform.parent.gameObject;
		if(go == null)
		{
			return;
		}
		int id = -1;
		if (!int.TryParse(go.name, out id))
		{
			return;
		}
		// Switches to person mode, class 100. Otherwise the steps match the challenge handler:
		// rebuild the list, auto-select a boss, refresh the count.
		CurTypeId = CurType.MoXiangYa_Person;
		CurFloorId = id;
		CurClassId = 100;
		ClearAllFloorBtn();
		SetFloorBtnSelect(go.transform, true);
		InitUnitList();
		SelectMonster();
		InitCountlabel();
	}

	public void OnBossInfoBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		InitBossInfoPanel();
	}

	public void OnKillInfoPanelBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		InitKillInfoPanel();
	}

	public void OnCloseKillInfoBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		UIAnimationUtil.CommonCloseUI(KillInfoPanel, CloseKillInfoPanel);
		KillInfoPanel.SetActive(false);
	}

	void CloseKillInfoPanel()
	{
		KillInfoPanel.SetActive(false);
	}

	public void OnGotoBtnClick()
	{
		//点击入口播的音效
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		// Uses whichever boss is currently selected.
		BossData.RequestGotoWorldBoss(CurSelectId);
	}
	void EnterAutoCombar(params object[] param)
	{
		Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
	}
	public void OnAttentionBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		// Toggles attention: it asks to add when the boss isn't followed yet and to remove
		// otherwise. Nothing on screen changes here; UpdateWorldBossAttention redraws when
		// Event_UpdateBossAttention arrives.
		bool bAdd = !BossData.IsAttentioned(CurSelectId);
		CG_AttentionWorldBoss_Ask SendInfo = new CG_AttentionWorldBoss_Ask();
		SendInfo.BossId = CurSelectId;  //当前的boss模型
		SendInfo.Add = bAdd; //是添加进来  true  还是删除  false
		NetworkSystem.Instance.SendMessage(SendInfo);
	}

	void GoToBossGBBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		UIManager.ShowUI(885);
	}

	/// <summary>
	/// Reuses existing children by index and instantiates only when more bosses match than there
	/// are children. For example, with 3 matches and 5 children, children 0–2 are filled, and 3 and
	/// 4 are hidden and renamed "-1". The countdown map is cleared first because ResetUnit re-adds
	/// labels only for the bosses now listed.
	/// </summary>
	void InitUnitList()
	{
		m_DicCountDown.Clear();
		int nLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
		int nUnitCount = 0;
		List<Tab_WorldBoss> list = DataInstance<Tab_WorldBoss>.Instance.ListData;
		for (int i = 0; i < list.Count; ++i)
		{
			//整数除法求商
			int layerid = list[i].Class / 100;

			// Class packs mode and floor: Class 402 gives 402/100 = 4 and 402%100 = 2, so
			// challenge floor 2. Class 10001 gives 100 and 1, so person floor 1. Bosses whose
			// LevelLimit is above the player's level are left out.
			if (layerid == CurClassId && (list[i].Class % 100)== CurFloorId  && nLevel >= list[i].LevelLimit)
			{
				//预制物体
				GameObject go = null;
				if (nUnitCount < UnitList.transform.childCount)
				{
					//代表左侧对象
					go = UnitList.transform.GetChild(nUnitCount).gameObject;
					go.SetActive(true);
				}

				if (go == null)
				{
					go = GameObject.Instantiate(UnitPrefab);
					go.transform.parent = UnitList.transform;
					go.transform.localPosition = Vector3.zero;
					go.transform.localRotation = Quaternion.identity;
					go.transform.localScale = Vector3.one;
				}

				UIEventListener.Get(go).onClick = OnBossUnitBtnClick;
				// The name must be set before ResetUnit, since the handlers and the sort look
				// bosses up by this name.
				go.name = list[i].Id.ToString();
				ResetUnit(go.transform, list[i]);
				nUnitCount++;
			}
		}

		for (int i = nUnitCount; i < UnitList.transform.childCount; ++i)
		{
			Transform child = UnitList.transform.GetChild(i);
			child.gameObject.SetActive(false);
			child.name = "-1";
		}

		//按钮列表排序
		UnitList.Reposition();
	}

	/// <summary>
	/// 根据提供的boss数据刷新按钮的显示
	/// </summary>
	void ResetUnit(Transform trans, Tab_WorldBoss vData)
	{
		if (vData == null)
		{
			return;
		}
		int nLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
		Tab_RoleBaseAttr baseData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
		if (baseData == null)
		{
			return;
		}

		bool bIsAlive = false;
		long leftTime = -1;
		//挑战阵营
		if (CurTypeId == CurType.MoXiangYa_Challenge)
		{
			//根据id拿到boss的重生时间
			leftTime = BossData.GetBossRespawnTime(vData.Id);
			//重生时间比当前的服务器时间早，说明boss存活
			bIsAlive = leftTime < ServerTimeHelper.CurServerTime;
			//示例化对象的按钮，变白，
			SetButtonSelect(trans, CurSelectId == vData.Id, !bIsAlive);
		}
		else
		{
			//炼狱 按钮不会就不会变白， 然后bIsAlive为true
			bIsAlive = true;
			SetButtonSelect(trans, CurSelectId == vData.Id, false);
		}

		UILabel label = null;
		Transform child = trans.Find("Alive");
		if (child != null)
		{
			child.gameObject.SetActive(bIsAlive);
			if (bIsAlive)
			{
				Transform nameChild = child.Find("Name");
				if (nameChild != null)
				{
					label = nameChild.GetComponent<UILabel>();
					StringBuilder builder = MyStrBuilder.Get();
					builder.Append(baseData.Name);
					builder.Append("Lv.");
					builder.Append(baseData.Level);
					string text = builder.ToString();
					MyStrBuilder.Recycle(builder);
					UIManager.SetLabel(label, text);
				}
			}
		}

		child = trans.Find("Die");
		if (child != null)
		{
			child.gameObject.SetActive(!bIsAlive);
			if (!bIsAlive)
			{
				Transform nameChild = child.Find("Name");
				if (nameChild != null)
				{
					label = nameChild.GetComponent<UILabel>();
					StringBuilder builder = MyStrBuilder.Get();
					builder.Append(baseData.Name);
					builder.Append("Lv.");
					builder.Append(baseData.Level);
					string text = builder.ToString();
					MyStrBuilder.Recycle(builder);
					UIManager.SetLabel(label, text);
				}
			}
		}
		//场景积分
		child = trans.Find("ScenePoint");
		if (child != null)
		{
			child.gameObject.SetActive(baseData.ScenePoint > 0);
			if (baseData.ScenePoint > 0)
			{
				UIManager.SetLabel(child.GetComponent<UILabel>(), baseData.ScenePoint.ToString());
			}
		}

		//楼层名
		child = trans.Find("Floor");
		if (child != null)
		{
			label = child.GetComponent<UILabel>();
			UIManager.SetLabel(label, UITool.GetFloorName(CurFloorId));  //当前楼层的id设置楼层的名字
			
		}

		//关注图标
		child = trans.Find("Attention");
		if (child != null)
		{
			bool isAttention = CurTypeId == CurType.MoXiangYa_Challenge ? BossData.IsAttentioned(vData.Id) : false;
			child.gameObject.SetActive(isAttention);
		}

		child = trans.Find("CountDown"); //重生倒计时
		if (child != null)
		{
			child.gameObject.SetActive(!bIsAlive);
			if (!bIsAlive)
			{
				label = child.GetComponent<UILabel>();
				if (label != null)
				{

					UIManager.SetLabel(label, UITool.GetLeftTimeString(leftTime));

				}
				// ResetUnit also runs for buttons that are already listed, from the event handlers
				// and countdowns, so the check keeps each boss id to a single entry. An entry
				// stays after its boss revives; UpdateCountDownTime skips it once its label is
				// hidden.
				if (!m_DicCountDown.ContainsKey(vData.Id))
				{
					m_DicCountDown.Add(vData.Id, label);
				}
			}
		}
		// 挑战 修改怪物icon的图标
		child = trans.Find("Icon");
		if (child != null)
		{
			GrayUISprite icon = child.GetComponent<GrayUISprite>();
			// The icon is grayed while the boss is dead and restored when it is alive.
			UIManager.SetSprite(icon, vData.Icon);

			if (bIsAlive)
			{
				icon.ClearGray();
			}
			else
			{
				icon.SetGray();
			}
		}

		// Desc, Danger and NoDrap are always hidden on this panel.
		child = trans.Find("Desc");
		if (child != null)
		{
			child.gameObject.SetActive(false);
		}

		child = trans.Find("Danger");
		if (child != null)
		{
			child.gameObject.SetActive(false);
		}

		child = trans.Find("NoDrap");
		if (child != null)
		{
			child.gameObject.SetActive(false);
		}

		child = trans.Find("Type");   //入口 BOSS图标 这个图标
		if (child != null)
		{
			// AwardType 1 shows Type and 0 shows Type2. Any other value hides both.
			child.gameObject.SetActive(vData.AwardType == 1);
		}

		child = trans.Find("Type2");
		if (child != null)
		{
			child.gameObject.SetActive(vData.AwardType == 0);
		}
	}

	/// <summary>
	/// The selected button is disabled so it can't be clicked again. Its Bg shows Select when
	/// selected, UnSelect when neither selected nor dead, and DieButton when unselected and dead.
	/// The icon is fully opaque only when selected, and at 0.7 alpha otherwise.
	/// </summary>
	void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
	{
		UIButton btn = trans.GetComponent<UIButton>();

		if (btn != null)
		{
			btn.isEnabled = !bSelect;
		}

		Transform child = trans.Find("Bg");
		if (child != null)
		{
			Transform selectChild = child.Find("Select");  //按钮选中后的背景
			if (selectChild != null)
			{
				selectChild.gameObject.SetActive(bSelect);
			}

			selectChild = child.Find("UnSelect");     //按钮没有被选中的话
			if (selectChild != null)
			{
				selectChild.gameObject.SetActive(!bSelect && !bDie);
			}

			selectChild = child.Find("DieButton");    //按钮没被选中且boss已死亡
			if (selectChild != null)
			{
				selectChild.gameObject.SetActive(!bSelect & bDie);
			}
		}

		child = trans.Find("ButtonSelect");
		if (child != null)
		{
			//三角形的点击按钮
			child.gameObject.SetActive(bSelect);
		}

		child = trans.Find("Icon");
		if (child != null)
		{
			//按钮的头像
			UISprite icon = child.GetComponent<UISprite>();
			if (icon != null)
			{
				//精灵颜色
				Color color = icon.color;
				color.a = bSelect ? 1f : 0.7f; //选中时不透明，没被选中就设置成半透明
				icon.color = color;
			}
		}
	}

	/// <summary>
	/// Redraws only the button whose name matches the boss id, and refreshes the kill list if that
	/// panel is open.
	/// </summary>
	void UpdateWorldBossState(int nBossId)
	{
		//刷新头像的一些情况
		for (int i = 0; i < UnitList.transform.childCount; ++i)
		{
			Transform trans = UnitList.transform.GetChild(i);
			int id = -1;
			if (int.TryParse(trans.name, out id))
			{
				if (id == nBossId)
				{
					Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id);
					if (vData != null)
					{
						ResetUnit(trans, vData);
					}
				}
			}
		}

		if (KillInfoPanel.activeSelf)
		{
			InitKillInfoPanel();
		}
	}

	void UpdateWorldBossAttention(int nBossId, bool bAdd)
	{
		for (int i = 0; i < UnitList.transform.childCount; ++i)
		{
			Transform trans = UnitList.transform.GetChild(i);
			int id = -1;
			if (int.TryParse(trans.name, out id))
			{
				if (id == nBossId)
				{
					Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id);
					if (vData != null)
					{
						ResetUnit(trans, vData);
					}
				}
			}
		}

		// The right side is redrawn only when the changed boss is the selected one. A confirm box
		// follows an add and a tip follows a removal.
		if (nBossId == CurSelectId)
		{
			InitRightPanel();
		}

		if (bAdd)
		{
			MessageBoxLogic.OpenOKBox(StrDictionary.GetClientDictionaryString(11158));
		}
		else
		{
			MessageTipManager.ShowTips(11169);
		}
	}

	/// <summary>
	/// Hiding UnSelect also hides the object that carries the floor click handler, so a selected
	/// floor can't be clicked again until it is cleared.
	/// </summary>
	void SetFloorBtnSelect(Transform trans, bool bSelect)
	{

		Transform child = trans.Find("Select");
		if (child != null)
		{
			child.gameObject.SetActive(bSelect);
		}

		child = trans.Find("UnSelect");
		if (child != null)
		{
			child.gameObject.SetActive(!bSelect);
		}
	}

	// 清除所有楼层按钮的选中状态
	void ClearAllFloorBtn()
	{
		for (int i = 0; i < ChallengeFloorBtnList.childCount; ++i)
		{
			SetFloorBtnSelect(ChallengeFloorBtnList.GetChild(i), false);
		}

		for (int i = 0; i < PersonFloorBtnList.childCount; ++i)
		{
			SetFloorBtnSelect(PersonFloorBtnList.GetChild(i), false);
		}
	}

	void InitRightPanel()
	{
		InitModel();
		InitDropPanel();
		InitCountlabel();
	}

	/// <summary>
	/// The FakeObject is created once and rebuilt only when the selected boss uses a different
	/// FakeObjID. AnimaLogic is dropped on a rebuild because it belonged to the old model;
	/// UpdateAnima fetches it again.
	/// </summary>
	void InitModel()
	{
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if (vData == null)
		{
			return;
		}

		if (FakeObj == null)
		{
			FakeObj = new FakeObject();
		}

		if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != vData.FakeObjID)
		{
			AnimaLogic = null;
			FakeObj.initFakeObject(vData.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, 
				GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1,
				-1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.WORLD_BOSS, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
		}
	}

	/// <summary>
	/// The label shows total minus used. For example, a total of 3 with 1 used shows 2, through
	/// string 46008 in challenge mode or 46011 in person mode.
	/// </summary>
	void InitCountlabel()
	{
		int nCount = 0;
		int nTotal = 0;
		if (CurTypeId == CurType.MoXiangYa_Challenge)
		{
			//已经消耗的次数
			nCount = BossData.GetCount(EMissionDataId.EMD_MoXiangYa); 
			nTotal = BossData.GetMXYCallengeMaxCount();  //这个活动能玩的次数
			UIManager.SetLabel(CountLabel, StrDictionary.GetClientDictionaryString(46008, nTotal - nCount));
		}
		else
		{
			nCount = BossData.GetCount(EMissionDataId.EMD_PersonMoXiangYa);
			nTotal = BossData.GetMXYPersonMaxCount();
			UIManager.SetLabel(CountLabel, StrDictionary.GetClientDictionaryString(46011, nTotal - nCount));
		}
	}

	/// <summary>
	/// Fills drop cells by index through GetOrCreateGo. Negative ids are skipped without using a
	/// cell: ShowItemIDList {101, -1, 205} fills cells 0 and 1 and hides the rest. Sure drops work
	/// the same way on each cell's first child, and SubPanel1 is hidden when there are none.
	/// </summary>
	void InitDropPanel()
	{
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if (vData == null)
		{
			return;
		}

		Tab_RoleBaseAttr baseData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
		if (baseData == null)
		{
			return;
		}

		int nIdx = 0;
		GameObject go = null;
		CItem uItem = null;
		UIItemCtrl itemCtrl = null;
		for (int i = 0; i < vData.ShowItemIDList.Count; ++i)
		{
			int nItemId = vData.ShowItemIDList[i];
			if (nItemId >= 0)
			{
				go = UITool.GetOrCreateGo(nIdx, m_AwardItemGrid.transform, m_AwardItem);
				uItem = new CItem();
				uItem.CleanUp();
				uItem.ItemId = nItemId;  //被掉落的物体对象
				itemCtrl = CheckAndAddComp<UIItemCtrl>(go, true, null);
				itemCtrl.ChangeItem(uItem, Utils.GetBitNumOfItemShowTypeList(3401));
				itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
				++nIdx;
			}
		}

		UITool.SetChildActiveFalse(nIdx, m_AwardItemGrid.transform); //隐藏多余的物品格子
		m_AwardItemGrid.Reposition();
		m_AwardItemSV.ResetPosition();

		nIdx = 0;
		//确定掉落的物体
		for (int i = 0; i < vData.SureDropItemIDList.Count; ++i)
		{
			if (vData.SureDropItemIDList[i] >= 0)
			{
				go = UITool.GetOrCreateGo(nIdx, SureItemList, m_SureAwardItem);
				itemCtrl = CheckAndAddComp<UIItemCtrl>(go.transform.GetChild(0).gameObject, true, null);

				if (itemCtrl != null)
				{
					uItem = new CItem();
					uItem.ItemId = vData.SureDropItemIDList[i];  //配置文件表里的被掉落物品的id
					itemCtrl.ChangeItem(uItem, Utils.GetBitNumOfItemShowTypeList(3401));
					itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
					++nIdx;
				}
			}
		}

		UITool.SetChildActiveFalse(nIdx, SureItemList);
		if (nIdx == 0)
		{
			SubPanel1.SetActive(false);
		}
		else
		{
			SubPanel1.SetActive(true);
		}

		bool isAttention = CurTypeId == CurType.MoXiangYa_Challenge ? BossData.IsAttentioned(CurSelectId) : false;
		AttentionSprite.SetActive(isAttention);
	}

	/// <summary>
	/// The five values are added in the same order as the string ids in m_StrId, and the tip pairs
	/// them by index.
	/// </summary>
	void InitBossInfoPanel()
	{
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if (vData == null)
		{
			return;
		}

		m_AttrNum.Clear();
		m_AttrNum.Add(vData.MaxHP);  //boss的表里一些对应的属性，血量
		m_AttrNum.Add(vData.PAttack);  //物理伤害
		m_AttrNum.Add(vData.PMDefense); //物防
		m_AttrNum.Add(vData.Hit);   //命中率
		m_AttrNum.Add(vData.Dodge);  //闪避率
		TipsManager.Instance.ShowBossAttrTips(m_AttrTipPos, m_StrId, m_AttrNum, StrDictionary.GetClientDictionaryString(2050000));
	}

	/// <summary>
	/// Opens the panel before checking the list. Up to five labels are filled newest first, reading
	/// from the list's end: 7 records show indices 6, 5, 4, 3 and 2, while 2 records fill labels 0
	/// and 1 with indices 1 and 0 and hide the other three.
	/// </summary>
	void InitKillInfoPanel()
	{
		KillInfoPanel.gameObject.SetActive(true);
		//根据Bossid拿到那个boss的击杀表
		List<WELTATROBossKillInfo> killList = BossData.GetBossKillInfo(CurSelectId);
		if (killList == null)
		{
			return;
		}
		//击杀表为空的话，显示暂无记录的提示
		if (killList.Count <= 0)
		{
			Notice.gameObject.SetActive(true);
			UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
		}
		else
		{
			Notice.gameObject.SetActive(false);
		}

		int idx = killList.Count - 1;
		for (int i = 0; i < KillList.Length; ++i)
		{
			if (idx < 0)
			{
				KillList[i].gameObject.SetActive(false);
			}
			else
			{
				KillList[i].gameObject.SetActive(true); //显示 击杀记录  的一些字眼
				// 获取文本到UI
				UIManager.SetLabel(KillList[i], ChatTool.SetTextColor("[EADC96FF]", 
					StrDictionary.GetClientDictionaryString(11157, killList[idx].KillerName)));
				Transform timeTrans = KillList[i].transform.Find("Time");   //当前boss被击杀的时间
				if (timeTrans != null)
				{
					UIManager.SetLabel(timeTrans.GetComponent<UILabel>(), UITool.GetWorldBossKillTime(killList[idx].KillTime));

				}

				--idx;
			}
		}
	}
	//清除所有boss按钮的选中状态
	void ClearAllButton()
	{
		for (int i = 0; i < UnitList.transform.childCount; ++i)
		{
			Transform trans = UnitList.transform.GetChild(i);
			bool bDie = CurTypeId == CurType.MoXiangYa_Challenge ? BossData.IsBossDie(int.Parse(trans.name)) : false;
			SetButtonSelect(trans, false, bDie);
		}
	}

	/// <summary>
	/// Runs every frame for labels that are still shown. Once a respawn time passes, ResetUnit
	/// redraws the button (the label's parent) as alive and hides the label. Because that path is
	/// the alive one, it adds nothing to m_DicCountDown while the loop runs.
	/// </summary>
	void UpdateCountDownTime()
	{
		foreach (int keys in m_DicCountDown.Keys)
		{
			UILabel countDownLabel = m_DicCountDown[keys];

			if (countDownLabel.gameObject.activeSelf)
			{
				long leftTime = BossData.GetBossRespawnTime(keys);
				if (leftTime < ServerTimeHelper.CurServerTime)
				{
					Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(keys);
					if (vData != null)
					{
						ResetUnit(countDownLabel.transform.parent, vData);
					}
				}
				else
				{
					UIManager.SetLabel(countDownLabel, UITool.GetLeftTimeString(leftTime));
				}
			}
		}
	}

	/// <summary>
	/// Walks the active children in transform order and keeps the last one whose role level is at
	/// most the player's level, stopping at the first boss above it. It scrolls to that child's y
	/// position and clicks it. With no match it falls back to child 0 and offset 0. A missing role
	/// row ends the method before any scroll or click.
	/// </summary>
	void SelectMonster()
	{
		ScrollView.ResetPosition();
		GameObject curGo = null;
		float fOffset = 0.0f;
		int nLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
		Transform curChild = null;
		for (int i = 0; i < UnitList.transform.childCount; ++i)
		{
			curChild = UnitList.transform.GetChild(i);
			if (curChild.gameObject.activeSelf)
			{
				int id = -1;
				if (int.TryParse(curChild.name, out id))
				{
					Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id);
					if (data != null)
					{
						Tab_RoleBaseAttr baseData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(data.Param);
						if (baseData == null)
						{
							return;
						}

						if (baseData.Level > nLevel)
						{
							break;
						}
						curGo = curChild.gameObject;
						fOffset = curChild.localPosition.y;
					}
				}
			}
		}

		if (curGo == null)
		{
			fOffset = 0.0f;
			curGo = UnitList.transform.GetChild(0).gameObject;
		}

		//滚动视图控件的位置
		UIManager.SetScrollViewOffset(ScrollView, -fOffset, false);
		ScrollView.RestrictWithinBounds(true);//限制在滚动视图的边界内
		OnBossUnitBtnClick(curGo);
	}

	/// <summary>
	/// Orders by role level, lowest first, with equal levels as 0. Any name that doesn't parse, or
	/// any missing table row, returns -1.
	/// </summary>
	int OnCustomCompare(Transform a, Transform b)
	{
		int idA = -1;
		if (!int.TryParse(a.name, out idA))
		{
			return -1;
		}

		int idB = -1;
		if (!int.TryParse(b.name, out idB))
		{
			return -1;
		}

		Tab_WorldBoss dataA = DataInstance<Tab_WorldBoss>.Instance.GetDataById(idA);
		if (dataA == null)
		{
			return -1;
		}

		Tab_WorldBoss dataB = DataInstance<Tab_WorldBoss>.Instance.GetDataById(idB);
		if (dataB == null)
		{
			return -1;
		}

		Tab_RoleBaseAttr baseDataA = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(dataA.Param);
		if (baseDataA == null)
		{
			return -1;
		}

		Tab_RoleBaseAttr baseDataB = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(dataB.Param);
		if (baseDataB == null)
		{
			return -1;
		}

		if (baseDataA.Level < baseDataB.Level)
		{
			return -1;
		}
		else if (baseDataA.Level == baseDataB.Level)
		{
			return 0;
		}

		return 1;
	}

	/// <summary>
	/// Waits until AnimaTime has passed, then fetches the animation logic, since the model may not
	/// be loaded yet. It plays the start motion of the boss's ShowSkill and schedules the next play
	/// eight seconds later. For example, selecting at t=10 plays at about 12, then 20, 28 and so
	/// on. Until the logic exists, AnimaTime stays put and the method retries every frame.
	/// </summary>
	void UpdateAnima()
	{
		if (AnimaTime >= Time.time)
		{
			return;
		}

		if (AnimaLogic == null)
		{
			if (FakeObj != null && FakeObj.ObjAnim != null && FakeObj.ObjAnim.AnimLogic != null)
			{
				AnimaLogic = FakeObj.ObjAnim.AnimLogic;
			}
		}

		if (AnimaLogic != null)
		{
			Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
			if (data != null)
			{
				Tab_SkillEx skillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(data.ShowSkill);
				if (skillData != null)
				{
					AnimaLogic.Play(skillData.SatrtMotionId);
				}
			}

			AnimaTime = Time.time + 8.0f;
		}
	}

	//为boss高爆添加装备红点
	void SetBossGBRedPointState()
	{
		m_BossGBRedPoint.gameObject.SetActive(GameManager.gameManager.UpAndRedPointManager.CheckBossGBRedPoint());
	}
}
