/*
 * Drives a second five-day reward panel that works like BaiWanJiJieLogic but on its own data. It
 * uses Tab_baiwanjijie2, the ...2 start, end and refresh config fields, Event_UpdateBaiWanState2,
 * mission IDs 2713 to 2717 and CG_BaiWanJiJieAward2_Ask. Awake chooses the row from elapsed days,
 * MenPai and Sex, and then builds the model, the featured item, the claim button and the
 * BaiWanRightItem2 rows. Unlike the first panel, the right list reuses the grid's existing
 * children instead of spawning them from a template.
 */
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Games.Scene;
using Garrevex;
using System;
using System.Text;
using UnityEngine;

public class BaiWanJiJieLogic2 : ComponentBase
{
    private int m_lastSecond = -1;

    private UITexture m_LeftTexture;
    private UILabel m_CombatNum;
    private UIItemCtrl m_LeftItem;
    private UILabel m_LeftItemName;
    private UIButton m_LeftGetBtn;
    private UIButton m_CloseBtn;
    private UILabel m_RightProgressLabel;
    private UIGrid m_RightGrid;
    private GameObject m_RightItem;
    private UILabel m_CountDownTime;
    private GameObject m_LeftGetRedPoint;
    private UISprite m_UnitOfMeasurement;
    private GameObject m_HasGet;
    /// <summary>
    /// Row chosen by GetCurrentTabId. It stays null outside days 0 to 4 or when the ID has no row,
    /// and then Init and the claim click do nothing.
    /// </summary>
    private Tab_baiwanjijie2 m_Tab;
    /// <summary>
    /// Created under this object in InitInspector; InitRight here works on the grid's own children
    /// and does not use it.
    /// </summary>
    private GameObject itemRoot01;
    private int m_BitNum;
    /// <summary>
    /// Set first in Awake, because GetDay reads BaiWanJiJieStartTime2 from it during
    /// GetCurrentTabId.
    /// </summary>
    private ServerConfig vConfig;
    private DateTime vCurTime;
    private DateTime nMaxEndTime;
    private FakeObject FakeObj;

    /// <summary>
    /// Slot indices 0 to 10 must match the prefab: texture, combat label, item, item name, claim
    /// button, close button, progress label, grid, row template, countdown label and claimed
    /// marker.
    /// </summary>
    private void InitInspector()
    {
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
        AttributeList vAttrList = GetAttrList(); //获得components中简洁的表示方法
        m_LeftTexture = vAttrList.m_lstGameObj[0].GetComponent<UITexture>();
        m_CombatNum = vAttrList.m_lstGameObj[1].GetComponent<UILabel>();
        m_LeftItem = CheckAndAddComp<UIItemCtrl>(vAttrList.m_lstGameObj[2]);
        m_LeftItemName = vAttrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_LeftGetBtn = vAttrList.m_lstGameObj[4].GetComponent<UIButton>();
        m_CloseBtn = vAttrList.m_lstGameObj[5].GetComponent<UIButton>();
        m_RightProgressLabel = vAttrList.m_lstGameObj[6].GetComponent<UILabel>();
        m_RightGrid = vAttrList.m_lstGameObj[7].GetComponent<UIGrid>();
        m_RightItem = vAttrList.m_lstGameObj[8];
        m_CountDownTime = vAttrList.m_lstGameObj[9].GetComponent<UILabel>();
        // RedPoint is looked up as a named child of the claim button.
        m_LeftGetRedPoint = m_LeftGetBtn?.transform.Find("RedPoint").gameObject;
        m_HasGet = vAttrList.m_lstGameObj[10];
        m_UnitOfMeasurement = m_CombatNum.transform?.Find("UnitOfMeasurement")?.GetComponent<UISprite>();
        // The texture shown is the model camera's render target, which is where the FakeObject
        // from InitLeft appears.
        m_LeftTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
        m_CloseBtn.onClick.Add(new EventDelegate(CloseBtnOnClick));
        m_LeftGetBtn.onClick.Add(new EventDelegate(GetBtnOnClick));
    }
    /// <summary>
    /// Widgets are bound and m_Tab is chosen before Init runs, since Init writes to the widgets and
    /// skips everything when m_Tab is null.
    /// </summary>
    public override void Awake()
    {
        vConfig = GameManager.gameManager.ServerCfg;
        InitInspector();
        GetCurrentTabId();
        Init();
        // OnEnable is invoked here by hand, sending the opening request with AwardId -1 and
        // registering SetBtnState.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    public override void OnEnable()
    {
        GetMsg();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBaiWanState2, SetBtnState);
    }
    public override void Update()
    {
        UpdateEndTime();
    }
    /// <summary>
    /// Shows the time left until the end of the current server day while BaiWanJiJieEndTime2 is
    /// later than now, and a fixed dictionary string after that. Units start at the largest
    /// non-zero one: at 23:58:30 the span is 0:01:29, so only minutes and seconds appear, giving 1,
    /// Utils.Minute, 29, Utils.Second.
    /// </summary>
    void UpdateEndTime()
    {
        DateTime nEndTime = GameManager.gameManager.ServerCfg.BaiWanJiJieEndTime2;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        DateTime endTime;
        // Midnight of today moved forward one day and back one second gives 23:59:59 today.
        DateTime zeroToday = new DateTime(curTime.Year, curTime.Month, curTime.Day);
        zeroToday = zeroToday.AddDays(1);
        endTime = zeroToday.AddSeconds(-1);
        if (nEndTime > curTime)
        {
            TimeSpan timeSpan = endTime - curTime;
            // The pooled builder goes back to the pool right after ToString.
            StringBuilder sBuilder = MyStrBuilder.Get();
            if (timeSpan.Days > 0)
            {
                sBuilder.Append(timeSpan.Days);
                sBuilder.Append(Utils.Day);
                sBuilder.Append(timeSpan.Hours);
                sBuilder.Append(Utils.Hour);
                sBuilder.Append(timeSpan.Minutes);
                sBuilder.Append(Utils.Minute);
                sBuilder.Append(timeSpan.Seconds);
                sBuilder.Append(Utils.Second);
            }
            else if (timeSpan.Hours > 0)
            {
                sBuilder.Append(timeSpan.Hours);
                sBuilder.Append(Utils.Hour);
                sBuilder.Append(timeSpan.Minutes);
                sBuilder.Append(Utils.Minute);
                sBuilder.Append(timeSpan.Seconds);
                sBuilder.Append(Utils.Second);
            }
            else if (timeSpan.Minutes > 0)
            {
                sBuilder.Append(timeSpan.Minutes);
                sBuilder.Append(Utils.Minute);
                sBuilder.Append(timeSpan.Seconds);
                sBuilder.Append(Utils.Second);
            }
            else
            {
                sBuilder.Append(timeSpan.Seconds);
                sBuilder.Append(Utils.Second);
            }
            var vContent = sBuilder.ToString();
            MyStrBuilder.Recycle(sBuilder);
            m_CountDownTime.text = vContent;
        }
        else
        {
            m_CountDownTime.text = StrDictionary.GetClientDictionaryString(1667049);
        }
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBaiWanState2, SetBtnState);
    }
    /// <summary>
    /// Removes the listener and frees the model when the panel is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        if (FakeObj != null)
        {
            FakeObj.Destroy();
            FakeObj = null;
        }
    }
    void Init()
    {
        InitLeft();
        InitRight();
    }
    /// <summary>
    /// Loads the preview model from ResPath into the scene's FakeObjTrans in render-to-texture mode
    /// and starts its idle animation. It then fills the combat value and the featured item from the
    /// first MaxIiemList entry, which must exist.
    /// </summary>
    void InitLeft()
    {
        if (m_Tab == null) return;
        FakeObj = new Games.FakeObject.FakeObject();
        FakeObj.initFakeObject(m_Tab.ResPath, GameManager.gameManager.ActiveScene.FakeObjTrans,
            GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
        FakeObj.PlayLeisureAnim(true);

        m_CombatNum.text = m_Tab.Combat.ToString();
        CItem vCItem = new CItem();
        vCItem.ItemId = m_Tab.MaxIiemList[0];
        m_LeftItem.ChangeItem(vCItem, m_BitNum);
        m_LeftItem.SetBtnOnClickNoneBtn();
        m_LeftItemName.text = vCItem.GetName();

        // Applies the claim state once at build time; later changes arrive through
        // Event_UpdateBaiWanState2.
        SetBtnState();
    }
    /// <summary>
    /// HasReward swaps the button for the claimed marker. Any other state shows the button, enabled
    /// and with a red point only when Active. The status is recomputed from mission data on each
    /// read.
    /// </summary>
    void SetBtnState()
    {
        if (CurActStatus == EBaiWanJiJieState.HasReward)
        {
            UIChecker.SetActive(m_HasGet, true);
            UIChecker.SetActive(m_LeftGetBtn.gameObject, false);
        }
        else
        {
            UIChecker.SetActive(m_HasGet, false);
            UIChecker.SetActive(m_LeftGetBtn.gameObject, true);
            m_LeftGetBtn.isEnabled = CurActStatus == EBaiWanJiJieState.Active;
            m_LeftGetRedPoint.gameObject.SetActive(CurActStatus == EBaiWanJiJieState.Active);
        }
    }

    /// <summary>
    /// Reuses the grid's children by index, so the grid must already hold at least as many children
    /// as ItemIdList has entries; GetChild on a missing index throws. Each child is activated and
    /// given the row and its index through BaiWanRightItem2.
    /// </summary>
    void InitRight()
    {
        if (m_Tab == null) return;

        int vCount = 0;
        for (int i = 0; i < m_Tab.ItemIdList.Count; i++)
        {
            GameObject vChild = m_RightGrid.transform.GetChild(i).gameObject; //直接使用已有的
            if (!vChild.activeSelf)
            {
                vChild.SetActive(true);
            }
            CheckAndAddComp<BaiWanRightItem2>(vChild).InitItem(m_Tab, i);
            vCount = vCount + 1;
        }
        //隐藏多余的Item
        for (int i = vCount; i < m_RightGrid.transform.childCount; i++)
        {
            m_RightGrid.transform.GetChild(i).gameObject.SetActive(false);
        }
        // Shows claimed over total, from BaiWanGetItemList2 and ItemIdList; for example 1 of 4
        // gives 1/4.
        m_RightProgressLabel.text = GameManager.gameManager.PlayerDataPool.BaiWanGetItemList2.Count.ToString() + "/" + m_Tab.ItemIdList.Count.ToString();
    }

    /// <summary>
    /// Counts the row's positive item IDs that the backpack holds one or more of, skipping IDs of
    /// zero or below.
    /// </summary>
    int GetProgressCount()
    {
        int vCount = 0;
        if (m_Tab == null) return vCount;

        GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        for (int i = 0; i < m_Tab.ItemIdList.Count; i++)
        {
            if (m_Tab.ItemIdList[i] > 0)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_Tab.ItemIdList[i]) >= 1)
                {
                    vCount++;
                }
            }
        }
        return vCount;
    }
    /// <summary>
    /// Floors the elapsed days since BaiWanJiJieStartTime2, so any moment before the start gives a
    /// negative day.
    /// </summary>
    int GetDay()
    {
        return (int)Math.Floor((ServerTimeHelper.GetCurDateTime() - vConfig.BaiWanJiJieStartTime2).TotalDays);
    }
    /// <summary>
    /// Accepts days 0 to 4 only. The row ID is refresh type times 100000 plus (day + 1) times
    /// 10000, plus MenPai times 10, plus Sex. Refresh type 2, day 0, MenPai 5 and Sex 0 give 200000
    /// + 10000 + 50 + 0 = 210050.
    /// </summary>
    void GetCurrentTabId()
    {
        int vDay = GetDay();
        if (vDay >= 0 && vDay <= 4)
        {
            int nSex = GameManager.gameManager.PlayerDataPool.AttrData.Sex;
            int nMenpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
            int id = (vDay + 1) * 10000 + nMenpai * 10 + nSex + GameManager.gameManager.ServerCfg.BaiWanJiJieRefreshType2 * 100000;
            var tab = DataInstance<Tab_baiwanjijie2>.Instance.GetDataById(id);
            if (tab != null)
            {
                m_Tab = tab;
            }
            else
            {
                LogModule.ErrorLog($"BaiWanJiJieLogic.GetCurrentTabId   {id}该ID在baiwanjijie表中未配置.");
            }
        }
        else
        {
            LogModule.ErrorLog($"BaiWanJiJieLogic.GetCurrentTabId   DAY:{vDay}");
        }
    }

    /// <summary>
    /// Mission data ID is 2713 plus the day, and the range check limits it to 2713 to 2717, which
    /// means days 0 to 4. Outside that range the state is UnFinish; inside it, the mission value is
    /// cast to the enum.
    /// </summary>
    EBaiWanJiJieState CurActStatus
    {
        get
        {
            EBaiWanJiJieState vState = EBaiWanJiJieState.UnFinish;
            int vDay = GetDay();
            int missionId = 2713 + vDay;
            if (missionId >= 2713 && missionId <= 2717)
            {
                //如果已发放 令牌值对应 已领取   未完成 对应 UnFinish  完成 对应Active
                vState = (EBaiWanJiJieState)GetMissionMD((EMissionDataId)(missionId));
            }
            return vState;
        }
    }
    int GetMissionMD(EMissionDataId eMissionDataId)
    {
        return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(eMissionDataId);
    }
    /// <summary>
    /// Closes UI 855, the same ID that BaiWanRightItem2 caches before it opens another panel.
    /// </summary>
    private void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(855);
    }

    /// <summary>
    /// Plays the sound even when m_Tab is null; the request carries the row ID.
    /// </summary>
    private void GetBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_Tab == null) return;
        CG_BaiWanJiJieAward2_Ask sMsg = new();

        sMsg.AwardId = m_Tab.ID;
        NetWorkHelper.Instance.SendMessage(sMsg);
    }
    /// <summary>
    /// Sends CG_BaiWanJiJieAward2_Ask with AwardId -1 each time OnEnable runs.
    /// </summary>
    void GetMsg()
    {
        CG_BaiWanJiJieAward2_Ask sMsg = new();
        sMsg.AwardId = -1;
        NetWorkHelper.Instance.SendMessage(sMsg);
    }

}
