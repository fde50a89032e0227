/*
 * Drives a lucky-draw wheel panel with two rotating rings, one for a bound-currency amount and one
 * for a multiplier, plus a lucky-point bar, an all-players notice list and the player's own draw
 * record. Awake binds inspector objects by index and splits the config rows into the two ring
 * lists to fill their slots. It then subscribes to the refresh events and requests the panel data
 * from the server. A draw click sends the draw request, and when the buy-success event arrives
 * with true, RandomStart spins both rings to the slots that match the newest personal notice. The
 * amount ring's finish callback, RandomEnd, stores the stop slots, refreshes effects and lucky
 * data, and shows any pending money tip. The isMoving flag links these steps and blocks new draws
 * and closing while a spin runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;

public class ZhuTianBaoLunUILogic : ComponentBase
{
    GameObject m_recordDrawaSelect;
    GameObject m_playerInfoTable;
    UIGrid m_playerInfoGrid;
    UIScrollView m_playerInfoScrollView;
    GameObject m_noticItem;

    UISlider m_slider;
    UILabel m_sliderValueLabel;
    UILabel m_timeValueLabel;
    UILabel m_moneyNumLabel;
    UILabel m_drawCountLabel;
    UILabel m_drawNeedMoneyNumLabel;
    UILabel m_maxCountLabel;

    GameObject m_recordPanel;
    UIGrid m_recordPanelGrid;
    GameObject m_dropNoticItem;

    GameObject m_canDrawEffectRoot;
    GameObject m_canUseLuckyEffectRoot;
    GameObject m_useLuckyEffectRoot;
    GameObject m_lianChouEndEffectRoot;
    GameObject m_drawingEffectRoot;

    GameObject m_noMessagePanel;
    GameObject m_stopBtn;
    GameObject m_noRecordMessage;
    GameObject m_TreasureRecord;
    GameObject m_CutSprite;
    GameObject m_jinDuTiaoEffectRoot;
    UILabel m_leftDrawCountLabel;
    /// <summary>
    /// Config rows of Type 1, in table order. Entry i feeds the amount shown in slot i of the
    /// amount ring and is matched against a notice's MoneyNum to find where the ring stops.
    /// </summary>
    List<Tab_ActZhuTianBaoLun> bindYuanBaoList = new List<Tab_ActZhuTianBaoLun>();
    /// <summary>
    /// All other config rows, in table order. Entry i gives the multiplier text of slot i of the
    /// second ring and is matched against a notice's MulNum.
    /// </summary>
    List<Tab_ActZhuTianBaoLun> muloList = new List<Tab_ActZhuTianBaoLun>();
    /// <summary>
    /// The 1-based slot where each ring stopped after the last spin, set in RandomEnd and used as
    /// the start angle of the next spin; both begin at slot 1.
    /// </summary>
    int m_moneyStopIndex = 1;
    int m_mulStopIndex = 1;

    /// <summary>
    /// Toggled by the draw-all button; selects draw type 2 instead of 1 in the draw request and
    /// picks the draw-all end effect in RandomEnd.
    /// </summary>
    bool isSelectAll = false;

    bool m_isShowingRecordPanel = false;

    /// <summary>
    /// Lucky points needed for a full bar; the slider shows LuckyNum divided by this value.
    /// </summary>
    static int m_maxLuckyNum = 10;
    /// <summary>
    /// Item id shown in every amount-ring slot and used as the link target in the personal record
    /// lines.
    /// </summary>
    static int bindYuanBaoId = 107000058;

    /// <summary>
    /// Seconds component of the remaining time at the last label refresh; -1 forces the first
    /// refresh.
    /// </summary>
    int nTime1 = -1;
    #region 抽卡
    GameObject itemRoot01;
    GameObject itemRoot02;

    const string Green = "[5FFFB9FF]";
    const string ColorEnd = "[-]";
    const string Gray = "[FBFFFFFF]";
    const string ItemColor = "[B8D7FFFF]";
    Transform m_rewardTrans;
    Transform m_rewardTrans2;
    TweenRotation m_itemTr;
    TweenRotation m_mulTr;
    bool isMoving = false;
    /// <summary>
    /// Lucky count saved before the latest draw; OnEnd compares it with the maximum to decide
    /// whether to replay the used-lucky effect.
    /// </summary>
    int m_lastLuckyNum = 0;
    GameObject tip_normal;
    GameObject tip_max;
    /// <summary>
    /// The player's own draw notices; the newest is read as the last entry.
    /// </summary>
    List<BaoLunDrawNotice> m_curPlayerNotices { get { return GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunPersonNotice; } }

    #endregion

    /// <summary>
    /// Binds the prefab's attribute lists by fixed index, so reordering them in the prefab shifts
    /// every field here. Entries 5 to 7 and 11 of the object list are not read. Only the
    /// amount-ring tween gets a finish callback, so RandomEnd runs once per spin when that ring
    /// stops.
    /// </summary>
    void InitInspector()
    {
        var attributeList = GetAttrList();
        var gos = attributeList.m_lstGameObj;
        #region 抽卡
        m_rewardTrans = gos[0].transform;
        m_itemTr = m_rewardTrans.GetComponent<TweenRotation>();
        m_rewardTrans2 = gos[1].transform;
        m_mulTr = m_rewardTrans2.GetComponent<TweenRotation>();
        m_jinDuTiaoEffectRoot = gos[2];
        tip_normal = gos[3];
        tip_max = gos[4];
        #endregion
        m_recordDrawaSelect = gos[8];
        m_playerInfoTable = gos[9];
        m_playerInfoGrid = m_playerInfoTable.GetComponent<UIGrid>();
        m_noticItem = gos[10];
        m_slider = gos[12].GetComponent<UISlider>();
        m_recordPanel = gos[13];
        m_recordPanelGrid = gos[14].GetComponent<UIGrid>();
        m_dropNoticItem = gos[15];
        m_canDrawEffectRoot = gos[16];
        m_canUseLuckyEffectRoot = gos[17];
        m_useLuckyEffectRoot = gos[18];
        m_lianChouEndEffectRoot = gos[19];
        m_noMessagePanel = gos[20];
        m_drawingEffectRoot = gos[21];
        m_stopBtn = gos[22];
        m_noRecordMessage = gos[23];
        m_playerInfoScrollView = gos[24].GetComponent<UIScrollView>();
        m_TreasureRecord = gos[25];
        m_CutSprite = gos[26];
        var labelDic = attributeList.m_lstLabel;
        m_leftDrawCountLabel = labelDic[0];
        m_sliderValueLabel = labelDic[1];
        m_timeValueLabel = labelDic[2];
        m_moneyNumLabel = labelDic[3];
        m_drawCountLabel = labelDic[4];
        m_drawNeedMoneyNumLabel = labelDic[5];
        m_maxCountLabel = labelDic[6];

        var uibtns = attributeList.m_lstUIButton;
        uibtns[0].onClick.Add(new EventDelegate(OnClickDrawBtn));
        uibtns[1].onClick.Add(new EventDelegate(OnClickCloseBtn));
        uibtns[2].onClick.Add(new EventDelegate(OnClickHelpBtn));
        uibtns[3].onClick.Add(new EventDelegate(OnClickRecordBtn));
        uibtns[4].onClick.Add(new EventDelegate(OnClickRecordPanelCloseBtn));
        uibtns[5].onClick.Add(new EventDelegate(OnClickPayBtn));
        uibtns[6].onClick.Add(new EventDelegate(OnClickDrawAllBtn));
        uibtns[7].onClick.Add(new EventDelegate(RandomStop));
        m_itemTr.SetOnFinished(RandomEnd);
    }

    /// <summary>
    /// Binds fields before InitPanel needs them, creates the two pooled-item parent nodes once and
    /// fills the static ring content. It then calls OnEnable directly, so the events are registered
    /// and the data is requested at creation.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6703);
        InitInspector();

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }

        InitPanel();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private int m_BitNum = 0;

    /// <summary>
    /// Each enable subscribes to both refresh events and asks the server for the current panel
    /// data; OnDisable removes the same two handlers.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ZhuTianBaoLunUpdateMoneyAndDrawCount, UpdateMoneyAndDrawCount);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ZhuTianBaoLunUpdatePanelAfterBuy, OnBuySuccess);

        CG_GetBaoLunData vMsg = new CG_GetBaoLunData();
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ZhuTianBaoLunUpdateMoneyAndDrawCount, UpdateMoneyAndDrawCount);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ZhuTianBaoLunUpdatePanelAfterBuy, OnBuySuccess);

    }

    public override void OnDestroy()
    {

    }

    public override void Update()
    {
        CountDown();
    }

    /// <summary>
    /// Rewrites the label only when the Seconds part of the remaining span changes, so the string
    /// is built at most once per second. The format keeps two units: days and hours, else hours and
    /// minutes, else minutes alone. For example, 1 day 5 h 20 min shows 1 day 5 hours, and 0 days 3
    /// h 7 min shows 3 hours 7 minutes. Once the end time is reached, a fixed dictionary string
    /// replaces it.
    /// </summary>
    public void CountDown()
    {
        DateTime endTime = GameManager.gameManager.ServerCfg.ZhuTianBaoLunEndTime;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        if (curTime < endTime)
        {
            var value = endTime - curTime;
            if (nTime1 != value.Seconds)
            {
                nTime1 = value.Seconds;
                StringBuilder Sb = MyStrBuilder.Get();
                if (value.Days != 0)
                {
                    Sb.Append(value.Days);
                    Sb.Append(Utils.Day);
                    Sb.Append(value.Hours);
                    Sb.Append(Utils.Hour);
                }
                else if (value.Hours != 0)
                {
                    Sb.Append(value.Hours);
                    Sb.Append(Utils.Hour);
                    Sb.Append(value.Minutes);
                    Sb.Append(Utils.Minute);
                }
                else
                {
                    Sb.Append(value.Minutes);
                    Sb.Append(Utils.Minute);
                }
                string timeLimStr = Sb.ToString();
                MyStrBuilder.Recycle(Sb);
                m_timeValueLabel.text = timeLimStr;
            }
        }
        else
        {
            m_timeValueLabel.text = StrDictionary.GetClientDictionaryString(1671001);
        }
    }
    #region 数据加载部分

    /// <summary>
    /// Splits all config rows into the two ring lists and writes each slot's content. Slot i reads
    /// entry i of its list, so each ring needs at least as many matching rows as it has slots with
    /// the expected child. The clears let the method run again without duplicates.
    /// </summary>
    void InitPanel()
    {
        UpdateMoneyAndDrawCount();
        bindYuanBaoList.Clear();
        muloList.Clear();
        var allConfig = DataInstance<Tab_ActZhuTianBaoLun>.Instance.ListData;
        for (int i = 0; i < allConfig.Count; i++)
        {
            if (allConfig[i].Type == 1)
            {
                bindYuanBaoList.Add(allConfig[i]);
            }
            else
            {
                muloList.Add(allConfig[i]);
            }
        }

        for (int i = 0; i < m_rewardTrans.childCount; i++)
        {
            var item = m_rewardTrans.GetChild(i).Find("SquareItemBig");
            if (item != null)
            {
                var drawItemCtrl = CheckAndAddComp<UIItemCtrl>(item.gameObject);
                var cItem = new Games.Item.CItem();
                cItem.ItemId = bindYuanBaoId;
                cItem.ItemCount = bindYuanBaoList[i].RewardNum;
                drawItemCtrl.ChangeItem(cItem, m_BitNum);
                drawItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }

        for (int i = 0; i < m_rewardTrans2.childCount; i++)
        {
            var item = m_rewardTrans2.GetChild(i).Find("Desc");
            if (item != null)
            {
                var label = item.gameObject.GetComponent<UILabel>();
                label.text = StrDictionary.GetClientDictionaryString(30040006, muloList[i].RewardNum);
            }
        }

        // Uses the same config row as the draw-limit check in UpdateMoneyAndDrawCount.
        m_maxCountLabel.text = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16102).Param.ToString();
    }



    /// <summary>
    /// Refreshes the balance and draw counts from the player data pool. When total draws reach the
    /// configured limit, the max tip replaces the normal tip and the cost label is hidden.
    /// </summary>
    void UpdateMoneyAndDrawCount()
    {
        var cfg = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16102);
        if (cfg != null)
        {
            var bcheck = cfg.Param <= GameManager.gameManager.PlayerDataPool.ZhuTianBaoTotalDrawNum;
            UIChecker.SetActive(tip_max, bcheck);
            UIChecker.SetActive(tip_normal, !bcheck);
            if (null != m_drawNeedMoneyNumLabel)
                UIChecker.SetActive(m_drawNeedMoneyNumLabel.gameObject, !bcheck);
        }
        m_moneyNumLabel.text = GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunMoneyNum.ToString();
        m_drawCountLabel.text = GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunDrawUseNum.ToString();
        m_leftDrawCountLabel.text = GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunDrawUseNum.ToString();
        // Shifts the count label 10 units left per extra digit: one digit sits at x 1, two digits
        // at -9, and three or more at -19.
        if (GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunDrawUseNum < 10)
        {
            m_leftDrawCountLabel.transform.localPosition = new Vector3(1f, -28, 0);
        }
        else if (GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunDrawUseNum >= 10
            && GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunDrawUseNum < 100)
        {
            m_leftDrawCountLabel.transform.localPosition = new Vector3(-9f, -28, 0);
        }
        else
        {
            m_leftDrawCountLabel.transform.localPosition = new Vector3(-19f, -28, 0);
        }
        // Money still needed to reach the next multiple of 300. For example, 750 gives 750 % 300 =
        // 150 and shows 150, while an exact multiple such as 600 shows 300, not 0.
        m_drawNeedMoneyNumLabel.text = (300 - GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunMoneyNum % 300).ToString();
    }
    /// <summary>
    /// Handles the buy-success event. True starts the wheel spin, and its result refresh happens
    /// later in RandomEnd. False refreshes the lucky data at once and stores the current lucky
    /// count as the baseline for the next draw. In both cases the personal record list is rebuilt.
    /// </summary>
    void OnBuySuccess(bool isFromDraw)
    {
        UpdateMoneyAndDrawCount();
        if (isFromDraw)
        {
            RandomStart();
        }
        else
        {
            UpdateLuckyNumAndDrawInfo();
            m_lastLuckyNum = GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunLuckyNum;
            m_canDrawEffectRoot.SetActive(GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunDrawUseNum > 0);
            m_canUseLuckyEffectRoot.SetActive(GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunLuckyNum >= m_maxLuckyNum);
        }

        // Hides pooled children before reuse; GetChild below then hands out one row per notice.
        NGUITools.HideChildren(m_recordPanelGrid.gameObject, itemRoot02, 0);
        // Walks the notices from last to first, so the newest is built first.
        for (int i = m_curPlayerNotices.Count - 1; i >= 0; i--)
        {
            var msgItem = NGUITools.GetChild(m_recordPanelGrid.gameObject, itemRoot02, m_TreasureRecord);
            var tw = CheckAndAddComp<TreasureWarehouseRecord>(msgItem);
            string des = StrDictionary.GetClientDictionaryString(30040005);
            Tab_CommonItem tab = DataInstance<Tab_CommonItem>.Instance.GetDataById(bindYuanBaoId);
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(Gray);
            // Line shape: gray timestamp, newline, green role name, gray description, then a
            // colored item link whose text is the amount and item name, followed by a green
            // multiplier.
            sb.Append(LongToData(m_curPlayerNotices[i].NoticeTime).ToString("MM-dd HH:mm:ss "));
            sb.Append(ColorEnd);
            sb.Append("\n");
            sb.Append(Green);
            sb.Append(GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName);
            sb.Append(ColorEnd);
            sb.Append(Gray);
            sb.Append(des);
            sb.Append(ColorEnd);

            if (tab != null)
            {
                sb.Append("[url=");
                //物品类型
                sb.Append((int)ChatExType.Item);
                sb.Append("_");
                sb.Append(bindYuanBaoId);
                sb.Append("]");
                sb.Append(Utils.GetFellowNameColor(tab.Quality));
                sb.Append("[");
                sb.Append(m_curPlayerNotices[i].MoneyNum);
                sb.Append(tab.Name);
                sb.Append("]");
                sb.Append(ColorEnd);
                sb.Append("[/url]");
                sb.Append(Green);
                sb.Append("*");
                sb.Append(StrDictionary.GetClientDictionaryString(30040006, m_curPlayerNotices[i].MulNum));
                sb.Append(ColorEnd);
            }
            string strMsg = sb.ToString();
            MyStrBuilder.Recycle(sb);
            tw.Init(strMsg);
            UIEventListener.Get(msgItem).onClick = RecordOnClick;
            // The divider is hidden on index 0, the last row built.
            UnityEngine.Transform CutSprite = msgItem.transform.Find("CutSprite");
            if (CutSprite != null)
            {
                CutSprite.gameObject.SetActive(i != 0);
            }
        }

        // Gives every label row a collider that covers its whole text, 24 units taller than the
        // label and centered at x 275, so RecordOnClick can be hit anywhere on a line.
        for (int i = 0; i < m_recordPanelGrid.GetChildList().Count; i++)
        {
            UILabel label = m_recordPanelGrid.GetChildList()[i].GetComponent<UILabel>();
            if (label == null) continue;
            label.multiLine = label.multiLine;
            BoxCollider boxCollider = label.gameObject.GetComponent<BoxCollider>();
            if (boxCollider == null)
            {
                boxCollider = label.gameObject.AddComponent<BoxCollider>();
            }

            Vector3 center = new Vector3(275, -label.localSize.y / 2f);
            Vector3 size = label.localSize + new Vector2(0, 24f);
            boxCollider.center = center;
            boxCollider.size = size;
        }
        // Repositions after all rows and collider sizes are set, so the spacing matches the final
        // layout.
        m_recordPanelGrid.Reposition();
        if (m_curPlayerNotices.Count == 0)
            m_noMessagePanel.SetActive(true);
        else
            m_noMessagePanel.SetActive(false);
    }

    /// <summary>
    /// Draws the lucky bar and rebuilds the all-player notice list. For example, LuckyNum 4 gives
    /// slider value 0.4 and text 4/10. The bar effect is shown only while the value is above zero.
    /// </summary>
    void UpdateLuckyNumAndDrawInfo()
    {
        m_slider.value = (float)GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunLuckyNum / m_maxLuckyNum;

        StringBuilder Sb = MyStrBuilder.Get();
        Sb.Append(GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunLuckyNum);
        Sb.Append("/");
        Sb.Append(m_maxLuckyNum);
        string str = Sb.ToString();
        MyStrBuilder.Recycle(Sb);

        m_sliderValueLabel.text = str;

        if (m_slider.value > 0f)
        {
            if (!m_jinDuTiaoEffectRoot.activeSelf)
                m_jinDuTiaoEffectRoot.SetActive(true);
        }
        else
        {
            if (m_jinDuTiaoEffectRoot.activeSelf)
                m_jinDuTiaoEffectRoot.SetActive(false);
        }
        NGUITools.HideChildren(m_playerInfoTable, itemRoot01, 0);
        var notices = GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunAllNotice;
        // With no notices, the empty message is shown and the method returns before the grid and
        // scroll view are reset.
        if (notices == null || (notices != null && notices.Count == 0))
        {
            m_noRecordMessage.SetActive(true);
            return;
        }
        m_noRecordMessage.SetActive(false);

        for (int i = 0; i < notices.Count; i++)
        {
            var msgItem = NGUITools.GetChild(m_playerInfoTable, itemRoot01, m_noticItem);
            var tw = CheckAndAddComp<ZhuTianBaoLunDrawNoticeItem>(msgItem);
            tw.InitNotice(notices[i]);
        }
        m_playerInfoGrid.Reposition();
        m_playerInfoScrollView.ResetPosition();
    }
    #endregion

    #region 按钮回调
    /// <summary>
    /// Ignored while a spin runs. With draws left, it marks a spin in progress; without, it opens a
    /// prompt quoting the same money-to-next-300 figure, and the prompt's OK button opens recharge.
    /// The request is sent in both cases, with type 2 for draw-all and 1 otherwise.
    /// </summary>
    void OnClickDrawBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22012);
        if (isMoving)
            return;
        if (GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunDrawUseNum > 0)
            isMoving = true;
        else
        {
            string desc = StrDictionary.GetClientDictionaryString(30040009, 300 - GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunMoneyNum % 300);
            string titleText = StrDictionary.GetClientDictionaryString(49008);
            string btn2Name = StrDictionary.GetClientDictionaryString(30040010);
            MessageBoxLogic.OpenOKBox(desc, titleText, OnBoxOkBtnClick
                    , NGUIText.Alignment.Center, btn2Name);
        }
        CG_BaoLunLuckyDraw vMsg = new CG_BaoLunLuckyDraw();
        vMsg.nDrawType = isSelectAll ? 2 : 1;
        NetworkSystem.Instance.SendMessage(vMsg);
    }
    /// <summary>
    /// Opens the recharge UI only if it is not already open.
    /// </summary>
    void OnBoxOkBtnClick()
    {
        if (UIManager.GetUIByUIInfo(UI_List.UI_Recharge) == null)
        {
            UIManager.ShowUI(UI_List.UI_Recharge, delegate (bool bSync, object[] vParam) { UIManager.AddCacheUIInfo(); });
        }
    }
    /// <summary>
    /// During a spin, the first click only zeroes both tween durations so the rings finish at once;
    /// the panel closes on a later click, once isMoving is false.
    /// </summary>
    void OnClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        if (isMoving)
        {
            m_itemTr.duration = 0;
            m_mulTr.duration = 0;
            return;
        }
        UIManager.CloseUI(UI_List.UI_ZhuTianBaoLunUI);
    }

    void OnClickHelpBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        string desc = StrDictionary.GetClientDictionaryString(30040007);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(30040008), desc, NGUIText.Alignment.Left, 0);
    }

    /// <summary>
    /// The flag stops a second pop animation while the record panel is already shown; the close
    /// button clears it.
    /// </summary>
    void OnClickRecordBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_isShowingRecordPanel) return;

        m_isShowingRecordPanel = true;

        UIAnimationUtil.AddPopUIAnimation(1, m_recordPanel, false, null, null);
    }
    void OnClickRecordPanelCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIAnimationUtil.CommonCloseUI(m_recordPanel, OnCloseRecordPanel, null, false);
        m_isShowingRecordPanel = false;
    }

    void OnCloseRecordPanel()
    {
        m_recordPanel.SetActive(false);
    }

    void OnClickPayBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (UIManager.GetUIByUIInfo(UI_List.UI_Recharge) == null)
        {
            UIManager.ShowUI(UI_List.UI_Recharge, delegate (bool bSync, object[] vParam) { UIManager.AddCacheUIInfo(); });
        }
    }

    /// <summary>
    /// Flips draw-all mode and shows its check mark; the mode is read when the next draw is sent
    /// and when RandomEnd picks its effect.
    /// </summary>
    void OnClickDrawAllBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        isSelectAll = !isSelectAll;
        m_recordDrawaSelect.gameObject.SetActive(isSelectAll);
    }
    #endregion

    /// <summary>
    /// Treats the value as milliseconds counted from 1 January of year 1, local time; because the
    /// start is already local, ToLocalTime leaves it unchanged.
    /// </summary>
    System.DateTime LongToData(long lTimes)
    {
        DateTime begintime = new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Local);
        return begintime.AddMilliseconds(lTimes).ToLocalTime();
    }

    /// <summary>
    /// Finds the link under the last touch on a record line. A link of the form type_id with the
    /// item type opens a tips window for that item id; other links and taps outside a link do
    /// nothing.
    /// </summary>
    void RecordOnClick(GameObject vObj)
    {
        Vector3 lastWorldPos = UICamera.lastWorldPosition;
        string str = vObj.GetComponent<UILabel>().GetUrlAtPosition(lastWorldPos);
        if (!string.IsNullOrEmpty(str))
        {
            string[] arr = str.Split('_');
            if (arr.Length >= 2 && int.Parse(arr[0]) == (int)ChatExType.Item)
            {
                int id = int.Parse(arr[1]);
                Games.Item.CItem citem = new Games.Item.CItem();
                citem.ItemId = id;
                Vector3 pos = Vector3.zero;
                string col = Utils.GetFellowNameColor(citem.GetCommonItemTab.Quality);

                StringBuilder sb = MyStrBuilder.Get();
                sb.Append("[url=");
                //物品类型
                sb.Append((int)ChatExType.Item);
                sb.Append("_");
                sb.Append(id);
                sb.Append("]");
                sb.Append(col);
                sb.Append("[");
                sb.Append(citem.GetCommonItemTab.Name);
                sb.Append("]");
                sb.Append(ColorEnd);
                sb.Append("[/url]");
                var itemName = sb.ToString();
                MyStrBuilder.Recycle(sb);
                // When the rebuilt link text is found in the label, its position is converted from
                // label space to the first UIRoot's space for the tips anchor.
                if (ChatTool.GetUrlPositionInLabel(vObj.GetComponent<UILabel>(), itemName, out pos, true))
                {
                    pos = UIRoot.list[0].transform.InverseTransformPoint(vObj.GetComponent<UILabel>().cachedTransform.TransformPoint(pos));
                }

                GameManager.gameManager.PlayerDataPool.ItemCtrl = null;
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

                // The vertical position always comes from the label's own position, so only x
                // comes from the link lookup.
                pos.y = UIRoot.list[0].transform.InverseTransformPoint(vObj.GetComponent<UILabel>().transform.position).y;

                Singleton<TipsManager>.Instance.ShowCommonItemTips(citem, true, pos, false, false, -1);
            }
        }
    }

    #region 抽卡
    /// <summary>
    /// Needs at least one personal notice, the last one being this draw's result. Each ring finds
    /// its target as a 1-based slot index, 0 when no row matches, and spins from its previous stop
    /// to that slot.
    /// </summary>
    void RandomStart()
    {
        m_stopBtn.SetActive(true);
        int iBindYuanBaoIndex = 0, iMulIndex = 0;
        for (int i = 0; i < bindYuanBaoList.Count; i++)
        {
            if (bindYuanBaoList[i].RewardNum == m_curPlayerNotices[m_curPlayerNotices.Count - 1].MoneyNum)
            {
                iBindYuanBaoIndex = i + 1;
                break;
            }
        }
        // The amount ring uses 45-degree slots and turns negatively. From previous slot 1, the
        // start is -(8*45) % 360 = 0; result slot 3 gives the end -720 - 6*45 = -990, which is two
        // full turns plus 270 degrees.
        m_itemTr.from.z = -(9 - m_moneyStopIndex) * 45 % 360;
        m_itemTr.to.z = -720 - (9 - iBindYuanBaoIndex) * 45;
        m_itemTr.duration = 2.1f;
        m_itemTr.ResetToBeginning();
        m_itemTr.PlayForward();

        for (int i = 0; i < muloList.Count; i++)
        {
            if (muloList[i].RewardNum == m_curPlayerNotices[m_curPlayerNotices.Count - 1].MulNum)
            {
                iMulIndex = i + 1;
                break;
            }
        }
        // The multiplier ring uses 60-degree slots and turns positively. Previous slot 1 gives the
        // start -(6*60) % 360 = 0; result slot 2 gives the end 720 + (360 - 5*60) = 780.
        m_mulTr.from.z = -(7 - m_mulStopIndex) * 60 % 360;
        m_mulTr.to.z = 720 + (360 - (7 - iMulIndex) * 60);
        m_mulTr.duration = 2.1f;
        m_mulTr.ResetToBeginning();
        m_mulTr.PlayForward();

        // Turned off before on so the drawing effect replays even if it is still active.
        m_drawingEffectRoot.SetActive(false);
        m_canDrawEffectRoot.SetActive(false);
        m_drawingEffectRoot.SetActive(true);
    }

    /// <summary>
    /// Finish callback of the amount-ring tween. Stores both result slots as start points for the
    /// next spin, clears isMoving and refreshes effects and lucky data via OnEnd. It then plays
    /// either the draw-all effect or the effect on each amount slot whose item count equals the
    /// result.
    /// </summary>
    void RandomEnd()
    {
        m_stopBtn.SetActive(false);
        for (int i = 0; i < bindYuanBaoList.Count; i++)
        {
            if (bindYuanBaoList[i].RewardNum == m_curPlayerNotices[m_curPlayerNotices.Count - 1].MoneyNum)
            {
                m_moneyStopIndex = i + 1;
                break;
            }
        }
        for (int i = 0; i < muloList.Count; i++)
        {
            if (muloList[i].RewardNum == m_curPlayerNotices[m_curPlayerNotices.Count - 1].MulNum)
            {
                m_mulStopIndex = i + 1;
                break;
            }
        }

        isMoving = false;
        OnEnd();
        if (isSelectAll)
        {
            // Off then on restarts the draw-all end effect even if it was still showing.
            m_lianChouEndEffectRoot.SetActive(false);
            m_lianChouEndEffectRoot.SetActive(true);
        }
        else
        {
            for (int i = 0; i < m_rewardTrans.childCount; i++)
            {
                var item = m_rewardTrans.GetChild(i).Find("SquareItemBig");
                if (item != null)
                {
                    var drawItemCtrl = CheckAndAddComp<UIItemCtrl>(item.gameObject);
                    if (drawItemCtrl.Item.ItemCount == m_curPlayerNotices[m_curPlayerNotices.Count - 1].MoneyNum)
                    {
                        m_rewardTrans.GetChild(i).Find("Effect").gameObject.SetActive(false);
                        m_rewardTrans.GetChild(i).Find("Effect").gameObject.SetActive(true);
                    }
                }
            }
        }
        // A pending money tip is shown once, and the counter is reset so it does not repeat.
        if (GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunShowMoneyCount > 0)
        {
            MessageTipManager.ShowMoneyTips(Utils.GetMoneyName(MONEYTYPE.MONEYTYPE_BindYuanBao),
                Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_BindYuanBao), 7,
                GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunShowMoneyCount);
            GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunShowMoneyCount = 0;
        }
    }


    /// <summary>
    /// Lets the player end a running spin early; zero durations make both rings finish at once.
    /// </summary>
    void RandomStop()
    {
        if (isMoving)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            m_itemTr.duration = 0;
            m_mulTr.duration = 0;
            m_stopBtn.SetActive(false);
            m_drawingEffectRoot.SetActive(false);
        }
    }

    /// <summary>
    /// Syncs the can-draw and can-use-lucky effects with the current counts. The used-lucky effect
    /// replays only when the count saved before the draw was exactly the maximum. The current count
    /// then becomes the new baseline before the lucky bar and notice list are rebuilt.
    /// </summary>
    void OnEnd()
    {
        if (GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunDrawUseNum > 0)
        {
            if (!m_canDrawEffectRoot.activeSelf)
                m_canDrawEffectRoot.SetActive(true);
        }
        else
        {
            if (m_canDrawEffectRoot.activeSelf)
                m_canDrawEffectRoot.SetActive(false);
        }

        if (GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunLuckyNum >= m_maxLuckyNum)
        {
            if (!m_canUseLuckyEffectRoot.activeSelf)
                m_canUseLuckyEffectRoot.SetActive(true);
        }
        else
        {
            if (m_canUseLuckyEffectRoot.activeSelf)
                m_canUseLuckyEffectRoot.SetActive(false);
        }

        if (m_lastLuckyNum == m_maxLuckyNum)
        {
            m_useLuckyEffectRoot.SetActive(false);
            m_useLuckyEffectRoot.SetActive(true);
        }
        m_lastLuckyNum = GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunLuckyNum;
        UpdateLuckyNumAndDrawInfo();
    }
    #endregion
}
