/*
 * Drives a world-boss first-kill panel with a scrollable strip of boss tabs, the selected boss
 * rendered as a model into a texture, and two reward grids. It also shows the first killer as a
 * clickable link and a set of claim and go buttons. Awake binds widgets, sets tab sorting, builds
 * the view through OnEnable, and starts once-per-second updates for the event-end label and the
 * respawn countdown. CurSelectId is the shared selection: tab clicks, the arrow buttons and the
 * JumpToButton coroutine change it, then rebuild the right panel and model. Claim state comes from
 * mission flags and data, and each time window is the server open date plus a configured number of
 * days.
 */
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Games.Mission;
using Games.Scene;
using Garrevex;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

#nullable disable
internal class BossFirstKillPanel : ComponentBase
{
  /// <summary>
  /// Seconds part last written to the end-time label; UpdateEndTime skips redrawing while the
  /// remaining span still has this seconds value.
  /// </summary>
  private int m_lastSecond = -1;
  /// <summary>
  /// Starts at -1 and Awake adds one per row with IsFirstKillShow, so three such rows leave it at
  /// 2.
  /// </summary>
  private int totalCount = -1;
  /// <summary>
  /// Server-clock second of the last respawn-countdown pass, so UpdateCountDownTime acts at most
  /// once per distinct second.
  /// </summary>
  private int nTime1 = -1;
  /// <summary>
  /// Markup of the first killer's link, kept so PlayerBtnOnClick can locate that link inside the
  /// label.
  /// </summary>
  private string m_Url1;
  public UITexture FakeObjTexture;
  private FakeObject FakeObj;
  private Games.Animation_Modle.AnimationLogic AnimaLogic;
  private UILabel m_NameLabel;
  private GameObject m_bossPref;
  private UIScrollView m_bossTabSV;
  private UIGrid m_bossTabGrid;
  private UIGrid m_itemTopGrid;
  private UIGrid m_itemBottomGrid;
  private UICenterOnChild CenterOnChild;
  private GameObject m_leftObj;
  private GameObject m_rightObj;
  private GameObject m_itemPref;
  private UILabel m_countDownLabel;
  private UILabel m_TimeLabel;
  private UILabel m_FirstKillTimeLabel;
  private GameObject m_NoFirstKill;
  private GameObject m_FirstKill;
  private UILabel m_PlayerListLabel;
  private GameObject m_CanGetBtn;
  private GameObject m_CanNotGetBtn;
  private GameObject m_AlreadyGetBtn;
  private GameObject m_MissedBtn;
  private GameObject m_GoBtn;
  /// <summary>
  /// Id of the Tab_WorldBoss row on display; -1 until OnEnable picks one through GetSelectId.
  /// </summary>
  private int CurSelectId = -1;
  /// <summary>
  /// Time.time before which UpdateAnima will not play the show skill; pushed 2 seconds ahead on
  /// each selection and 8 seconds after each play.
  /// </summary>
  private float AnimaTime;
  /// <summary>
  /// Recomputed on every UpdateEndTime tick as the server open day plus config 8001's Param days.
  /// </summary>
  private DateTime EndTime;
  private Tab_ClientConfig vClientConfig;
  /// <summary>
  /// Set once EndTime has passed so the ended text is written only once; cleared again if EndTime
  /// lies in the future.
  /// </summary>
  private bool bEnd;

  /// <summary>
  /// Read through the game manager on every access rather than cached.
  /// </summary>
  private WorldBossData BossData => GameManager.gameManager.PlayerDataPool.WorldBossData;

  public override void Awake()
  {
    // Config 8001's Param is the day offset used for the event-end countdown; a missing row
    // disables UpdateEndTime.
    this.vClientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(8001);
    List<Tab_WorldBoss> listData = DataInstance<Tab_WorldBoss>.Instance.ListData;
    for (int index = 0; index < listData.Count; ++index)
    {
      if (listData[index].IsFirstKillShow)
        ++this.totalCount;
    }
    // Must run before the grid settings below, since m_bossTabGrid is only assigned inside
    // InitAttribute.
    this.InitAttribute();
    // With custom sorting, each grid Reposition orders the tabs through OnCustomCompare, i.e. by
    // boss level.
    this.m_bossTabGrid.sorting = UIGrid.Sorting.Custom;
    this.m_bossTabGrid.onCustomSort = new Comparison<Transform>(this.OnCustomCompare);
    // Called directly so the first selection and build happen as part of Awake.
    this.OnEnable();
    // Each callback also filters itself to changed seconds, so extra ticks within one second draw
    // nothing.
    this.CreateAndAddTimer(0.0f, 1f, -1, false, new Timer.ProcessOnceCallBack(this.UpdateEndTime));
    this.CreateAndAddTimer(0.0f, 1f, -1, false, new Timer.ProcessOnceCallBack(this.UpdateCountDownTime));
    this.CreateUpdateTimer(UpdateTimerType.OneThousand);
  }

  /// <summary>
  /// Binds widgets by fixed index into the attribute lists; the prefab's list order must match
  /// these indices or the wrong objects get wired.
  /// </summary>
  private void InitAttribute()
  {
    AttributeList attrList = this.GetAttrList();
    this.m_bossPref = attrList.m_lstGameObj[0];
    this.m_bossTabSV = attrList.m_lstGameObj[1].GetComponent<UIScrollView>();
    this.m_bossTabGrid = attrList.m_lstGameObj[2].GetComponent<UIGrid>();
    this.CenterOnChild = this.m_bossTabGrid.transform.GetComponent<UICenterOnChild>();
    this.m_leftObj = attrList.m_lstGameObj[3];
    this.m_rightObj = attrList.m_lstGameObj[4];
    this.m_itemPref = attrList.m_lstGameObj[5];
    this.m_itemTopGrid = attrList.m_lstGameObj[6].GetComponent<UIGrid>();
    this.m_itemBottomGrid = attrList.m_lstGameObj[7].GetComponent<UIGrid>();
    this.m_NoFirstKill = attrList.m_lstGameObj[8];
    this.m_FirstKill = attrList.m_lstGameObj[9];
    this.m_CanGetBtn = attrList.m_lstGameObj[10];
    this.m_CanNotGetBtn = attrList.m_lstGameObj[11];
    this.m_AlreadyGetBtn = attrList.m_lstGameObj[12];
    this.m_MissedBtn = attrList.m_lstGameObj[13];
    this.m_GoBtn = attrList.m_lstGameObj[14];
    this.m_NameLabel = attrList.m_lstLabel[0];
    this.m_countDownLabel = attrList.m_lstLabel[1];
    this.m_TimeLabel = attrList.m_lstLabel[2];
    this.m_FirstKillTimeLabel = attrList.m_lstLabel[3];
    this.m_PlayerListLabel = attrList.m_lstLabel[4];
    EventDelegate.Add(this.m_PlayerListLabel.GetComponent<UIButton>().onClick, new EventDelegate.Callback(this.PlayerBtnOnClick));
    this.FakeObjTexture = attrList.m_lstTexture[0];
    // The fake-object camera renders into a texture; showing that texture here is what puts the
    // boss model on the panel.
    this.FakeObjTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
    EventDelegate.Add(attrList.m_lstUIButton[0].onClick, new EventDelegate.Callback(this.OnGotoBtnClick));
    EventDelegate.Add(attrList.m_lstUIButton[1].onClick, new EventDelegate.Callback(this.OnReceiveBtnClick));
    attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickHelp)));
    attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.LeftBtnOnClick)));
    attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.RightBtnOnClick)));
  }

  /// <summary>
  /// Runs every frame, but UpdateAnima throttles itself with AnimaTime.
  /// </summary>
  public override void Update() => this.UpdateAnima();

  /// <summary>
  /// Picks the selection, builds the view, listens for first-kill updates, then defers tab
  /// centering to JumpToButton.
  /// </summary>
  public override void OnEnable()
  {
    this.CurSelectId = this.GetSelectId();
    this.UpdateInterface();
    CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBossFirstKill, new Action(this.UpdateInterface));
    // JumpToButton waits until the end of the frame so the tabs created by UpdateInterface exist
    // before it centers one.
    this.AddAndProcessCoroutine(this.JumpToButton());
  }

  /// <summary>
  /// Hides the current model and stops listening for first-kill updates; OnDestroy repeats the same
  /// steps.
  /// </summary>
  public override void OnDisable()
  {
    if (this.FakeObj != null)
      this.FakeObj.HideFakeObj(false);
    CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBossFirstKill, new Action(this.UpdateInterface));
  }

  public override void OnDestroy() => this.OnDisable();

  /// <summary>
  /// Tabs are named by boss id, so the name leads to the boss row and then to its role-attribute
  /// level. Any name that does not parse, or any missing row, returns -1 and puts a first.
  /// </summary>
  private int OnCustomCompare(Transform a, Transform b)
  {
    int idA;
    if (!int.TryParse(a.name, out idA))
      return -1;
    int idB;
    if (!int.TryParse(b.name, out idB))
      return -1;
    Tab_WorldBoss bossA = DataInstance<Tab_WorldBoss>.Instance.GetDataById(idA);
    if (bossA == null)
      return -1;
    Tab_WorldBoss bossB = DataInstance<Tab_WorldBoss>.Instance.GetDataById(idB);
    if (bossB == null)
      return -1;
    Tab_RoleBaseAttr attrA = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(bossA.Param);
    if (attrA == null)
      return -1;
    Tab_RoleBaseAttr attrB = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(bossB.Param);
    if (attrB == null)
      return -1;
    // Example: levels 30 and 50 give -1, 50 and 30 give 1, and equal levels give 0.
    return attrA.Level < attrB.Level ? -1 : (attrA.Level != attrB.Level ? 1 : 0);
  }

  /// <summary>
  /// Shows the time until the selected boss respawns, or hides the label once that time has passed.
  /// </summary>
  private void UpdateCountDownTime(object o)
  {
    DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
    // Ticks within the same second as the last pass return early, so the label is touched at most
    // once per second.
    if (curDateTime.Second == this.nTime1)
      return;
    this.nTime1 = curDateTime.Second;
    long bossRespawnTime = this.BossData.GetBossRespawnTime(this.CurSelectId);
    // A respawn time earlier than server time means the boss is up; if the label is already
    // hidden, nothing is done.
    if (bossRespawnTime < ServerTimeHelper.CurServerTime)
    {
      if (!this.m_countDownLabel.gameObject.activeSelf)
        return;
      this.m_countDownLabel.gameObject.SetActive(false);
    }
    else
    {
      this.m_countDownLabel.gameObject.SetActive(true);
      // Dictionary entry 30001105 is formatted with the remaining-time string from UITool.
      UIManager.SetLabel(this.m_countDownLabel, StrDictionary.GetClientDictionaryString(30001105u, (object) UITool.GetLeftTimeString(bossRespawnTime)));
    }
  }

  /// <summary>
  /// Counts down to EndTime, showing units from the largest non-zero one downward, and switches to
  /// a fixed ended text after that.
  /// </summary>
  private void UpdateEndTime(object o)
  {
    if (this.vClientConfig == null)
      return;
    // Built from year, month and day only, so EndTime falls at midnight of the open day plus Param
    // days.
    DateTime openDay = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
    this.EndTime = openDay.AddDays((double) this.vClientConfig.Param);
    DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
    if (this.EndTime > curDateTime)
    {
      this.bEnd = false;
      TimeSpan timeSpan = this.EndTime - curDateTime;
      // Skips the rebuild while the seconds part is unchanged since the last write.
      if (this.m_lastSecond == timeSpan.Seconds)
        return;
      // Example: a span of 1 day 2 h 3 m 4 s shows all four units; 0 days 0 h 5 m 9 s shows only
      // minutes and seconds.
      if (timeSpan.Days != 0)
        this.m_TimeLabel.text = timeSpan.Days.ToString() + Utils.Day + timeSpan.Hours.ToString() + Utils.Hour + timeSpan.Minutes.ToString() + Utils.Minute + timeSpan.Seconds.ToString() + Utils.Second;
      else if (timeSpan.Hours != 0)
        this.m_TimeLabel.text = timeSpan.Hours.ToString() + Utils.Hour + timeSpan.Minutes.ToString() + Utils.Minute + timeSpan.Seconds.ToString() + Utils.Second;
      else if (timeSpan.Minutes != 0)
        this.m_TimeLabel.text = timeSpan.Minutes.ToString() + Utils.Minute + timeSpan.Seconds.ToString() + Utils.Second;
      else
        this.m_TimeLabel.text = timeSpan.Seconds.ToString() + Utils.Second;
      this.m_lastSecond = timeSpan.Seconds;
    }
    else
    {
      // Past the end, the ended text is written on the first tick only.
      if (this.bEnd)
        return;
      this.bEnd = true;
      this.m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1667049U);
    }
  }

  /// <summary>
  /// First pass takes the first eligible row whose kill flag is set and whose reward data is still
  /// 0 or less. The fallback takes the last eligible row at or below the player's level, and 1 is
  /// used if neither pass finds a row.
  /// </summary>
  private int GetSelectId()
  {
    int selectId = -1;
    List<Tab_WorldBoss> listData = DataInstance<Tab_WorldBoss>.Instance.ListData;
    for (int index = 0; index < listData.Count; ++index)
    {
      // Class / 100 == 1 is integer division, so any Class from 100 to 199 counts as eligible here
      // and in InitUnitList.
      if (listData[index].Class / 100 == 1 && listData[index].IsFirstKillShow && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId) listData[index].WorldBossKillMFid) && GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId) listData[index].GetRewardMdId) <= 0)
      {
        selectId = listData[index].Id;
        break;
      }
    }
    if (selectId == -1)
    {
      // Example: at player level 45, with eligible rows of levels 20, 40 and 60 in list order, the
      // level-40 boss is chosen.
      int level = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
      for (int index = 0; index < listData.Count; ++index)
      {
        if (listData[index].Class / 100 == 1 && listData[index].IsFirstKillShow)
        {
          Tab_RoleBaseAttr dataById = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(listData[index].Param);
          if (dataById != null)
          {
            // Stops at the first eligible row above the player's level, so later rows are not
            // considered even if their level is lower.
            if (dataById.Level > level)
              break;
            selectId = listData[index].Id;
          }
        }
      }
    }
    if (selectId == -1)
      selectId = 1;
    return selectId;
  }

  /// <summary>
  /// Also the handler for Event_UpdateBossFirstKill, so a first-kill update rebuilds the tabs,
  /// model and right panel together.
  /// </summary>
  private void UpdateInterface()
  {
    if (this.CurSelectId <= 0)
    {
      LogModule.ErrorLog("選中的boss id異常");
    }
    else
    {
      this.InitUnitList();
      this.InitModel();
      this.InitRightPanel();
    }
  }

  /// <summary>
  /// Reuses grid children by position, creates tabs from m_bossPref when too few exist, and hides
  /// any extra children. Each tab is renamed to its boss id, which the click, centering and sort
  /// code parse back.
  /// </summary>
  private void InitUnitList()
  {
    int tabCount = 0;
    List<Tab_WorldBoss> listData = DataInstance<Tab_WorldBoss>.Instance.ListData;
    for (int index = 0; index < listData.Count; ++index)
    {
      if (listData[index].Class / 100 == 1 && listData[index].IsFirstKillShow)
      {
        DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(listData[index].Param);
        GameObject gameObject = null;
        if (tabCount < this.m_bossTabGrid.transform.childCount)
          gameObject = this.m_bossTabGrid.transform.GetChild(tabCount).gameObject;
        if (gameObject == null)
        {
          gameObject = UnityEngine.Object.Instantiate<GameObject>(this.m_bossPref);
          // Local transforms are reset after parenting so a new tab sits at the grid's origin and
          // scale before Reposition lays it out.
          gameObject.transform.parent = this.m_bossTabGrid.transform;
          gameObject.transform.localPosition = Vector3.zero;
          gameObject.transform.localRotation = Quaternion.identity;
          gameObject.transform.localScale = Vector3.one;
        }
        // RealIndex is copied onto the tab component because the arrow buttons look tabs up by it.
        BossFirstKillTab bossTab = this.CheckAndAddComp<BossFirstKillTab>(gameObject);
        bossTab.Init(listData[index].Id);
        bossTab.RealIndex = listData[index].RealIndex;
        gameObject.SetActive(true);
        // Assigning onClick replaces any earlier handler, so reused tabs do not accumulate
        // listeners.
        UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(this.OnBossUnitBtnClick);
        gameObject.name = listData[index].Id.ToString();
        bossTab.SetButtonSelect(listData[index].Id == this.CurSelectId);
        ++tabCount;
      }
    }
    for (int index = tabCount; index < this.m_bossTabGrid.transform.childCount; ++index)
    {
      Transform child = this.m_bossTabGrid.transform.GetChild(index);
      child.gameObject.SetActive(false);
      // Hidden tabs are renamed "-1": OnBossUnitBtnClick rejects negative ids, and GetTabTransform
      // and JumpToButton require ids above 0.
      child.name = "-1";
    }
    // Reposition applies the custom level sort and lays out only the active tabs.
    this.m_bossTabGrid.Reposition();
  }

  /// <summary>
  /// Sets the boss name and creates a fresh fake object from BossFirstKillFakeObjID; clearing
  /// AnimaLogic makes UpdateAnima pick up the new model's animation.
  /// </summary>
  private void InitModel()
  {
    Tab_WorldBoss boss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(this.CurSelectId);
    if (boss == null)
      return;
    Tab_RoleBaseAttr bossAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(boss.Param);
    if (bossAttr == null)
      return;
    UIManager.SetLabel(this.m_NameLabel, bossAttr.Name);
    this.FakeObj = new FakeObject();
    this.AnimaLogic = null;
    this.FakeObj.initFakeObject(boss.BossFirstKillFakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
  }

  /// <summary>
  /// After AnimaTime, takes the animation logic from the model once it is available and plays the
  /// start motion of the boss's ShowSkill. If the logic is not ready yet, AnimaTime is not
  /// advanced, so the check repeats on the next frame.
  /// </summary>
  private void UpdateAnima()
  {
    if ((double) this.AnimaTime >= (double) Time.time)
      return;
    if (this.AnimaLogic == null && this.FakeObj != null && this.FakeObj.ObjAnim != null && this.FakeObj.ObjAnim.AnimLogic != null)
      this.AnimaLogic = this.FakeObj.ObjAnim.AnimLogic;
    if (this.AnimaLogic != null)
    {
      Tab_WorldBoss boss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(this.CurSelectId);
      if (boss != null)
      {
        Tab_SkillEx showSkill = DataInstance<Tab_SkillEx>.Instance.GetDataById(boss.ShowSkill);
        if (showSkill != null)
        {
          if ((UnityEngine.Object) this.AnimaLogic.Animation == (UnityEngine.Object) null)
            LogModule.ErrorLog("xxxxx");
          else
            this.AnimaLogic.Play(showSkill.SatrtMotionId);
        }
      }
      // Example: a play at Time.time 10 schedules the next one at 18.
      this.AnimaTime = Time.time + 8f;
    }
  }

  /// <summary>
  /// Reselects the clicked tab, rebuilds the right panel and model, and centers the strip. Near
  /// either end it centers on a neighbour, so the end tabs are not pulled to the middle. With 8
  /// tabs, clicking RealIndex 1 or 2 centers on RealIndex 3, and clicking 7 or 8 centers on
  /// RealIndex 6.
  /// </summary>
  public void OnBossUnitBtnClick(GameObject go)
  {
    GameManager.gameManager.SoundManager.PlaySoundEffect(22021U);
    int bossId;
    if (!int.TryParse(go.name, out bossId) || bossId < 0)
      return;
    Tab_WorldBoss boss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossId);
    if (boss == null)
      return;
    this.ClearAllButton();
    this.CheckAndAddComp<BossFirstKillTab>(go).SetButtonSelect(true);
    this.CurSelectId = bossId;
    this.InitRightPanel();
    this.InitModel();
    if (boss.RealIndex == 1 || boss.RealIndex == 2)
    {
      if ((bool) this.GetTabTransform(3))
        this.CenterOnChild.CenterOn(this.GetTabTransform(3));
    }
    else if (boss.RealIndex == this.m_bossTabGrid.transform.childCount || boss.RealIndex == this.m_bossTabGrid.transform.childCount - 1)
    {
      if ((bool) this.GetTabTransform(this.m_bossTabGrid.transform.childCount - 2))
        this.CenterOnChild.CenterOn(this.GetTabTransform(this.m_bossTabGrid.transform.childCount - 2));
    }
    else
      this.CenterOnChild.CenterOn(go.transform);
    // The show skill plays 2 seconds after the new selection.
    this.AnimaTime = Time.time + 2f;
  }

  /// <summary>
  /// Fills the top grid with first-kill rewards and the bottom grid with per-kill rewards, skipping
  /// ids of -1 and reusing children as InitUnitList does, then refreshes the buttons.
  /// </summary>
  private void InitRightPanel()
  {
    Tab_WorldBoss boss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(this.CurSelectId);
    if (boss == null)
      return;
    int topCount = 0;
    for (int index = 0; index < boss.FirstKillItemIDList.Count; ++index)
    {
      if (boss.FirstKillItemIDList[index] != -1)
      {
        GameObject gameObject = null;
        if (topCount < this.m_itemTopGrid.transform.childCount)
          gameObject = this.m_itemTopGrid.transform.GetChild(topCount).gameObject;
        if (gameObject == null)
        {
          gameObject = UnityEngine.Object.Instantiate<GameObject>(this.m_itemPref);
          gameObject.transform.parent = this.m_itemTopGrid.transform;
          gameObject.transform.localPosition = Vector3.zero;
          gameObject.transform.localRotation = Quaternion.identity;
          gameObject.transform.localScale = Vector3.one;
        }
        UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(gameObject.transform.Find("SquareItemBig").gameObject);
        CItem cItem = new CItem();
        cItem.ItemId = boss.FirstKillItemIDList[index];
        // The count list is read at the same index as the id list, so it must be at least as long.
        cItem.ItemCount = boss.FirstKillItemCountList[index];
        itemCtrl.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList(3403));
        itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        itemCtrl.transform.Find("Bind").gameObject.SetActive(true);
        gameObject.SetActive(true);
        ++topCount;
        // The same boss's first-kill info is fetched for every reward item, so the killer label
        // and time are rewritten identically on each pass.
        WELTATROBossFirstKillInfo bossFirstKillInfo = this.BossData.GetBossFirstKillInfo(this.CurSelectId);
        bool mainPlayerKilled = false;
        if (bossFirstKillInfo.KillUsers != null && bossFirstKillInfo.KillUsers.Count >= 1)
        {
          // KillTime is treated as milliseconds: times 10000 gives .NET ticks of 100 ns, counted
          // from 0001-01-01.
          DateTime killTime = new DateTime(bossFirstKillInfo.KillTime * 10000L);
          this.m_FirstKillTimeLabel.text = StrDictionary.GetClientDictionaryString(30001103U, (object) killTime.ToString("yyyy/MM/dd HH:mm:ss"));
          string str = "";
          this.m_NoFirstKill.SetActive(false);
          this.m_FirstKill.SetActive(true);
          // The link has the form [url=0_guid] with an underlined name; PlayerBtnOnClick splits on
          // '_' and handles only a leading 0.
          string killerLink = str + "[url=0_" + bossFirstKillInfo.KillUsers[0].Guid.ToString() + "][u]" + bossFirstKillInfo.KillUsers[0].UserName + "[/u][/url]";
          this.m_Url1 = killerLink;
          if (bossFirstKillInfo.KillUsers[0].Guid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
            mainPlayerKilled = true;
          this.m_PlayerListLabel.text = "[34BA45]" + killerLink + "[-]";
          this.m_PlayerListLabel.gameObject.SetActive(true);
          // When someone else killed first, the check mark shows if that kill happened before the
          // config 8001 deadline; when the main player killed first, it shows once the reward data
          // is above 0.
          if (!mainPlayerKilled)
          {
            DateTime firstKillTime = new DateTime(bossFirstKillInfo.KillTime * 10000L);
            DateTime openDay = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
            Tab_ClientConfig endConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(8001);
            DateTime eventEnd = openDay.AddDays((double) endConfig.Param);
            gameObject.transform.Find("GetCheck").gameObject.SetActive(firstKillTime < eventEnd);
          }
          else
          {
            bool rewardClaimed = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId) boss.GetRewardMdId) > 0;
            gameObject.transform.Find("GetCheck").gameObject.SetActive(rewardClaimed);
          }
        }
        else
        {
          // With no killer recorded, the link and check mark are hidden and the no-kill view is
          // shown.
          this.m_NoFirstKill.SetActive(true);
          this.m_FirstKill.SetActive(false);
          this.m_PlayerListLabel.gameObject.SetActive(false);
          gameObject.transform.Find("GetCheck").gameObject.SetActive(false);
        }
      }
    }
    for (int index = topCount; index < this.m_itemTopGrid.transform.childCount; ++index)
      this.m_itemTopGrid.transform.GetChild(index).gameObject.SetActive(false);
    this.m_itemTopGrid.Reposition();
    int bottomCount = 0;
    for (int index = 0; index < boss.KillItemIDList.Count; ++index)
    {
      if (boss.KillItemIDList[index] != -1)
      {
        GameObject gameObject = null;
        if (bottomCount < this.m_itemBottomGrid.transform.childCount)
          gameObject = this.m_itemBottomGrid.transform.GetChild(bottomCount).gameObject;
        if (gameObject == null)
        {
          gameObject = UnityEngine.Object.Instantiate<GameObject>(this.m_itemPref);
          gameObject.transform.parent = this.m_itemBottomGrid.transform;
          gameObject.transform.localPosition = Vector3.zero;
          gameObject.transform.localRotation = Quaternion.identity;
          gameObject.transform.localScale = Vector3.one;
        }
        UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(gameObject.transform.Find("SquareItemBig").gameObject);
        CItem cItem = new CItem();
        cItem.ItemId = boss.KillItemIDList[index];
        cItem.ItemCount = boss.KillItemCountList[index];
        itemCtrl.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList(3403));
        itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        itemCtrl.transform.Find("Bind").gameObject.SetActive(true);
        gameObject.SetActive(true);
        ++bottomCount;
        // The check mark appears only when the kill flag is set and the reward data is above 0.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId) boss.WorldBossKillMFid))
        {
          bool rewardClaimed = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId) boss.GetRewardMdId) > 0;
          gameObject.transform.Find("GetCheck").gameObject.SetActive(rewardClaimed);
        }
        else
          gameObject.transform.Find("GetCheck").gameObject.SetActive(false);
      }
    }
    for (int index = bottomCount; index < this.m_itemBottomGrid.transform.childCount; ++index)
      this.m_itemBottomGrid.transform.GetChild(index).gameObject.SetActive(false);
    this.m_itemBottomGrid.Reposition();
    this.UpdateBtnState();
  }

  /// <summary>
  /// Claim start and end are config 8000 and 8002 days after the open day. Inside that window, a
  /// killed boss gives AlreadyGet or CanGet depending on reward data, and an unkilled one gives
  /// CanNotGet before the 8001 deadline and Missed after it. Outside the window the state is
  /// AlreadyGet if claimed, otherwise Missed. Example: with offsets 0, 7 and 10, an unkilled boss
  /// on day 8 shows Missed.
  /// </summary>
  private void UpdateBtnState()
  {
    BossFirstKillPanel.EBtnState ebtnState = BossFirstKillPanel.EBtnState.CanNotGet;
    Tab_WorldBoss boss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(this.CurSelectId);
    if (boss == null)
      return;
    DateTime openDay = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
    Tab_ClientConfig startConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(8000);
    DateTime claimStart = openDay.AddDays((double) startConfig.Param);
    Tab_ClientConfig closeConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(8002);
    DateTime claimEnd = openDay.AddDays((double) closeConfig.Param);
    DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
    // Both bounds are strict, so the exact start or end instant counts as outside the window.
    if (claimEnd > curDateTime && claimStart < curDateTime)
    {
      if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId) boss.WorldBossKillMFid))
      {
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId) boss.GetRewardMdId) > 0)
          ebtnState = BossFirstKillPanel.EBtnState.AlreadyGet;
        else
          ebtnState = BossFirstKillPanel.EBtnState.CanGet;
      }
      else
      {
        Tab_ClientConfig endConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(8001);
        if (openDay.AddDays((double) endConfig.Param) > curDateTime)
          ebtnState = BossFirstKillPanel.EBtnState.CanNotGet;
        else
          ebtnState = BossFirstKillPanel.EBtnState.Missed;
      }
    }
    else if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId) boss.GetRewardMdId) > 0)
      ebtnState = BossFirstKillPanel.EBtnState.AlreadyGet;
    else
      ebtnState = BossFirstKillPanel.EBtnState.Missed;
    this.m_CanGetBtn.SetActive(ebtnState == BossFirstKillPanel.EBtnState.CanGet);
    // The CanNotGet button is always hidden; that state only moves the go button to x 374, while
    // every other state places it at x 248.
    this.m_CanNotGetBtn.SetActive(false);
    if (ebtnState == BossFirstKillPanel.EBtnState.CanNotGet)
      this.m_GoBtn.transform.localPosition = new Vector3(374f, -242f, 0.0f);
    else
      this.m_GoBtn.transform.localPosition = new Vector3(248f, -242f, 0.0f);
    this.m_AlreadyGetBtn.SetActive(ebtnState == BossFirstKillPanel.EBtnState.AlreadyGet);
    this.m_MissedBtn.SetActive(ebtnState == BossFirstKillPanel.EBtnState.Missed);
  }

  /// <summary>
  /// Deselects every tab, hidden ones included, before a single tab is selected.
  /// </summary>
  private void ClearAllButton()
  {
    for (int index = 0; index < this.m_bossTabGrid.transform.childCount; ++index)
    {
      Transform child = this.m_bossTabGrid.transform.GetChild(index);
      this.CheckAndAddComp<BossFirstKillTab>(child.gameObject).SetButtonSelect(false);
    }
  }

  /// <summary>
  /// Returns the tab whose boss RealIndex matches, or null; tabs named "-1" fail the id check and
  /// are never returned.
  /// </summary>
  private Transform GetTabTransform(int realIndex)
  {
    Transform tabTransform = null;
    for (int index = 0; index < this.m_bossTabGrid.transform.childCount; ++index)
    {
      Transform child = this.m_bossTabGrid.transform.GetChild(index);
      int bossId;
      if (int.TryParse(child.gameObject.name, out bossId) && bossId > 0)
      {
        Tab_WorldBoss boss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossId);
        if (boss != null && boss.RealIndex == realIndex)
          return child;
      }
    }
    return tabTransform;
  }

  /// <summary>
  /// After layout, repeats OnBossUnitBtnClick's selection steps for CurSelectId. At the ends it
  /// centers on RealIndex 2 and childCount - 1 rather than 3 and childCount - 2.
  /// </summary>
  private IEnumerator JumpToButton()
  {
    yield return new WaitForEndOfFrame();
    GameObject selectButton = null;
    for (int j = 0; j < this.m_bossTabGrid.transform.childCount; ++j)
    {
      Transform child = this.m_bossTabGrid.transform.GetChild(j);
      int bossId;
      if (int.TryParse(child.gameObject.name, out bossId) && bossId > 0 && bossId == this.CurSelectId)
      {
        selectButton = child.gameObject;
        Tab_WorldBoss boss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossId);
        if (boss != null)
        {
          this.ClearAllButton();
          this.CheckAndAddComp<BossFirstKillTab>(selectButton).SetButtonSelect(true);
          this.CurSelectId = bossId;
          this.InitRightPanel();
          this.InitModel();
          if (boss.RealIndex == 1)
          {
            if ((bool) this.GetTabTransform(2))
              this.CenterOnChild.CenterOn(this.GetTabTransform(2));
          }
          else if (boss.RealIndex == this.m_bossTabGrid.transform.childCount)
          {
            if ((bool) this.GetTabTransform(this.m_bossTabGrid.transform.childCount - 1))
              this.CenterOnChild.CenterOn(this.GetTabTransform(this.m_bossTabGrid.transform.childCount - 1));
          }
          else
            this.CenterOnChild.CenterOn(selectButton.transform);
          this.AnimaTime = Time.time + 2f;
        }
      }
    }
  }

  public void OnClickHelp()
  {
    GameManager.gameManager.SoundManager.PlaySoundEffect(21042U);
    // Literal backslash-n sequences in the dictionary text become real line breaks.
    HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(30001112U).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(13001U), NGUIText.Alignment.Left, 0);
  }

  public void OnGotoBtnClick()
  {
    GameManager.gameManager.SoundManager.PlaySoundEffect(22021U);
    // Asks to travel to the selected boss, then fires an event to close the bottom-right menu.
    this.BossData.RequestGotoWorldBoss(this.CurSelectId);
    CEventManager.Instance.FireEvent(EEventType.Event_CloseBottomRightMenuByWorldBoss);
  }

  public void OnReceiveBtnClick()
  {
    GameManager.gameManager.SoundManager.PlaySoundEffect(22021U);
    // No local state changes here; the panel redraws only when Event_UpdateBossFirstKill reaches
    // UpdateInterface.
    CG_GetBossFirstKillReward_Ask data = new CG_GetBossFirstKillReward_Ask();
    data.BossId = this.CurSelectId;
    NetworkSystem.Instance.SendMessage(data);
  }

  /// <summary>
  /// Selects the tab whose RealIndex is one lower; at the first tab nothing matches, so nothing
  /// happens.
  /// </summary>
  private void LeftBtnOnClick()
  {
    Tab_WorldBoss boss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(this.CurSelectId);
    if (boss == null)
      return;
    int realIndex = boss.RealIndex - 1;
    GameObject go = null;
    for (int index = 0; index < this.m_bossTabGrid.transform.childCount; ++index)
    {
      go = this.m_bossTabGrid.transform.GetChild(index).gameObject;
      if (this.CheckAndAddComp<BossFirstKillTab>(go).RealIndex == realIndex)
        this.OnBossUnitBtnClick(go);
    }
  }

  /// <summary>
  /// Mirror of LeftBtnOnClick, moving one RealIndex higher.
  /// </summary>
  private void RightBtnOnClick()
  {
    Tab_WorldBoss boss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(this.CurSelectId);
    if (boss == null)
      return;
    int realIndex = boss.RealIndex + 1;
    GameObject go = null;
    for (int index = 0; index < this.m_bossTabGrid.transform.childCount; ++index)
    {
      go = this.m_bossTabGrid.transform.GetChild(index).gameObject;
      if (this.CheckAndAddComp<BossFirstKillTab>(go).RealIndex == realIndex)
        this.OnBossUnitBtnClick(go);
    }
  }

  /// <summary>
  /// Reads the link under the last touch. The player's own guid opens and caches UI 861; any other
  /// guid has its link position saved for chat placement and the player's info requested.
  /// </summary>
  public void PlayerBtnOnClick()
  {
    GameManager.gameManager.SoundManager.PlaySoundEffect(22003U);
    string urlAtPosition = this.m_PlayerListLabel.GetUrlAtPosition(UICamera.lastWorldPosition);
    Vector3 Position = Vector3.zero;
    if (string.IsNullOrEmpty(urlAtPosition))
      return;
    string[] strArray = urlAtPosition.Split('_');
    // Only the "0" prefix produced in InitRightPanel is handled; a non-numeric prefix makes
    // int.Parse throw.
    if (0 != int.Parse(strArray[0]))
      return;
    long playerGuid = long.Parse(strArray[1]);
    if (Singleton<ObjManager>.Instance.MainPlayer.GUID == playerGuid)
    {
      UIManager.AddCacheUIInfoToUI(861);
      UIManager.ShowUI(861);
    }
    else
    {
      ChatTool.GetUrlPositionInLabel(this.m_PlayerListLabel, this.m_Url1, out Position);
      // Converts the link position from label-local space, through world space, into the first
      // UIRoot's local space.
      Position = UIRoot.list[0].transform.InverseTransformPoint(this.m_PlayerListLabel.cachedTransform.TransformPoint(Position));
      NetworkSystem.Instance.SendMessage(new CG_CheckOtherPlayerInfo()
      {
        Guid = playerGuid,
        isRight = false
      });
      GameManager.gameManager.PlayerDataPool.ChatUrlPosition = Position;
    }
  }

  /// <summary>
  /// Chosen by UpdateBtnState; CanNotGet has no visible button and only shifts the go button.
  /// </summary>
  private enum EBtnState
  {
    CanGet,
    CanNotGet,
    AlreadyGet,
    Missed,
  }
}
