/*
 * Displays the results of a draw and offers buttons to draw again. Two events registered in
 * OnEnable deliver the drawn items along with a parallel list of per-item star values. Init and
 * Init2 copy these lists, lay out the rune and currency labels, and then do one of two things.
 * With the option toggle on, they fill every cell at once. Otherwise they start a repeating timer
 * whose ShowItem callback reveals one cell per tick with an effect and a sound. The draw buttons
 * send requests for activity 26, with the request type chosen by IsHigh and a SelectIndex of 1, 2
 * or 3.
 */
using System.Collections.Generic;
using Games.Item;
using UnityEngine;
using Garrevex;

public class LuckyRollShowPanel : ComponentBase
{
    #region Inspector
    public UIGrid m_Grid;

    public GameObject m_TreasureShowItem;

    /// <summary>
    /// Draw count of the ten-draw button, read from UITool in Awake; SetBtnGroup compares the
    /// result count against it.
    /// </summary>
    private int m_TenTimes;
    #endregion


    /// <summary>
    /// Owned copies of the delivered lists; ShowItem and UpdateAwardList read both at the same
    /// index.
    /// </summary>
    private List<CItem> vItemList = new List<CItem>();
    private List<int> vStrNum = new List<int>();
    /// <summary>
    /// Next position in vItemList that ShowItem will reveal; each Init resets it to 0.
    /// </summary>
    private int nIndex;
    private int nStage;

    public UILabel m_TreasureMoney;

    public UILabel m_RuneMoney;

    public GameObject m_TreasureInfo;

    public GameObject m_RuneInfo;

    public bool IsHigh = false;

    private int count;//每帧生成的数量计数

    /// <summary>
    /// Id of the reveal timer, kept so that a new result or a finished reveal can remove it; -1
    /// until a timer is created.
    /// </summary>
    private int m_TimerNum = -1;

    private GameObject itemRoot01;//装载物品的根节点

    private GameObject FiftyGroup, OtherGroup;

    private UIScrollView m_ScrollView;
    private GameObject m_OptionIcon;
    private UILabel m_BtnLabel1;
    private UILabel m_BtnLabel2;
    private UILabel m_BtnLabel50;
    /// <summary>
    /// Set after the first Init, so the button layout is chosen from the first result only.
    /// </summary>
    private bool isSetBtn = false;
    /// <summary>
    /// When true, results are shown all at once instead of one per timer tick.
    /// </summary>
    private bool m_OptionEnable = false;
    private Vector3 m_TreasureInfoPos;
    public override void Awake()
    {
        m_TenTimes = UITool.GetTenDrawTimes();

        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_TreasureShowItem = attrList.m_lstGameObj[1];
        m_TreasureMoney = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_RuneMoney = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_TreasureInfo = attrList.m_lstGameObj[4];
        // Saved so the rune layout can put the treasure label back after the non-rune layout has
        // moved it.
        m_TreasureInfoPos = m_TreasureInfo.transform.localPosition;
        m_RuneInfo = attrList.m_lstGameObj[5];
        OtherGroup = attrList.m_lstGameObj[6];
        FiftyGroup = attrList.m_lstGameObj[7];
        m_ScrollView = attrList.m_lstGameObj[8].GetComponent<UIScrollView>();
        m_OptionIcon = attrList.m_lstGameObj[9];
        m_BtnLabel50 = attrList.m_lstLabel[0];
        m_BtnLabel1 = attrList.m_lstLabel[1];
        m_BtnLabel2 = attrList.m_lstLabel[2];

        // Buttons 1 and 3 both call OnClickTen, one in each button group.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickOne)));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickTen)));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickOk)));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickTen)));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickFifty)));
        attrList.m_lstUIButton[5].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnOptionClick)));
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        count = 0;
        // Called directly so both result events are registered from the first Awake.
        OnEnable();
    }

    public override void OnDestroy()
    {
        // Unregisters the handlers before the lists they fill are nulled.
        OnDisable();
        m_Grid = null;
        m_TreasureShowItem = null;
        vItemList = null;
        vStrNum = null;
        m_TreasureMoney = null;
        m_RuneMoney = null;
        m_TreasureInfo = null;
        m_RuneInfo = null;
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<CItem>, List<int>, int, int, bool>(EEventType.Event_InitLuckyRollShowPanel, Init);
        CEventManager.Instance.RegisterEvent<List<CItem>, List<int>, int, int>(EEventType.Event_InitLuckyRollShowPanelNoType, Init2);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<CItem>, List<int>, int, int, bool>(EEventType.Event_InitLuckyRollShowPanel, Init);
        CEventManager.Instance.UnRegisterEvent<List<CItem>, List<int>, int, int>(EEventType.Event_InitLuckyRollShowPanelNoType, Init2);
    }

    //展示物品
    public void Init(List<CItem> Item,List<int> StrNum, int AddTreasureMoney, int AddRuneMoney,bool bIsHigh)
    {
        // The button group is picked once; later results keep the first layout even if their count
        // differs.
        if(!isSetBtn){
            SetBtnGroup(Item.Count);
            isSetBtn = true;
        }
        IsHigh = bIsHigh;
        vItemList.Clear();
        vStrNum.Clear();
        // Existing cells are hidden before the copy, so leftovers from a larger earlier result do
        // not stay visible.
        NGUITools.HideChildren(m_Grid, itemRoot01);
        nIndex = 0;
        vItemList.AddRange(Item);


        // Item[0] is read, so the list must not be empty. Only the first item decides the layout:
        // a rune shows the rune currency label and a tip for that item.
        if (Item[0].GetCommonItemTab.ClassID != (int)ITEM_CLASS.ITEM_RUNE)
        {
            m_RuneInfo.SetActive(false);
            m_TreasureInfo.transform.localPosition = new Vector3(60, -152,0);
        }
        else
        {
            m_RuneInfo.SetActive(true);
            m_TreasureInfo.transform.localPosition = m_TreasureInfoPos;
            MessageTipManager.ShowItemTips(Item[0].ItemId);
        }

        vStrNum.AddRange(StrNum);
        m_TreasureMoney.text = AddTreasureMoney.ToString();
        m_RuneMoney.text = AddRuneMoney.ToString();
        ResetScrollView();
        // With the option on, any running reveal timer is stopped and all cells are filled
        // immediately.
        if (m_OptionEnable)
        {
            RemoveTimer(m_TimerNum);
            UpdateAwardList();
            return;
        }
        // Results of 30 or more items use the shorter interval.
        CreateShowTimer(Item.Count >= 30);

    }

    //展示物品
    public void Init2(List<CItem> Item, List<int> StrNum, int AddTreasureMoney, int AddRuneMoney)
    {
        // Same flow as Init, but IsHigh, the button layout and the treasure text are left
        // unchanged.
        vItemList.Clear();
        vStrNum.Clear();
        NGUITools.HideChildren(m_Grid, itemRoot01);
        nIndex = 0;
        vItemList.AddRange(Item);

        if (Item[0].GetCommonItemTab.ClassID != (int)ITEM_CLASS.ITEM_RUNE)
        {
            m_RuneInfo.SetActive(false);
            m_TreasureInfo.transform.localPosition = new Vector3(60, -152,0);
        }
        else
        {
            m_RuneInfo.SetActive(true);
            m_TreasureInfo.transform.localPosition = m_TreasureInfoPos;
            MessageTipManager.ShowItemTips(Item[0].ItemId);
        }


        vStrNum.AddRange(StrNum);
        m_RuneMoney.text = AddRuneMoney.ToString();
        ResetScrollView();
        if (m_OptionEnable)
        {
            RemoveTimer(m_TimerNum);
            UpdateAwardList();
        }
        else
        {
            CreateShowTimer(Item.Count >= 30);
        }



        // The incoming lists are returned to their pools once their contents have been copied into
        // vItemList and vStrNum.
        MyListPool<CItem>.Recycle(Item);
        MyListPool<int>.Recycle(StrNum);
    }

    void SetBtnGroup(int count)
    {
        // A result larger than the ten-draw count, for example 50 against 10, shows the group with
        // one button labelled for that count and one for ten. Otherwise only the ten-draw label is
        // set.
        FiftyGroup.SetActive(count > m_TenTimes);
        OtherGroup.SetActive(count <= m_TenTimes);
        if (FiftyGroup.activeSelf)
        {
            m_BtnLabel50.text = StrDictionary.GetClientDictionaryString(60000059, count);
            m_BtnLabel2.text = StrDictionary.GetClientDictionaryString(60000059, m_TenTimes);
        }
        else
        {
            m_BtnLabel1.text = StrDictionary.GetClientDictionaryString(60000059, m_TenTimes);
        }
    }

    void ResetScrollView()
    {
        // A single result is centred; more results start the grid at its top-left offset.
        if (vItemList.Count == 1)
        {
            m_Grid.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            m_Grid.transform.localPosition = new Vector3(-288, 82, 0);
        }

        m_ScrollView.transform.localPosition = Vector3.zero;
        m_ScrollView.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        // Scrolling stays off while cells are revealed. ShowItem turns it back on after the last
        // cell; UpdateAwardList turns it on at once.
        m_ScrollView.enabled = false;
        m_OptionIcon.SetActive(m_OptionEnable);
    }

    /// <summary>
    /// 生成显示物品的计时器
    /// </summary>
    /// <param name="isFast">true是快，false是慢</param>
    void CreateShowTimer(bool isFast)
    {
        // Any earlier reveal timer is removed first, so two timers never advance nIndex together.
        RemoveTimer(m_TimerNum);
        count = 0;
        if (isFast)
        {
            m_TimerNum = CreateAndAddTimer(0, 0.1f, -1, false, ShowItem);
        }
        else
        {
            m_TimerNum = CreateAndAddTimer(0, 0.2f, -1, false, ShowItem);
        }

    }

    public void ShowItem(object o)
    {
        if (vItemList == null)
        {
            return;
        }
        // The tick after the last cell removes the timer.
        if (nIndex >= vItemList.Count)
        {
            RemoveTimer(m_TimerNum);
            return;
        }

        GameObject vShowCell = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_TreasureShowItem);
        count++;
        var vScript = CheckAndAddComp<LuckyRollShowItem>(vShowCell,true);

        if(vItemList[nIndex].GetCommonItemTab.ClassID == (int)ITEM_CLASS.ITEM_RUNE)
        {
            nStage = (int)ITEM_BG_STAGE.PURPLE;
        }
        else
            nStage = (int)ITEM_BG_STAGE.WHITE;

        // vStrNum is read at the same index, so it must be at least as long as vItemList.
        vScript.Init(vItemList[nIndex], vStrNum[nIndex]);
        m_Grid.Reposition();

        nIndex++;

        // After the 11th, 21st, 31st cell and so on (nIndex 11, 21, 31), the grid moves up by 264
        // units (44 × 6). The first ten cells need no shift.
        if (nIndex % 10 == 1 && nIndex > 10)
        {
            m_Grid.transform.localPosition += new Vector3(0, 44 * 6, 0);
        }

        //如果全部生成完毕，则开启ScrollView滚动
        if (nIndex >= vItemList.Count)
        {
            // nIndex was already advanced, so this is true right after the last cell is placed.
            m_ScrollView.enabled = true;
        }

        // The cell prefab must contain a child named EffectPoint. Its effect is created only when
        // it has no children yet, so reused cells do not stack effects.
        GameObject vEffectPoint = vShowCell.transform.Find("EffectPoint").gameObject;
        if (vEffectPoint.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_tip", vEffectPoint, 0, "BG_UI_baoxiang_03", 5000, null, false);
        }

        // A sound plays for every revealed cell.
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)UISoundCode.BAILE, 1.0f);
    }

    void UpdateAwardList()
    {
        m_ScrollView.enabled = true;
        GameObject m_ItemCell;
        int nShowNum = 0;
        for (int i = 0; i < vItemList.Count; i++)
        {
            // Fills one cell per result in a single pass, with no timer, effect or sound.
            m_ItemCell = NGUITools.GetChild(m_Grid.transform, itemRoot01, m_TreasureShowItem);
            var vScript = CheckAndAddComp<LuckyRollShowItem>(m_ItemCell, true);

            if (vItemList[i].GetCommonItemTab.ClassID == (int)ITEM_CLASS.ITEM_RUNE)
            {
                nStage = (int)ITEM_BG_STAGE.PURPLE;
            }
            else
                nStage = (int)ITEM_BG_STAGE.WHITE;

            vScript.Init(vItemList[i], vStrNum[i]);

            nShowNum++;
        }

        // nShowNum equals vItemList.Count by the time it is passed to UITool.SetChildActiveFalse.
        UITool.SetChildActiveFalse(nShowNum, m_Grid.transform);
        m_Grid.Reposition();
    }

    public void OnClickOk()
    {
        UIManager.CloseUI((int)EUIModuleAll.UIFestivalActivity);
        UIManager.CloseUI((int)EUIModuleAll.UINewUnitOpenPanel);
        UIManager.CloseUI((int)EUIModuleAll.UINewOpenPanel);

        UIManager.CloseUI((int)EUIModuleAll.UIDecomposePanel);
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)UISoundCode.GUANBI, 1f);
    }

    public void OnClickOne()
    {
        if (IsHigh)
        {
            // The panels close only when the request was sent; a failed check leaves them open.
            if (OnClickHighOne())
            {
                OnClickOk();
            }
        }
        else
        {
            if (OnClickLowOne())
            {
                OnClickOk();
            }
        }
    }

    public void OnClickTen()
    {
        // Unlike OnClickOne, the related panels close before the request, whether or not it is
        // sent.
        UIManager.CloseUI((int)EUIModuleAll.UINewUnitOpenPanel);
        UIManager.CloseUI((int)EUIModuleAll.UINewOpenPanel);
        UIManager.CloseUI((int)EUIModuleAll.UIDecomposePanel);
        if (IsHigh)
        {
            OnClickHighTen();
            return;
        }
        OnClickLowTen();
    }

    public bool OnClickHighTen()
    {
        // Both config rows must exist. Row 3401's Param is the id of the backpack item whose count
        // is checked.
        Tab_ClientConfig tabConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
        Tab_ClientConfig tabConfig1 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3401);
        if (tabConfig == null || tabConfig1 == null)
            return false;
        int nowNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabConfig1.Param);

        // Ten high draws need at least 8 of that item; with fewer, tip 139000 is shown and nothing
        // is sent.
        if (nowNum <  8)
        {
            MessageTipManager.ShowTips(139000);
            return false;
        }

        CG_TimeLimitActivity_Ask cg = new CG_TimeLimitActivity_Ask();
        cg.TimeLimitActivityId = 26; //TIMELIMITACTIVITYID.LUCKYROLL;
        cg.ReqType = (int)LuckyRoll_ReqType.XunBao;
        cg.SelectIndex = 2;//opation
        NetworkSystem.Instance.SendMessage(cg);

        return true;
    }

    public bool OnClickHighOne()
    {
        Tab_ClientConfig tabConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
        Tab_ClientConfig tabConfig1 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3401);
        if (tabConfig == null || tabConfig1 == null)
            return false;
        int nowNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabConfig1.Param);

        // One high draw needs at least 1 of that item.
        if (nowNum < 1)
        {
            MessageTipManager.ShowTips(139000);
            return false;
        }
        CG_TimeLimitActivity_Ask cg = new CG_TimeLimitActivity_Ask();
        cg.TimeLimitActivityId = 26; //TIMELIMITACTIVITYID.LUCKYROLL;
        cg.ReqType = (int)LuckyRoll_ReqType.XunBao;
        cg.SelectIndex = 1;//opation
        NetworkSystem.Instance.SendMessage(cg);

        return true;
    }

    public bool OnClickLowOne()
    {
        Tab_ClientConfig tabConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
        Tab_ClientConfig tabConfig1 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3401);
        if (tabConfig == null || tabConfig1 == null)
            return false;

        // Low draws only require the two config rows; no backpack count is checked before sending.
        CG_TimeLimitActivity_Ask cg = new CG_TimeLimitActivity_Ask();
        cg.TimeLimitActivityId = 26; //TIMELIMITACTIVITYID.LUCKYROLL;
        cg.ReqType = (int)LuckyRoll_ReqType.FuBag;
        cg.SelectIndex = 1;//opation
        NetworkSystem.Instance.SendMessage(cg);
        return true;
    }

    public bool OnClickLowTen()
    {
        Tab_ClientConfig tabConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
        Tab_ClientConfig tabConfig1 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3401);
        if (tabConfig == null || tabConfig1 == null)
            return false;

        CG_TimeLimitActivity_Ask cg = new CG_TimeLimitActivity_Ask();
        cg.TimeLimitActivityId = 26; //TIMELIMITACTIVITYID.LUCKYROLL;
        cg.ReqType = (int)LuckyRoll_ReqType.FuBag;
        cg.SelectIndex = 2;//opation
        NetworkSystem.Instance.SendMessage(cg);

        return true;
    }

    public void OnClickFifty()
    {
        UIManager.CloseUI((int)EUIModuleAll.UINewUnitOpenPanel);
        UIManager.CloseUI((int)EUIModuleAll.UINewOpenPanel);
        UIManager.CloseUI((int)EUIModuleAll.UIDecomposePanel);
        Tab_ClientConfig tabConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
        Tab_ClientConfig tabConfig1 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3401);
        if (tabConfig == null || tabConfig1 == null)
            return;

        CG_TimeLimitActivity_Ask cg = new CG_TimeLimitActivity_Ask();
        cg.TimeLimitActivityId = 26; //TIMELIMITACTIVITYID.LUCKYROLL;
        cg.ReqType = (int)LuckyRoll_ReqType.FuBag;
        // SelectIndex follows the draw size: 1 for one, 2 for ten, 3 here.
        cg.SelectIndex = 3;//opation
        NetworkSystem.Instance.SendMessage(cg);
    }

    private void OnOptionClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)UISoundCode.CLICK, 1f);
        // The toggle takes effect on the next result delivered to Init or Init2.
        m_OptionEnable = !m_OptionEnable;
        m_OptionIcon.SetActive(m_OptionEnable);
    }

}
