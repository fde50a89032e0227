/*
 * Drives a panel that sends requests to the server, gated on holding at least a configured amount
 * of YuanBao, and shows progress, a prize list, a countdown and a record list. Awake fills fields
 * and widget references, then calls OnEnable, which sends a state request and subscribes to two
 * events, and Start, whose OnShow loads the Tab_SYHNiuDanJi row chosen by mission data and fills
 * both sides. Each Event_NiuDanJi goes to UpdateNiuDanInfo. In auto mode that handler starts Wait,
 * which sends the next request. Request, event and Wait thus form a loop until auto is cleared,
 * money runs short or a big prize turns up. Update redraws the countdown label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Games.FakeObject;
using Games.Item;
using Garrevex;
using UnityEngine;

public class NiuDanJiPanel : ComponentBase
{
    /// <summary>
    /// Table row for the current round, chosen in OnShow from mission data; it stays null if the
    /// lookup fails, and UpdateNiuDanInfo returns early in that case.
    /// </summary>
    private Tab_SYHNiuDanJi m_Data;

    /// <summary>
    /// Read from the game manager on every access, so progress and the row id always come from the
    /// latest mission data.
    /// </summary>
    private MissionContainer m_Missions { get { return GameManager.gameManager.MissionManager.Missions; } }

    /// <summary>
    /// Seconds component last drawn by SetTimeInfo; a redraw happens only when the current value
    /// differs from it.
    /// </summary>
    private int m_LastSecond;

    private UILabel m_Time;
    private Animator m_BallAnim;
    private GameObject m_BallShow;
    private UISprite m_BallSp;
    private TweenAlpha m_Alpha;
    private TweenScale m_Scale;
    private UISlider m_Slider;
    private UILabel m_Num;
    private UILabel m_Tip;
    private GameObject m_Skip;
    private UILabel m_Count;
    /// <summary>
    /// Number of leading entries in the row's item lists that count as big prizes. It is 5 unless
    /// config 16401 exists, whose Param replaces it. It also bounds the scan in CheckBigItem.
    /// </summary>
    private int m_BigAwardCount = 5;
    private GameObject m_Item;
    private UIScrollView m_BigSV;
    private UIGrid m_BigGrid;
    private UIScrollView m_NormalSV;
    private UIGrid m_NormalGrid;
    private UIScrollView m_RecordSV;
    private UITable m_RecordTable;
    private GameObject m_Record;
    private UIButton m_AutoBtn;
    private UIButton m_CancelAutoBtn;
    private FakeObject m_FakeObj;
    /// <summary>
    /// Show-type bit number passed to every UIItemCtrl.ChangeItem call for the prize grids.
    /// </summary>
    private int m_BitNum;
    /// <summary>
    /// Extra node handed with the record table to NGUITools.HideChildren and GetChild when record
    /// rows are reused.
    /// </summary>
    private GameObject m_ItemRoot01;
    /// <summary>
    /// True while auto requests are chained. It decides which of the auto and cancel buttons is
    /// visible, and whether Wait sends the next request.
    /// </summary>
    private bool m_IsAuto;

    private void InitVariables()
    {
        m_Data = null;
        // Starting at -1 makes the first Update redraw the countdown, unless the span's seconds
        // part is itself -1.
        m_LastSecond = -1;
        m_FakeObj = new FakeObject();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.EIST_NiuDanJi);
        m_ItemRoot01 = UIManager.CreateEmptyNode(gameObject);
        m_IsAuto = false;
        Tab_ClientConfig vData = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16401);
        if (vData != null)
        {
            m_BigAwardCount = vData.Param;
        }
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    private void InitInspector()
    {
        // Widgets are taken from fixed positions in the attribute lists, so the order there must
        // match these indexes. A shifted entry binds the wrong object or leaves a field null.
        AttributeList vList = GetAttrList();
        List<GameObject> vGameObjs = vList.m_lstGameObj;
        List<UILabel> vLabels = vList.m_lstLabel;
        List<UIButton> vBtns = vList.m_lstUIButton;

        m_Time = vGameObjs[0].GetComponent<UILabel>();
        m_BallAnim = vGameObjs[1].GetComponent<Animator>();
        m_BallAnim.Play("EasterEggsShow2", 0, 0f);   //初始图片显示
        m_BallShow = vGameObjs[2];
        m_BallSp = vGameObjs[3].GetComponent<UISprite>();
        m_Alpha = vGameObjs[3].GetComponent<TweenAlpha>();
        m_Scale = vGameObjs[3].GetComponent<TweenScale>();
        // When the scale tween ends the ball is hidden, so the scale duration chosen in
        // SetBallAnim decides how long the ball stays visible.
        m_Scale.SetOnFinished(TweenOver);
        m_BallShow.SetActive(false);

        m_Slider = vGameObjs[4].GetComponent<UISlider>();
        m_Num = vGameObjs[5].GetComponent<UILabel>();
        m_Tip = vGameObjs[6].GetComponent<UILabel>();
        UIManager.SetLabel(m_Tip, StrDictionary.GetClientDictionaryString((int)EDictionaryID.EDID_Tips_NiuDanJi));

        m_Skip = vGameObjs[7];
        m_Count = vGameObjs[8].GetComponent<UILabel>();

        m_Item = vGameObjs[9];
        // m_Item is only a template cloned by SetBigAndNormalInfo, so it is kept hidden.
        m_Item.SetActive(false);
        m_BigSV = vGameObjs[10].GetComponent<UIScrollView>();
        m_BigGrid = vGameObjs[11].GetComponent<UIGrid>();
        m_NormalSV = vGameObjs[12].GetComponent<UIScrollView>();
        m_NormalGrid = vGameObjs[13].GetComponent<UIGrid>();

        m_RecordSV = vGameObjs[14].GetComponent<UIScrollView>();
        m_RecordTable = vGameObjs[15].GetComponent<UITable>();
        m_Record = vGameObjs[16];
        // m_Record is the template row for the record table and is likewise hidden.
        m_Record.SetActive(false);

        vBtns[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        vBtns[1].onClick.Add(new EventDelegate(OnNiuBtnClick));
        m_AutoBtn = vBtns[2];
        m_AutoBtn.onClick.Add(new EventDelegate(OnAutoBtnClick));
        m_CancelAutoBtn = vBtns[3];
        m_CancelAutoBtn.onClick.Add(new EventDelegate(OnCancelAutoBtnClick));
        vBtns[4].onClick.Add(new EventDelegate(OnSkipBtnClick));
        // A second cancel-auto button shares the same handler but starts hidden.
        vBtns[5].onClick.Add(new EventDelegate(OnCancelAutoBtnClick));
        vBtns[5].gameObject.SetActive(false);
    }

    public override void Awake()
    {
        // Runs setup first, then calls OnEnable and Start directly, so the state request, the
        // event subscriptions and the first fill all happen during Awake.
        InitVariables();
        InitInspector();
        OnEnable();
        Start();
    }

    private void Start()
    {
        OnShow();
    }

    public override void OnEnable()
    {
        GetMsg();
        // Both handlers are removed in OnDisable with the same event types and delegates, which
        // keeps the subscriptions paired.
        CEventManager.Instance.RegisterEvent<List<int>>(EEventType.Event_NiuDanJi, UpdateNiuDanInfo);
        CEventManager.Instance.RegisterEvent<List<WELTATRORewardDrop>>(EEventType.Event_OpenNiuDanJi, UpdateRecordInfo);
    }

    public override void Update()
    {
        SetTimeInfo();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<int>>(EEventType.Event_NiuDanJi, UpdateNiuDanInfo);
        CEventManager.Instance.UnRegisterEvent<List<WELTATRORewardDrop>>(EEventType.Event_OpenNiuDanJi, UpdateRecordInfo);
    }

    private void Dispose()
    {

    }

    public override void OnDestroy()
    {
        Dispose();
        // Calling OnDisable here unregisters the event handlers when the panel is destroyed.
        OnDisable();
    }

    public void OnShow()
    {
        // The mission data value is the id of the Tab_SYHNiuDanJi row to show.
        int vId = m_Missions.GetMissionDataById(EMissionDataId.EMD_NiuDanJiRewardId);
        m_Data = DataInstance<Tab_SYHNiuDanJi>.Instance.GetDataById(vId);
        if (m_Data == null)
        {
            LogModule.ErrorLog("m_Data is  null   " + vId);
            return;
        }
        LogModule.DebugLog(vId + "==========SYHNiuDanJi======ID=======" + m_Data.ID);
        // The record list arrives later as Event_OpenNiuDanJi and is drawn by UpdateRecordInfo.
        SendRecordAskMsg();
        SetLeftInfo();
        SetRightInfo();
    }

    public void OnHide()
    {

    }

    private void SendRecordAskMsg()
    {
        CG_OpenNiuDanJi_Ask vAsk = new CG_OpenNiuDanJi_Ask();
        NetworkSystem.Instance.SendMessage(vAsk);
    }

    private void SetLeftInfo()
    {
        SetSliderInfo();
        SetButtonInfo();
    }

    /// <summary>
    /// Redraws only when the seconds component changes, i.e. about once a second. Days use d/h/m,
    /// hours h/m/s, then m/s, then s; after the end a fixed dictionary string is shown. Below -1 the label
    /// stays frozen.
    /// </summary>
    private void SetTimeInfo()
    {
        TimeSpan timeSpan = GameManager.gameManager.ServerCfg.NiuDanJiEndTime - ServerTimeHelper.GetCurDateTime();
        // Example: with 1 day 2 h 3 min 4 s left, days, hours and minutes are written with the
        // Utils unit strings and the seconds are dropped. With 45 s left only the seconds branch
        // runs.
        if (m_LastSecond != timeSpan.Seconds && timeSpan.Seconds > -2)
        {
            var sb = MyStrBuilder.Get();
            if (timeSpan.Days > 0)
            {
                sb.Append(timeSpan.Days);
                sb.Append(Utils.Day);
                sb.Append(timeSpan.Hours);
                sb.Append(Utils.Hour);
                sb.Append(timeSpan.Minutes);
                sb.Append(Utils.Minute);
            }
            else if (timeSpan.Hours > 0)
            {
                sb.Append(timeSpan.Hours);
                sb.Append(Utils.Hour);
                sb.Append(timeSpan.Minutes);
                sb.Append(Utils.Minute);
                sb.Append(timeSpan.Seconds);
                sb.Append(Utils.Second);
            }
            else if (timeSpan.Minutes > 0)
            {
                sb.Append(timeSpan.Minutes);
                sb.Append(Utils.Minute);
                sb.Append(timeSpan.Seconds);
                sb.Append(Utils.Second);
            }
            else if (timeSpan.Ticks >= 0)
            {
                sb.Append(timeSpan.Seconds);
                sb.Append(Utils.Second);
            }
            else
            {
                sb.Append(StrDictionary.GetClientDictionaryString(34615));
            }
            string vStr = sb.ToString();
            MyStrBuilder.Recycle(sb);
            // The built text is inserted into the EDID_SYHNiuDanJiTime dictionary format.
            m_Time.text = StrDictionary.GetClientDictionaryString((int)EDictionaryID.EDID_SYHNiuDanJiTime, vStr);
            m_LastSecond = timeSpan.Seconds;
        }
    }

    private void SetBallAnim(bool isAuto)
    {
        m_BallAnim.Play("EasterEggsShow2", 0, 0f);
        m_BallShow.SetActive(true);
        // Picks one of the Ball_0 sprites at random for this showing.
        int index = RandomHelper.Instance.Range(1, 5);
        UIManager.SetSprite(m_BallSp, "Ball_0" + index);
        // Auto mode uses much shorter tweens (0.05 s and 0.1 s, against 0.5 s and 1 s) so the ball
        // clears quickly between chained requests.
        if (isAuto)
        {
            m_Alpha.duration = 0.05f;
            m_Scale.duration = 0.1f;
        }
        else
        {
            m_Alpha.duration = 0.5f;
            m_Scale.duration = 1.0f;
        }
        // Both tweens are reset before playing, so a new event restarts the animation even if the
        // previous one is still running.
        m_Alpha.ResetToBeginning(); m_Alpha.PlayForward();
        m_Scale.ResetToBeginning(); m_Scale.PlayForward();
    }

    private void TweenOver()
    {
        m_BallShow.SetActive(false);
    }

    private void SetSliderInfo()
    {
        int vMaxTime = m_Data.MaxTime;
        int vNow = m_Missions.GetMissionDataById(EMissionDataId.EMD_NiuDanJiValueId);
        // Float division gives the fill ratio. For example, 30 of 100 sets the slider to 0.3 and
        // the label to 30/100.
        float vFloat = (float)vNow / vMaxTime;
        m_Slider.value = vFloat;
        UIManager.SetLabel(m_Num, vNow + "/" + vMaxTime);
    }

    private void SetButtonInfo()
    {
        // Config 16400's Param is the cost shown next to the button, and CheckMoneyEnough compares
        // the YuanBao balance with the same value. If the row is missing, the label and button
        // states are left unchanged.
        Tab_ClientConfig config = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16400);
        if (config == null)
        {
            return;
        }
        UIManager.SetLabel(m_Count, config.Param.ToString());
        m_AutoBtn.gameObject.SetActive(!m_IsAuto);
        m_CancelAutoBtn.gameObject.SetActive(m_IsAuto);
        m_Skip.SetActive(PlayerPreferenceData.SkipNiuDanAnim);
    }

    private void SetRightInfo()
    {
        SetBigAndNormalInfo();
    }

    private void SetBigAndNormalInfo()
    {
        // Item ids and counts are paired by index. A negative id leaves that slot untouched,
        // neither filled nor hidden.
        for (int i = 0; i < m_BigAwardCount; i++)
        {
            if (m_Data.ItemIdList[i] >= 0)
            {
                GameObject obj = null;
                // Existing grid children are reused by position and only missing ones are cloned
                // from m_Item, so reopening the panel does not pile up copies.
                if (i < m_BigGrid.transform.childCount)
                {
                    obj = m_BigGrid.transform.GetChild(i).gameObject;
                }
                if (obj == null)
                {
                    obj = GameObject.Instantiate(m_Item, m_BigGrid.transform);
                }
                obj.SetActive(true);
                CItem citem = new CItem();
                citem.ItemId = m_Data.ItemIdList[i];
                citem.ItemCount = m_Data.ItemNumList[i];
                var vUIItem = obj.CheckAndAddComp<UIItemCtrl>();
                vUIItem.gameObject.SetActive(true);
                vUIItem.ChangeItem(citem, m_BitNum);
                vUIItem.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
        m_BigGrid.Reposition();
        // Entries from m_BigAwardCount to the end of the list go to the normal grid.
        for (int i = m_BigAwardCount; i < m_Data.ItemIdList.Count; i++)
        {
            if (m_Data.ItemIdList[i] >= 0)
            {
                GameObject obj = null;
                // Children are looked up by i - m_BigAwardCount, so the first normal prize reuses
                // the first child of the normal grid.
                if (i - m_BigAwardCount < m_NormalGrid.transform.childCount)
                {
                    obj = m_NormalGrid.transform.GetChild(i - m_BigAwardCount).gameObject;
                }
                if (obj == null)
                {
                    obj = GameObject.Instantiate(m_Item, m_NormalGrid.transform);
                }
                CItem citem = new CItem();
                citem.ItemId = m_Data.ItemIdList[i];
                citem.ItemCount = m_Data.ItemNumList[i];
                var vUIItem = obj.CheckAndAddComp<UIItemCtrl>();
                vUIItem.gameObject.SetActive(true);
                vUIItem.ChangeItem(citem, m_BitNum);
                vUIItem.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
        m_NormalGrid.Reposition();
    }
    /// <summary>
    /// Stops auto mode and re-requests the record list when any positive big-prize id appears in
    /// the list. UpdateNiuDanInfo then takes its non-auto branch, showing the normal animation and
    /// restoring the auto button.
    /// </summary>
    private void CheckBigItem(List<int> vList)
    {
        for (int i = 0; i < m_BigAwardCount; i++)
        {
            if (m_Data.ItemIdList[i] > 0 && vList.Contains(m_Data.ItemIdList[i]))
            {
                m_IsAuto = false;
                SendRecordAskMsg();
                return;
            }
        }
    }
    /// <summary>
    /// Pause before the next auto request: none when animations are skipped, 0.1 s otherwise.
    /// m_IsAuto is read after the pause, so cancelling during it ends the chain.
    /// </summary>
    IEnumerator Wait()
    {
        if (PlayerPreferenceData.SkipNiuDanAnim)
        {
            yield return new WaitForSeconds(0.0f);
        }
        else
        {
            yield return new WaitForSeconds(0.1f);
        }
        if (m_IsAuto)
        {
            // Running short of YuanBao ends auto mode and swaps the buttons back; CheckMoneyEnough
            // has already opened the recharge UI.
            if (!CheckMoneyEnough())
            {
                m_IsAuto = false;
                m_AutoBtn.gameObject.SetActive(!m_IsAuto);
                m_CancelAutoBtn.gameObject.SetActive(m_IsAuto);
                yield break;
            }
            SendNiuDanJiAskMsg();
        }
    }
    /// <summary>
    /// Handler for Event_NiuDanJi, whose list is compared against the big-prize ids. It refreshes
    /// progress, may stop auto mode through CheckBigItem, and then either chains the next auto
    /// request via Wait or restores the buttons.
    /// </summary>
    private void UpdateNiuDanInfo(List<int> vList)
    {
        if (m_Data == null)
        {
            return;
        }
        SetSliderInfo();
        CheckBigItem(vList);
        if (m_IsAuto)
        {
            if (!PlayerPreferenceData.SkipNiuDanAnim)
            {
                SetBallAnim(true);
            }
            AddAndProcessCoroutine(Wait());
        }
        else
        {
            if (!PlayerPreferenceData.SkipNiuDanAnim)
            {
                SetBallAnim(false);
            }
            m_AutoBtn.gameObject.SetActive(!m_IsAuto);
            m_CancelAutoBtn.gameObject.SetActive(m_IsAuto);
        }
    }

    /// <summary>
    /// Handler for Event_OpenNiuDanJi. Existing rows are hidden, then one row per entry is taken
    /// from the table and filled.
    /// </summary>
    private void UpdateRecordInfo(List<WELTATRORewardDrop> vData)
    {
        NGUITools.HideChildren(m_RecordTable.gameObject, m_ItemRoot01);
        // Walks the list backwards, so the last entry gets the first row.
        for (int i = (vData.Count - 1); i >= 0; i--)
        {
            var sb = MyStrBuilder.Get();
            GameObject vObj = NGUITools.GetChild(m_RecordTable.gameObject, m_ItemRoot01, m_Record);
            // Items without a Tab_CommonItem row are skipped. The rest are joined as Name*Count
            // with no separator, so two items give Name1*2Name2*1.
            for (int j = 0; j < vData[i].ItemIdList.Count; j++)
            {
                var vTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(vData[i].ItemIdList[j]);
                if (vTab != null)
                {
                    sb.Append(vTab.Name);
                    sb.Append("*");
                    sb.Append(vData[i].ItemCountList[j]);
                }
            }
            string vStr = sb.ToString();
            MyStrBuilder.Recycle(sb);
            // The dictionary format receives the player name and the joined item text.
            vObj.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString((int)EDictionaryID.EDID_NiuDanJiRecord, vData[i].PlayerName, vStr);
        }
        m_RecordTable.Reposition();
        m_RecordSV.ResetPosition();
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(EUIID.EUI_NiuDanJi);
    }
    private void OnNiuBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (!CheckMoneyEnough())
        {
            return;
        }
        // While auto mode runs, a manual press only shows a tip, so it adds no request beside the
        // auto chain.
        if (m_IsAuto)
        {
            MessageTipManager.ShowTips((int)EDictionaryID.EDID_NiuDanJIAutoClick);
        }
        else
        {
            SendNiuDanJiAskMsg();
        }
    }
    /// <summary>
    /// Returns false when config 16400 is missing, or when the YuanBao balance is below its Param;
    /// the second case also opens the recharge UI. For example, Param 100 and balance 80 give
    /// false.
    /// </summary>
    bool CheckMoneyEnough()
    {
        Tab_ClientConfig config = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16400);
        if (config == null)
        {
            return false;
        }
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)EMoneyType.EMT_YuanBao) < config.Param)
        {
            UIManager.ShowUI(EUIID.EUI_Recharge);
            return false;
        }
        return true;
    }

    private void GetMsg()
    {
        CG_NiuDanJi_Ask ask = new CG_NiuDanJi_Ask();
        // Request type -1 is sent on enable. Button and auto requests use type 1 in
        // SendNiuDanJiAskMsg.
        ask.RequestType = -1;
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void SendNiuDanJiAskMsg()
    {
        CG_NiuDanJi_Ask ask = new CG_NiuDanJi_Ask();
        ask.RequestType = 1;
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void OnAutoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (!CheckMoneyEnough())
        {
            return;
        }
        // Auto mode starts only when the confirm box's OK runs OnClickOk; cancel leaves it off.
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString((int)EDictionaryID.EDID_NiuDanJiIsAuto), null, OnClickOk);
    }

    void OnClickOk(object param)
    {
        m_IsAuto = true;
        m_AutoBtn.gameObject.SetActive(!m_IsAuto);
        m_CancelAutoBtn.gameObject.SetActive(m_IsAuto);
        // This first request starts the chain. When Event_NiuDanJi next arrives, UpdateNiuDanInfo
        // runs Wait, which sends the next request.
        SendNiuDanJiAskMsg();
    }

    private void OnCancelAutoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Outside auto mode the button hides the ball at once instead.
        if (m_IsAuto)
        {
            m_IsAuto = false;
        }
        else
        {
            TweenOver();
        }
        m_AutoBtn.gameObject.SetActive(!m_IsAuto);
        m_CancelAutoBtn.gameObject.SetActive(m_IsAuto);
    }

    private void OnSkipBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The preference is read later by UpdateNiuDanInfo and Wait, and m_Skip shows its current
        // state.
        PlayerPreferenceData.SkipNiuDanAnim = !PlayerPreferenceData.SkipNiuDanAnim;
        m_Skip.SetActive(PlayerPreferenceData.SkipNiuDanAnim);
    }
}
