/*
 * Drives the personal world boss panel. It builds a list of boss units from the Tab_WorldBoss rows
 * whose Class / 100 equals CurClassId, picks one automatically, and fills the right side with that
 * boss's drop items, 3D model, fatigue count, join count and red point. CurSelectId is the shared
 * state: a unit click sets it, and InitRightPanel redraws every dependent part from it. Awake
 * resolves all widgets, builds the list, then calls OnEnable and Start itself. Update plays the
 * boss's show skill on a timer and redraws a countdown read from a mission value that holds a
 * DDHHMMSS refresh stamp times ten plus an add count in its last digit.
 */
using Games.GlobeDefine;
using Garrevex;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Games.Animation_Modle;
using Games.FakeObject;

class FreeBossPanelUILogic : ComponentBase
{
    /// <summary>
    /// Boss class that InitUnitList filters on. A Tab_WorldBoss row belongs to the list when Class
    /// / 100 equals this value, so Class 105 matches 1. Awake sets it before the list is built.
    /// </summary>
    int CurClassId = -1;
    /// <summary>
    /// Id of the selected Tab_WorldBoss row. The right-panel methods, the red point check and the
    /// goto request all read it, so it must be set before InitRightPanel runs.
    /// </summary>
    int CurSelectId = -1;
    /// <summary>
    /// Stays true until the first unit selection. That first selection comes from SelectMonster
    /// rather than a tap, so it plays no tab sound.
    /// </summary>
    bool IsFirst = true;

    /// <summary>
    /// Five string ids for the boss attribute tip. They pair by index with the five values
    /// InitBossInfoPanel puts in m_AttrNum: MaxHP, PAttack, PMDefense, Hit and Dodge.
    /// </summary>
    List<int> m_StrId = new List<int>();
    List<long> m_AttrNum = new List<long>();
    /// <summary>
    /// Local position passed to the attribute tip when InitBossInfoPanel opens it.
    /// </summary>
    Vector3 m_AttrTipPos = new Vector3(-58f, -48f, 0f);

    GameObject UnitPrefab;
    UIGrid UnitList;

    UIScrollView ScrollView;
    UICenterOnChild CenterOnChild;

    UILabel TireLabel;
    GameObject TireFree;
    UILabel infoLabel;
    UILabel cdLabel;
    GameObject DropPanel;
    GameObject SubPanel2;

    UIScrollView m_AwardItemSV;
    UIGrid m_AwardItemGrid;
    GameObject m_AwardItem;

    GameObject m_ShopRedPoint;
    public UITexture FakeObjTexture;

    GameObject m_RedPoint;

    /// <summary>
    /// Model shown for the selected boss. InitModel creates it lazily and reloads it only when the
    /// selected boss uses a different fake object id.
    /// </summary>
    FakeObject FakeObj = null;
    /// <summary>
    /// Time.time after which UpdateAnima may next play the show skill. Selecting a unit pushes it
    /// two seconds out, and each play pushes it eight seconds out.
    /// </summary>
    float AnimaTime = 0f;
    /// <summary>
    /// Cached animation logic of FakeObj. It is cleared when the model is reloaded, so UpdateAnima
    /// picks up the new one.
    /// </summary>
    AnimationLogic AnimaLogic = null;
    /// <summary>
    /// Seconds part last drawn in the countdown; -1 forces the next tick to redraw.
    /// </summary>
    int m_lastSecond = -1;

    WorldBossData BossData { get { return GameManager.gameManager.PlayerDataPool.WorldBossData; } }

    string m_CDStr1;
    string m_CDStr2;

    /// <summary>
    /// Join count captured when a countdown starts, or -1 when none is held. After the countdown
    /// ends or the add count changes, InitInfolabel shows this value plus one.
    /// </summary>
    int m_CanJoinCount = -1;
    /// <summary>
    /// Denominator of the add-count label; GetCounLabel draws MaxAddCount minus the used count over
    /// it.
    /// </summary>
    const int MaxAddCount = 2;
    /// <summary>
    /// Last add-count digit read from EMD_FreeBossHaveAddCount. UpdateTime compares against it to
    /// notice a change.
    /// </summary>
    int m_CanAddCount = -1;

    /// <summary>
    /// Order matters here. Widgets must be resolved before the grid is configured, CurClassId must
    /// be set before InitUnitList filters on it, and the custom sort must be installed before the
    /// list's Reposition. Start's SelectMonster also needs the built list.
    /// </summary>
    public override void Awake()
    {
        m_CDStr1 = StrDictionary.GetClientDictionaryString(2020226);
        m_CDStr2 = StrDictionary.GetClientDictionaryString(2020224);
        this.m_StrId.Add(0);
        this.m_StrId.Add(30);
        this.m_StrId.Add(31);
        this.m_StrId.Add(5);
        this.m_StrId.Add(6);

        InitAttribute();
        InitButton();

        CurClassId = (int)NationBoss_Type.NBT_Person;
        CurSelectId = (int)WorldBossLevel.WBL_1;

        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = this.OnCustomCompare;
        InitUnitList();
        OnEnable();
        Start();

        base.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Not assigned in this class. When it is set, OpenShopBtn asks it to refresh its red point.
    /// </summary>
    public WorldBossUILogic m_Logic;
    /// <summary>
    /// Resolves each widget either by child path or by index into the AttributeList on this object,
    /// and wires the first-recharge and shop buttons. The indices used here must match how that
    /// AttributeList is filled on the panel.
    /// </summary>
    void InitAttribute()
    {
        ScrollView = transform.Find("LeftRoot/LeftList/Scroll View").GetComponent<UIScrollView>();
        UnitList = ScrollView.transform.Find("List").GetComponent<UIGrid>();
        CenterOnChild = UnitList.transform.GetComponent<UICenterOnChild>();
        // Centering on a child is turned off; SelectMonster positions the list itself through a
        // scroll offset.
        CenterOnChild.enabled = false;
        // The template unit sits inside the grid, so it is itself one of the grid's children, and
        // InitUnitList reuses and renames it like any other entry.
        UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;

        TireLabel = transform.Find("RightBottomRoot/Tire").GetComponent<UILabel>();

        infoLabel = transform.Find("LeftBottomRoot/Tips").GetComponent<UILabel>();

        DropPanel = transform.Find("RightRoot/DropPanel").gameObject;
        SubPanel2 = DropPanel.transform.Find("SubDropPanel2").gameObject;

        m_RedPoint = transform.Find("RightBottomRoot/EnterBtn/RedPoint").gameObject;

        AttributeList attList = transform.GetComponent<AttributeList>();
        attList.m_lstUIButton[3].onClick.Add(new EventDelegate(GoToFirstRechargeOnClick));
        attList.m_lstUIButton[4].onClick.Add(new EventDelegate(OpenShopBtn));

        TireFree = attList.m_lstGameObj[1];
        m_ShopRedPoint = attList.m_lstGameObj[2];

        m_AwardItemSV = attList.m_lstGameObj[4].GetComponent<UIScrollView>();
        m_AwardItemGrid = attList.m_lstGameObj[5].GetComponent<UIGrid>();
        m_AwardItem = attList.m_lstGameObj[6];

        cdLabel = attList.m_lstLabel[1];
    }

    /// <summary>
    /// Disables the tips label's collider so the label takes no touches; InitInfolabel sets the
    /// label text.
    /// </summary>
    void UpdateInfoLabel()
    {
        BoxCollider cp = infoLabel.GetComponent<BoxCollider>();
        if (cp != null)
            cp.enabled = false;
    }

    void GoToFirstRechargeOnClick()
    {
        UIManager.ShowUI((int) UIWindowId.UW_1st_Recharge_NewVersion);
    }

    /// <summary>
    /// Wires the boss-info and goto buttons. The AttributeList here comes from GetAttrList, while
    /// InitAttribute reads the component directly.
    /// </summary>
    void InitButton()
    {
        AttributeList attList = GetAttrList();
        EventDelegate.Add(attList.m_lstUIButton[1].onClick, OnBossInfoBtnClick);
        EventDelegate.Add(attList.m_lstUIButton[2].onClick, OnGotoBtnClick);
    }

    /// <summary>
    /// Awake calls this after OnEnable. It sets the shop red point, seeds m_CanAddCount from the
    /// add-count digit, then selects a boss automatically.
    /// </summary>
    void Start()
    {
        if (GameManager.gameManager.UpAndRedPointManager.CheckEquipExchange(false))
        {
            m_ShopRedPoint.SetActive(true);
        }
        else
        {
            m_ShopRedPoint.SetActive(false);
        }

        // The mission value keeps the add count in its last decimal digit, so 152030401 gives 1.
        m_CanAddCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FreeBossHaveAddCount) % 10;

        SelectMonster();

        UpdateInfoLabel();
    }

    /// <summary>
    /// Plays the drop panel's entry animation, shows a model created earlier again, and redraws the
    /// right panel for the current selection. It also listens for item updates so the red point
    /// follows inventory changes; OnDisable removes that listener.
    /// </summary>
    public override void OnEnable()
    {
        UIAnimationUtil.Animation_7(SubPanel2, 40, 0.15f);

        if (this.FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }

        InitRightPanel();

        UIManager.AddCacheUIInfo((int)UIWindowId.UW_Main_Copy);

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateRedPoint);
    }

    public override void Update()
    {
        UpdateAnima();

        UpdateTime();
    }

    bool bEnd = false;
    string m_TimeStr;
    /// <summary>
    /// Marks that a countdown has run. The first tick after it ends, or after the add count
    /// changes, then refreshes the info label once and clears this flag.
    /// </summary>
    bool bTrigger = false;
    /// <summary>
    /// True while cdLabel shows a countdown; InitInfolabel leaves cdLabel alone while it is set.
    /// </summary>
    bool bUpdateCD = false;
    /// <summary>
    /// Last refresh stamp seen; a different stamp restarts the countdown state.
    /// </summary>
    int m_LastRefreshTime = -1;
    /// <summary>
    /// Splits the mission value into a refresh stamp and an add count; 152030401 gives stamp
    /// 15203040 and count 1. With a positive stamp, it counts down to the stamp's time and redraws
    /// cdLabel whenever the seconds part changes. Once the end time has passed, it stops the
    /// countdown and refreshes the info label once.
    /// </summary>
    void UpdateTime()
    {
        int nValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FreeBossHaveAddCount);
        int nRefreshTime = nValue / 10;
        int nCount = nValue % 10;

        // A changed count after a countdown has run means the refresh happened. The join-count
        // text is then redrawn from the cached m_CanJoinCount, and the cache is dropped.
        if (m_CanAddCount != nCount)
        {
            m_CanAddCount = nCount;
            if (bTrigger)
            {
                InitInfolabel(true);
                m_CanJoinCount = -1;
                bTrigger = false;
            }
        }


        // A zero or negative stamp means no pending refresh, so no countdown is drawn and
        // InitInfolabel may write cdLabel.
        if (nRefreshTime <= 0)
        {
            bUpdateCD = false;
            return;
        }

        // A new stamp clears the end flag and forces the first redraw.
        if (m_LastRefreshTime != nRefreshTime)
        {
            m_LastRefreshTime = nRefreshTime;
            bEnd = false;
            m_lastSecond = -1;
        }

        DateTime dt = ServerTimeHelper.GetCurDateTime().AddHours(-MissionGlobalDefine.End_Time);
        // The stamp is read as DDHHMMSS, and the month is the previous, current or next month of
        // the shifted current time, whichever puts the stamp nearest to it. For example, 15203040
        // means day 15 at 20:30:40.
        DateTime endTime = GetNearestStampTime(dt, nRefreshTime);

        // bEnd blocks the countdown after the end time has passed once, until a new stamp
        // arrives. Within this branch it is
        // always left false, so only the else branch below can set it.
        if (endTime >= dt && !bEnd)
        {
            if (endTime.Day != dt.Day)
            {
                bEnd = true;
            }

            bUpdateCD = true;
            bEnd = false;
            bTrigger = true;

            // The join count is cached when a countdown starts, so InitInfolabel can later show it
            // plus one.
            if (m_CanJoinCount == -1)
            {
                m_CanJoinCount = BossData.GetFreeBossCanJoinCount(EMissionDataId.EMD_FreeBossCanJoinCount);
            }
            TimeSpan sp = endTime - dt;

            // Redraws only when the seconds part changes, which limits string building to once per
            // second.
            if (m_lastSecond != sp.Seconds)
            {
                StringBuilder sb = MyStrBuilder.Get();
                // Leading zero units are dropped. For 0 days, 1 hour, 5 minutes and 3 seconds,
                // only hours, minutes and seconds are written, each followed by its unit string.
                if (sp.Days != 0)
                {
                    sb.Append(sp.Days);
                    sb.Append(Utils.Day);
                    sb.Append(sp.Hours);
                    sb.Append(Utils.Hour);
                    sb.Append(sp.Minutes);
                    sb.Append(Utils.Minute);
                    sb.Append(sp.Seconds);
                    sb.Append(Utils.Second);
                }
                else if (sp.Hours != 0)
                {
                    sb.Append(sp.Hours);
                    sb.Append(Utils.Hour);
                    sb.Append(sp.Minutes);
                    sb.Append(Utils.Minute);
                    sb.Append(sp.Seconds);
                    sb.Append(Utils.Second);
                }
                else if (sp.Minutes != 0)
                {
                    sb.Append(sp.Minutes);
                    sb.Append(Utils.Minute);
                    sb.Append(sp.Seconds);
                    sb.Append(Utils.Second);
                }
                else
                {
                    sb.Append(sp.Seconds);
                    sb.Append(Utils.Second);
                }

                m_TimeStr = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_lastSecond = sp.Seconds;

                // m_CDStr1 takes the add-count label and the remaining time as its two format
                // arguments.
                cdLabel.text = string.Format(m_CDStr1, GetCounLabel(nCount), m_TimeStr);
            }
        }
        else
        {
            // Reached when the end time has passed or the countdown was already ended. It stops
            // the countdown and, if one had run, refreshes the info label once.
            bUpdateCD = false;
            bEnd = true;
            if (bTrigger)
            {
                InitInfolabel(true);
                m_CanJoinCount = -1;
                bTrigger = false;
            }
            
        }
    }

    /// <summary>
    /// Builds the stamp's time in the month before now, the month of now and the month after, and
    /// returns the candidate closest to now. Months that lack the day are skipped, such as day 31
    /// in a 30-day month. If no candidate month has the day, DateTime.MinValue is returned; it lies
    /// before now, so UpdateTime ends the countdown.
    /// </summary>
    private static DateTime GetNearestStampTime(DateTime now, int nStamp)
    {
        int nDay = nStamp / 1000000;
        DateTime best = DateTime.MinValue;
        bool bFound = false;
        for (int i = -1; i <= 1; i++)
        {
            DateTime month = new DateTime(now.Year, now.Month, 1).AddMonths(i);
            if (nDay < 1 || nDay > DateTime.DaysInMonth(month.Year, month.Month))
                continue;
            // Digits from the right are seconds, minutes, hours, then day. For 15203040: 203040 /
            // 10000 gives hour 20, 3040 / 100 gives minute 30, and 40 is the second.
            DateTime t = new DateTime(month.Year, month.Month, nDay, (nStamp % 1000000) / 10000, (nStamp % 10000) / 100, nStamp % 100);
            // The first valid candidate is taken, and a later one replaces it only if it is
            // strictly closer; on a tie the earlier month is kept.
            if (!bFound || Math.Abs((t - now).Ticks) < Math.Abs((best - now).Ticks))
            {
                best = t;
                bFound = true;
            }
        }
        return best;
    }

    /// <summary>
    /// Formats remaining adds over MaxAddCount. A count of 0 gives a green 2/2 and 1 gives a green
    /// 1/2; at 2 or more, the leading number turns red, e.g. 0/2.
    /// </summary>
    string GetCounLabel(int nCountTime)
    {
        if (nCountTime >= MaxAddCount)
            return "[F93F4C]" + (MaxAddCount - nCountTime).ToString() + "[34BA45]/" + MaxAddCount.ToString() + "[-][-]";
        else
            return "[34BA45]" + (MaxAddCount - nCountTime).ToString() + "[34BA45]/" + MaxAddCount.ToString() + "[-][-]";
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateRedPoint);
    }

    /// <summary>
    /// Hides the model when the panel is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        if (this.FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }
    }

    /// <summary>
    /// Unit names hold their Tab_WorldBoss id. Hidden pooled units are named -1 and are rejected by
    /// the negative check, as are names that don't parse and ids with no row. A valid click clears
    /// all highlights, marks this unit, stores its id, redraws the right panel and delays the next
    /// skill animation by two seconds.
    /// </summary>
    public void OnBossUnitBtnClick(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        int vId = -1;
        if (!int.TryParse(go.name, out vId))
        {
            return;
        }
        if (vId < 0)
        {
            return;
        }

        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(vId);
        if (vData == null)
        {
            return;
        }

        // The first selection comes from SelectMonster when the panel opens, so it plays no sound.
        if (IsFirst == false)
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundType.Audio_Tab);

        IsFirst = false;

        ClearAllButton();
        SetButtonSelect(go.transform, true);

        CurSelectId = vId;

        InitRightPanel();

        AnimaTime = Time.time + 2;
    }

    public void OnBossInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundType.Audio_Tab);
        InitBossInfoPanel();
    }

    public void OnGotoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundType.Audio_Enter);
        this.BossData.RequestGotoWorldBoss(CurSelectId, null);
    }

    void EnterAutoCombar(params object[] param)
    {
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
    }


    /// <summary>
    /// Walks the Tab_WorldBoss rows of the current class in table order. It reuses grid children by
    /// index and instantiates the template only when children run out. Each unit is named by its
    /// id, which clicks, sorting and SelectMonster later parse.
    /// </summary>
    void InitUnitList()
    {
        int vIndex = 0;
        List<Tab_WorldBoss> vNationDataList = Garrevex.DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < vNationDataList.Count; i++)
        {
            if (vNationDataList[i].Class / 100 != CurClassId)
            {
                continue;
            }

            GameObject vGo = null;

            if (vIndex < UnitList.transform.childCount)
            {
                vGo = UnitList.transform.GetChild(vIndex).gameObject;
                vGo.SetActive(true);
            }

            if (vGo == null)
            {
                // A new unit is parented under the grid with its local transform reset, so it lays
                // out like the existing ones.
                vGo = GameObject.Instantiate(UnitPrefab) as GameObject;
                vGo.transform.parent = UnitList.transform;
                vGo.transform.localPosition = Vector3.zero;
                vGo.transform.localRotation = Quaternion.identity;
                vGo.transform.localScale = Vector3.one;
            }

            UIEventListener.Get(vGo).onClick = OnBossUnitBtnClick;

            vGo.name = vNationDataList[i].Id.ToString();

            ResetUnit(vGo.transform, vNationDataList[i]);

            vIndex++;
        }

        // Leftover children are hidden and named -1, so clicks and SelectMonster skip them;
        // Reposition then lays out the grid using OnCustomCompare.
        for (int i = vIndex; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);

            trans.gameObject.SetActive(false);

            trans.name = "-1";
        }

        UnitList.Reposition();
    }

    /// <summary>
    /// Draws one unit from its boss row and from the Tab_RoleBaseAttr row named by vData.Param. If
    /// either row is missing, the unit keeps its earlier look. Bosses whose level limit is above
    /// the player's level get a red tone on their level text.
    /// </summary>
    void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (vData == null)
            return;

        Tab_RoleBaseAttr baseData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        if (baseData == null)
            return;

        SetButtonSelect(trans, false);

        bool bFlag = vData.LevelLimit > GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        string vColorStr = bFlag == true ? "[FF5D6BFF]" : "[FFEAC5FF]";

        UILabel vLabel = null;
        Transform tempTrans = null;

        // The Normal background shows only when the player meets the level limit; Danger is hidden
        // in every case.
        Transform bgTrans = trans.Find("Normal");
        if (bgTrans != null)
        {
            bgTrans.gameObject.SetActive(bFlag == false);
            if (bFlag == false)
            {
                tempTrans = bgTrans;
            }
        }

        bgTrans = trans.Find("Danger");
        if (bgTrans != null)
        {
            bgTrans.gameObject.SetActive(false);
        }

        tempTrans = trans.Find("Alive");
        if (tempTrans != null)
        {
            bgTrans = tempTrans.Find("Name");
            if (bgTrans != null)
            {
                vLabel = bgTrans.GetComponent<UILabel>();
                StringBuilder sb = MyStrBuilder.Get();
                // The name label reads the boss name followed by Lv. and the base level, e.g. a
                // name then Lv.120.
                sb.Append(baseData.Name);
                sb.Append("Lv.");
                sb.Append(baseData.Level);
                string vName = sb.ToString();
                MyStrBuilder.Recycle(sb);
                UIManager.SetLabel(vLabel, vName);
                UIManager.SetLabelColor(vLabel, "[FFEAC5FF]");
            }
        }

        tempTrans = trans.Find("Icon");
        if (tempTrans != null)
        {
            UIManager.SetSprite(tempTrans.GetComponent<UISprite>(), vData.Icon);
        }

        tempTrans = trans.Find("Type");
        if (tempTrans != null)
        {
            tempTrans.gameObject.SetActive(false);
        }

        tempTrans = trans.Find("Type2");
        if (tempTrans != null)
        {
            tempTrans.gameObject.SetActive(false);
        }

        tempTrans = trans.Find("BossLevel");
        if (tempTrans != null)
        {
            vLabel = tempTrans.GetComponent<UILabel>();

            GameObject chaofan = tempTrans.Find("Chaofan").gameObject;

            // A limit above 350 is shown as an offset with the Chaofan marker. A limit of 380
            // shows the marker and the prefix, spaces, then 30; a limit of 200 shows the prefix
            // directly followed by 200.
            int vLimit = vData.LevelLimit;
            chaofan.SetActive(vLimit > 350);
            if (vLimit > 350)
            {
                vLimit -= 350;

                StringBuilder sb = MyStrBuilder.Get();
                sb.Append(StrDictionary.GetClientDictionaryString(2012000));
                sb.Append("     ");
                sb.Append(vLimit);
                string tempStr = sb.ToString();
                MyStrBuilder.Recycle(sb);
                vLabel.text = tempStr;
            }
            else
            {
                vLabel.text = StrDictionary.GetClientDictionaryString(2012000) + vLimit.ToString();
            }

            UIManager.SetLabelColor(vLabel, vColorStr);
        }
    }

    /// <summary>
    /// Selecting a unit disables its button so it can't be clicked again, shows Bg/Select and
    /// ButtonSelect, and hides Bg/UnSelect. Unselecting reverses each of these, and any missing
    /// child is skipped.
    /// </summary>
    void SetButtonSelect(Transform trans, bool bSelect)
    {
        UIButton butt = trans.GetComponent<UIButton>();
        if (butt != null)
        {
            butt.isEnabled = !bSelect;
        }

        Transform bgTrans = trans.Find("Bg");
        if (bgTrans != null)
        {
            Transform temp = bgTrans.Find("Select");
            if (temp != null)
            {
                temp.gameObject.SetActive(bSelect);
            }

            temp = bgTrans.Find("UnSelect");
            if (temp != null)
            {
                temp.gameObject.SetActive(!bSelect);
            }
        }

        bgTrans = trans.Find("ButtonSelect");
        if (bgTrans != null)
        {
            bgTrans.gameObject.SetActive(bSelect);
        }
    }

    /// <summary>
    /// Redraws every part that depends on CurSelectId. InitInfolabel gets false, so it reads the
    /// live join count instead of the cached one.
    /// </summary>
    void InitRightPanel()
    {
        InitDropPanel();
        InitModel();
        InitTirelabel();
        InitInfolabel(false);

        UpdateRedPoint();
    }

    /// <summary>
    /// While the boss's kill flag is unset, the TireFree marker replaces the fatigue label.
    /// Otherwise the label shows remaining over maximum, clamped at zero and drawn red at zero; 3
    /// used of 5 shows 2/5.
    /// </summary>
    void InitTirelabel()
    {
        Tab_WorldBoss bossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (bossData != null)
        {
            EMissionFlagId flagId = (EMissionFlagId)bossData.WorldBossKillMFid;
            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(flagId) == false)
            {
                if (TireLabel.gameObject.activeSelf == true)
                {
                    TireLabel.gameObject.SetActive(false);
                }

                if (TireLabel.gameObject.activeSelf == false)
                {
                    TireFree.SetActive(true);
                }

                return;
            }

            int vTireSelfMaxCount = 0;
            int vTireSelfCount = BossData.GetFreeBossSelfTireCount(bossData, out vTireSelfMaxCount);
            int vSelfLeftCount = vTireSelfMaxCount - vTireSelfCount;

            string vLeftCountStr = null;
            if (vSelfLeftCount <= 0)
            {
                vSelfLeftCount = 0;
                vLeftCountStr = ChatTool.SetTextColor("[F93F4C]", vSelfLeftCount.ToString());
            }
            else
            {
                vLeftCountStr = vSelfLeftCount.ToString();
            }

            if (TireLabel.gameObject.activeSelf == false)
            {
                TireLabel.gameObject.SetActive(true);
            }

            if (TireLabel.gameObject.activeSelf == true)
            {
                TireFree.SetActive(false);
            }

            StringBuilder sb = MyStrBuilder.Get();

            sb.Append(vLeftCountStr);
            sb.Append("/");
            sb.Append(vTireSelfMaxCount);
            string temp = sb.ToString();

            MyStrBuilder.Recycle(sb);

            UIManager.SetLabel(TireLabel, ChatTool.SetTextColor("[FBFFFF]", temp));
        }
    }

    /// <summary>
    /// Writes the join count into infoLabel, green when positive and red at zero or below. When
    /// called after a countdown with a cached count, it shows the cache plus one instead of the
    /// live value. While no countdown runs, cdLabel also gets the plain add-count text from
    /// m_CDStr2.
    /// </summary>
    void InitInfolabel(bool bUpdate = false)
    {
        if (DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId) != null)
        {
            int times = BossData.GetFreeBossCanJoinCount(EMissionDataId.EMD_FreeBossCanJoinCount);
            if (bUpdate && m_CanJoinCount != -1)
            {
                times = m_CanJoinCount + 1;
            }

            int useTimes = times;


            StringBuilder sbt = MyStrBuilder.Get();
            if (useTimes <= 0)
            {
                sbt.Append("[F93F4C]");
            }
            else
            {
                sbt.Append("[34BA45]");
            }
            sbt.Append(useTimes);
            sbt.Append("[-]");
            string sCount = sbt.ToString();

            MyStrBuilder.Recycle(sbt);
            string s = StrDictionary.GetClientDictionaryString(2020220, sCount, 1, 1);

            UIManager.SetLabel(infoLabel, s);

            if (bUpdateCD == false)
            {
                int nCountValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FreeBossHaveAddCount) % 10;
                cdLabel.text = string.Format(m_CDStr2, GetCounLabel(nCountValue));
            }
        }
    }

    /// <summary>
    /// Reloads the model only when none is loaded or its id differs from the selected boss's
    /// FakeObjID, so reselecting a boss with the same model keeps it. AnimaLogic is dropped on
    /// reload so UpdateAnima fetches the new logic.
    /// </summary>
    void InitModel()
    {
        Tab_WorldBoss bossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (bossData == null)
        {
            return;
        }

        if (FakeObj == null)
        {
            FakeObj = new FakeObject();
        }

        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != bossData.FakeObjID)
        {
            AnimaLogic = null;
            FakeObj.initFakeObject(bossData.FakeObjID,
                                           GameManager.gameManager.ActiveScene.FakeObjTrans,
                                           GameDefine_Globe.EFakeObjType.MainPlayer, -1,
                                           -1, -1,
                                           -1, -1,
                                           -1, -1,
                                           EFakeObjActivityAvatarType.Type_UIShow,
                                           null, null, -1, -1,
                                           MODEL_BG_TYPE.WORLD_BOSS, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
        }
    }

    /// <summary>
    /// Fills the award grid from the boss's ShowItemIDList and skips negative ids. Grid children
    /// are reused by position, and children past the last shown item are deactivated before the
    /// grid and scroll view are reset.
    /// </summary>
    void InitDropPanel()
    {
        Tab_WorldBoss data = Garrevex.DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (data == null)
        {
            return;
        }

        int index = 0;
        for (int i = 0; i < data.ShowItemIDList.Count; i++)
        {
            int itemId = data.ShowItemIDList[i];
            if (itemId < 0)
            {
                continue;
            }
            GameObject tempItem = UITool.GetOrCreateGo(index, this.m_AwardItemGrid.transform, this.m_AwardItem);
            Games.Item.CItem vItem = new Games.Item.CItem();
            vItem.CleanUp();
            vItem.ItemId = itemId;
            var tempId = Utils.GetBitNumOfItemShowTypeList((int)ShowType.WorldBoss);
            var uiItemCtrl = this.CheckAndAddComp<UIItemCtrl>(tempItem, true, null);
            uiItemCtrl.ChangeItem(vItem, tempId);
            uiItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            uiItemCtrl.SetShowGetWay(false);
            index++;
        }

        UITool.SetChildActiveFalse(index, m_AwardItemGrid.transform);

        this.m_AwardItemGrid.Reposition();
        this.m_AwardItemSV.ResetPosition();
    }

    /// <summary>
    /// Collects the boss's five stats in the order that matches m_StrId, then opens the attribute
    /// tip titled by a dictionary string.
    /// </summary>
    void InitBossInfoPanel()
    {
        Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (data == null)
        {
            return;
        }

        this.m_AttrNum.Clear();
        this.m_AttrNum.Add(data.MaxHP);
        this.m_AttrNum.Add(data.PAttack);
        this.m_AttrNum.Add(data.PMDefense);
        this.m_AttrNum.Add(data.Hit);
        this.m_AttrNum.Add(data.Dodge);

        Singleton<TipsManager>.Instance.ShowBossAttrTips(this.m_AttrTipPos, this.m_StrId, this.m_AttrNum, StrDictionary.GetClientDictionaryString(2050000));
    }

    /// <summary>
    /// Unselects every grid child, hidden ones included, so only the clicked unit stays
    /// highlighted.
    /// </summary>
    void ClearAllButton()
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform curTrans = UnitList.transform.GetChild(i);
            SetButtonSelect(curTrans, false);
        }
    }

    /// <summary>
    /// Scans visible units in child order. firstInActiveObj becomes the first boss whose kill flag
    /// is unset, and firstActiveOjb the last unit before the first boss above the player's level.
    /// With no joins left it selects the first unkilled boss, otherwise the highest reachable one.
    /// Either way it scrolls by minus that unit's local y and falls back to the first grid child.
    /// </summary>
    void SelectMonster()
    {
        ScrollView.ResetPosition();

        GameObject firstActiveOjb = null;
        GameObject firstInActiveObj = null;
        float firstActiveOjbValue = 0;
        float firstInActiveObjValue = 0;
        int MyLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        Transform tempTras = null;
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            tempTras = UnitList.transform.GetChild(i);
            if (!tempTras.gameObject.activeSelf)
            {
                continue;
            }

            int vId = -1;
            if (!int.TryParse(tempTras.name, out vId))
            {
                continue;
            }

            Tab_WorldBoss vWbData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(vId);
            if (vWbData == null)
            {
                continue;
            }

            // The kill-flag check runs before the level check, so the first level-locked unit can
            // still become firstInActiveObj.
            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)vWbData.WorldBossKillMFid) == false)
            {
                if (firstInActiveObj == null)
                {
                    firstInActiveObj = tempTras.gameObject;
                    firstInActiveObjValue = tempTras.localPosition.y;
                }
            }
            // The scan stops at the first unit above the player's level, so firstActiveOjb keeps
            // the last unit passed before it.
            if (vWbData.LevelLimit > MyLevel)
            {
                break;
            }
            firstActiveOjb = tempTras.gameObject;
            firstActiveOjbValue = tempTras.localPosition.y;
        }

        if (firstActiveOjb == null)
        {
            firstActiveOjbValue = 0;
            firstActiveOjb = UnitList.transform.GetChild(0).gameObject;
        }

        if (firstInActiveObj == null)
        {
            firstInActiveObjValue = 0;
            firstInActiveObj = UnitList.transform.GetChild(0).gameObject;
        }

        if (BossData.GetFreeBossCanJoinCount(EMissionDataId.EMD_FreeBossCanJoinCount) <= 0)
        {
            UIManager.SetScrollViewOffset(ScrollView, -firstInActiveObjValue, false, 0f);
            ScrollView.RestrictWithinBounds(true);
            OnBossUnitBtnClick(firstInActiveObj);
        }
        else
        {
            UIManager.SetScrollViewOffset(ScrollView, -firstActiveOjbValue, false, 0f);
            ScrollView.RestrictWithinBounds(true);
            OnBossUnitBtnClick(firstActiveOjb);
        }
    }

    /// <summary>
    /// Orders units by the level of their Tab_RoleBaseAttr rows, lower first; equal levels compare
    /// as 0. If a name doesn't parse or a table row is missing, the method returns -1.
    /// </summary>
    int OnCustomCompare(Transform a, Transform b)
    {
        int valueA = -1;
        if (!Int32.TryParse(a.name, out valueA))
        {
            return -1;
        }

        int valueB = -1;
        if (!Int32.TryParse(b.name, out valueB))
        {
            return -1;
        }

        Tab_WorldBoss vWbDataA = DataInstance<Tab_WorldBoss>.Instance.GetDataById(valueA);
        if (vWbDataA == null)
        {
            return -1;
        }

        Tab_WorldBoss vWbDataB = DataInstance<Tab_WorldBoss>.Instance.GetDataById(valueB);
        if (vWbDataB == null)
        {
            return -1;
        }

        Tab_RoleBaseAttr ATeamBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vWbDataA.Param);
        if (ATeamBaseAttr == null)
        {
            return -1;
        }

        Tab_RoleBaseAttr BTeamBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vWbDataB.Param);
        if (BTeamBaseAttr == null)
        {
            return -1;
        }

        if (ATeamBaseAttr.Level < BTeamBaseAttr.Level)
        {
            return -1;
        }

        if (ATeamBaseAttr.Level == BTeamBaseAttr.Level)
        {
            return 0;
        }

        return 1;
    }

    /// <summary>
    /// Once AnimaTime passes, fetches the model's animation logic if it isn't cached yet and plays
    /// the start motion of the boss's ShowSkill. The next play is scheduled eight seconds out only
    /// once logic exists, so every update retries while the model is still loading.
    /// </summary>
    void UpdateAnima()
    {
        if (AnimaTime < Time.time)
        {
            if (AnimaLogic == null && FakeObj != null && FakeObj.ObjAnim != null && FakeObj.ObjAnim.AnimLogic != null)
            {
                AnimaLogic = FakeObj.ObjAnim.AnimLogic;
            }

            if (AnimaLogic != null)
            {
                Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
                if (data != null)
                {
                    Tab_SkillEx dataSkill = DataInstance<Tab_SkillEx>.Instance.GetDataById(data.ShowSkill);
                    if (dataSkill != null)
                    {
                        AnimaLogic.Play(dataSkill.SatrtMotionId);
                    }
                }
                AnimaTime = Time.time + 8;
            }
        }
    }

    /// <summary>
    /// The red point needs the world boss function open, a personal-class boss and the player at or
    /// above its level limit. An unkilled boss shows the point right away. A killed one also needs
    /// Tired above zero, shared fatigue under its maximum, joins left, and personal fatigue under
    /// its maximum.
    /// </summary>
    private bool CanShowFreePersonBossRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionLabelIndex.OpenLabel_WorldBoss))
        {
            return false;
        }

        bool canShow = false;
        Tab_WorldBoss bossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (bossData == null)
        {
            return canShow;
        }

        if (bossData.Class / 100 != (int)NationBoss_Type.NBT_Person)
        {
            return canShow;
        }

        if (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level < bossData.LevelLimit)
        {
            return false;
        }

        EMissionFlagId flagId = (EMissionFlagId)bossData.WorldBossKillMFid;
        if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(flagId))
        {
            return true;
        }

        if (bossData.Tired > 0)
        {
            int vTireAllMaxCount = 0;
            int vTireAllCount = BossData.GetWorldBossTireCount(bossData.Tired, out vTireAllMaxCount);
            int vCanJoinCount = BossData.GetFreeBossCanJoinCount(EMissionDataId.EMD_FreeBossCanJoinCount);

            if (vTireAllCount < vTireAllMaxCount && vCanJoinCount > 0)
            {
                int vTireSelfMaxCount = -1;
                int vTireSelfCount = BossData.GetFreeBossSelfTireCount(bossData, out vTireSelfMaxCount);

                if (vTireSelfCount < vTireSelfMaxCount)
                {
                    canShow = true;
                }
            }
        }

        return canShow;
    }

    void UpdateRedPoint()
    {
        m_RedPoint.SetActive(CanShowFreePersonBossRedPoint());
    }

    /// <summary>
    /// The first visit sets the player-data flag and asks m_Logic, when linked, to refresh its red
    /// point. The shop dot here is hidden either way before the shop opens.
    /// </summary>
    public void OpenShopBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundType.Audio_Tab);
        if (!GameManager.gameManager.PlayerDataPool.m_bIsGotoCopySceneShop)
        {
            GameManager.gameManager.PlayerDataPool.m_bIsGotoCopySceneShop = true;
            if (m_Logic != null)
                m_Logic.UpdateRedPoint();
        }
        m_ShopRedPoint.SetActive(false);

        UIManager.ShowUI((int)Garrevex.EUIModuleId.UIM_QitXQ);
    }
}
