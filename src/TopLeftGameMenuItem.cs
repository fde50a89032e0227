/*
 * Drives one entry of the top-left game menu from a Tab_TopLeftMenu row: rows of Type -1 act as
 * the collapse toggle, and rows of Type 0 open the UI named by UIInfo. InitItem sets the icon, the
 * effect for rows 2 and 3, the recharge gate for row 4 and the new-feature icon, and
 * ItemBtnOnClick clears those marks when clicked. The toggle entry fires Event_OnLeftMenuClose or
 * Event_OnLeftMenuOpen, which each subscribed item handles. OnClose and OnOpen slide and fade an
 * entry by its Index. The toggle's red point is kept in m_bShouSuoRedPoint and shows only while
 * the menu is collapsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Garrevex;

/// <summary>
/// 左上角游戏菜单项
/// </summary>
public class TopLeftGameMenuItem : ComponentBase
{
    /// <summary>
    /// 左上角菜单项类型枚举。
    /// -1无效菜单项；0正常菜单项；
    /// </summary>
    private enum EMenumType
    {
        /// <summary>
        /// 无效菜单项；
        /// </summary>
        Type_Invalid = -1,
        /// <summary>
        /// 正常菜单项；
        /// </summary>
        Type_ShowUI = 0,
    }

    #region 组件属性
    /// <summary>
    /// 菜单项图标
    /// </summary>
    private UISprite m_MenuIcon;
    /// <summary>
    /// 收缩开关
    /// </summary>
    private GameObject m_ShrinkBtn;
    /// <summary>
    /// 红点提示
    /// </summary>
    private GameObject m_RedPoint;
    /// <summary>
    /// 开服排行版特效
    /// </summary>
    private GameObject m_EffectRoot;
    /// <summary>
    /// Shown or hidden by SetQiPao, which fills mQiPaoLab from ParamList[2].
    /// </summary>
    private GameObject m_QiPao;
    private UILabel mQiPaoLab;
    /// <summary>
    /// Alpha tween on slot 6, which also carries m_TweenPosition; OnClose plays both forward and
    /// OnOpen plays both back.
    /// </summary>
    private TweenAlpha m_TweemAlpha;
    /// <summary>
    /// 菜单项图片名称插件
    /// </summary>
    private UISprite m_NameLabelSp;
    private UILabel m_NameLabel;
    /// <summary>
    /// 菜单项位置插件
    /// </summary>
    private TweenPosition m_TweenPosition;

    private GameObject m_NewIcon;
    #endregion

    #region 自身属性
    /// <summary>
    /// 菜单数据项
    /// </summary>
    private Garrevex.Tab_TopLeftMenu m_Data;
    /// <summary>
    /// 展开收缩开关状态，开启状态
    /// </summary>
    private bool m_IsOpen = true;
    /// <summary>
    /// 展开收缩开关状态，开启状态
    /// </summary>
    private Vector3 m_OpenRotate;
    /// <summary>
    /// 展开收缩开关状态，收缩状态
    /// </summary>
    private Vector3 m_CloseRotate;
    /// <summary>
    /// 收缩菜单状态是否显示红点
    /// </summary>
    private bool m_bShouSuoRedPoint;
    #endregion
    public TweenPosition TweenPosition
    {
        get { return m_TweenPosition; }
    }

    public Garrevex.Tab_TopLeftMenu MenuData
    {
        get { return m_Data; }
    }
    /// <summary>
    /// 是否已经初始化特效
    /// </summary>
    private bool m_IsInitEffect = false;
    private GameObject m_EffectIcon;
    private Transform m_EffectIconTr;
    /// <summary>
    /// Tweens on slot 9 that OnOpen restarts with a per-column delay; FirstOpenTweenOver puts both
    /// icons back under this node.
    /// </summary>
    private TweenPosition m_OpenTweenPos;
    private TweenAlpha m_OpenTweenAlpha;
    private TweenScale m_OpenTweenScale;
    /// <summary>
    /// Scale tween on slot 11, used only while PlayFirstShowTween runs.
    /// </summary>
    private TweenScale m_FirstOpenTwennScale;

    /// <summary>
    /// The tens digit is read as the row and the ones digit as the column, so 13 is row 1, column 3
    /// in OnClose and OnOpen.
    /// </summary>
    public int Index { get; set; }

    public override void Awake()
    {
        InitAttr();
        InitInspector();
        // These subscriptions stay in place until OnDestroy removes them.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ControlMenuEffect,ControlEffect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnLeftMenuClose, OnCloseMenu);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnLeftMenuOpen, OnOpenMenu);
    }

    public override void OnDestroy()
    {
        
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ControlMenuEffect, ControlEffect);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnLeftMenuClose, OnCloseMenu);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnLeftMenuOpen, OnOpenMenu);
    }

    #region 初始化
    private void InitAttr()
    {
        // The shrink arrow sits at 180 degrees on z while the menu is open and at 0 while it is
        // collapsed.
        m_OpenRotate = new Vector3(0f, 0f, 180f);
        m_CloseRotate = new Vector3(0f, 0f, 0f);
        m_IsOpen = true;
    }

    private UIButton m_MenuBtn;
    private GameObject m_100ZheKouTitle;
    private void InitInspector()
    {
        // Slots 0 to 11 of m_lstGameObj and labels 0 and 1 must be filled in this order; slots 6
        // and 9 each carry several tween components.
        AttributeList attr = GetAttrList();
        List<GameObject> mlstGameObj = attr.m_lstGameObj;
        m_MenuIcon = mlstGameObj[0].GetComponent<UISprite>();
        m_ShrinkBtn = mlstGameObj[1];
        m_RedPoint = mlstGameObj[2];
        m_EffectRoot = mlstGameObj[3];
        m_NewIcon = mlstGameObj[4];
        m_QiPao = mlstGameObj[5];
        m_TweemAlpha = mlstGameObj[6].GetComponent<TweenAlpha>();
        m_TweenPosition = mlstGameObj[6].GetComponent<TweenPosition>();
        m_NameLabelSp = mlstGameObj[7].GetComponent<UISprite>();
        m_EffectIcon = mlstGameObj[8];
        m_EffectIconTr = m_EffectIcon.transform;
        m_OpenTweenPos = mlstGameObj[9].GetComponent<TweenPosition>();
        m_OpenTweenAlpha = mlstGameObj[9].GetComponent<TweenAlpha>();
        m_OpenTweenScale = mlstGameObj[9].GetComponent<TweenScale>();
        m_100ZheKouTitle = mlstGameObj[10];
        m_FirstOpenTwennScale = mlstGameObj[11].GetComponent<TweenScale>();
        List<UILabel> mLstLabel = attr.m_lstLabel;
        mQiPaoLab = mLstLabel[0];
        m_NameLabel = mLstLabel[1];
        m_MenuBtn = gameObject.GetComponent<UIButton>();
        // Clearing first keeps a single click handler, even if this runs more than once.
        m_MenuBtn.onClick.Clear();
        m_MenuBtn.onClick.Add(new EventDelegate(ItemBtnOnClick, gameObject));
    }
    #endregion

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="vData"></param>
    public void InitItem(Garrevex.Tab_TopLeftMenu vData,bool bIsOpen=true)
    {
        bool isShowNew = false;
        m_Data = vData;
        gameObject.name = vData.Name;
        m_100ZheKouTitle.SetActive(false);
        if (m_Data.Type==(int)EMenumType.Type_Invalid)
        {
            m_MenuBtn.ClickTime = 0.2f;
            m_IsOpen = bIsOpen;
            if (!m_ShrinkBtn.activeSelf)
            {
                m_ShrinkBtn.SetActive(true);
            }
            // The arrow starts in the pose that matches bIsOpen.
            m_ShrinkBtn.transform.eulerAngles = m_IsOpen ? m_OpenRotate : m_CloseRotate;
        }
        else
        {
            m_MenuBtn.ClickTime = 0.05f;
            if (!m_MenuIcon.gameObject.activeSelf)
            {
                m_MenuIcon.gameObject.SetActive(true);
            }
            m_MenuIcon.spriteName = m_Data.Icon;
            UIManager.SetLabel(m_NameLabel, m_Data.NameLabel);
            if (m_Data.ID == 52)
            {
                UIManager.SetActIcon(m_MenuIcon,m_Data.Icon,1);
            }
            else
            {
                UIManager.SetActIcon(m_MenuIcon, m_Data.Icon);
            }
        }

        // A ParamList[1] of 0 turns the effect on. ControlEffect acts only for rows 2 and 3, and
        // each effect stays hidden once its page has been opened.
        if (vData.ParamList[1]==0)
        {
            ControlEffect(true);
        }
        else
        {
            ControlEffect(false);
        }
        if (vData.ID == 2)
        {
            // The ranking effect shows only if the page hasn't been opened yet according to
            // PlayerDataPool and IsOpenRank holds.
            if (GameManager.gameManager.PlayerDataPool.IsOpenKaiFuPaiHang == false && IsOpenRank() == true)
            {
                ControlEffect_KaiFuPaiHang(true);
            }
            m_MenuIcon.spriteName = m_Data.Icon;
            if (!m_IsInitEffect)
            {
                m_IsInitEffect = true;
            }
            // Row 2 takes its new icon from a fixed Tab_FunctionBase row instead of the general
            // section below. If that row is missing, the method returns and the icon keeps its
            // current state.
            Tab_FunctionBase mTabTemp = DataInstance<Tab_FunctionBase>.Instance.GetDataById(522);
            if (mTabTemp == null)
            {
                return;
            }
            isShowNew = true;
            // Only mission flags 400 to 799 drive new icons, here and below; outside that range
            // this check leaves the icon untouched.
            if ((mTabTemp.MFId >= 400) &&
                (mTabTemp.MFId <= 799))
            {
                if ((mTabTemp.IsShowNewIcon == true) && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)mTabTemp.MFId))
                {
                    if (!m_NewIcon.activeSelf)
                    {
                        m_NewIcon.SetActive(true);
                    }
                }
                else
                {
                    if (m_NewIcon.activeSelf)
                    {
                        m_NewIcon.SetActive(false);
                    }
                }
            }
        }
        else if(vData.ID == 3)
        {    
            m_MenuIcon.spriteName = m_Data.Icon;
            if (!m_IsInitEffect)
            {
                m_IsInitEffect = true;
            }
            if (GameManager.gameManager.PlayerDataPool.IsOpenRechargeNew==false)
            {
                ControlEffect_FirstRechargeNew(true);
            }
        }
        else if (vData.ID == 4)
        {
            m_MenuIcon.spriteName = m_Data.Icon;
            if (!m_IsInitEffect)
            {
                m_IsInitEffect = true;
            }
            var rmb = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRMBRechargeMoney);
            // The entry is visible only once total recharge reaches the config Param. For example,
            // 300 against a Param of 500 hides it. Without the config row, its visibility is
            // unchanged.
            var check = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2810);
            if (check != null)
            {
                gameObject.SetActive(rmb >= check.Param);
            }
        }
        // Only the row 2 path sets isShowNew; it skips the general new-icon section so that its
        // result is not overwritten.
        if (isShowNew == true)
        {
            return;
        }
        /*新功能标示开始*/
        Tab_FunctionBase mTabTemp1 = null;
        bool isHasNewId = false;
        bool bIsShow = false;
        // The UIInfo tab list takes priority. Any entry other than -1 means FunctionBaseID is
        // ignored, and the icon shows if any listed function has its new flag set within range.
        // For example, {-1, 7} with row 7 flagged shows the icon, while {-1, -1} falls back to
        // FunctionBaseID.
        Tab_UIInfo mTabUIInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(vData.UIInfo);// 获取对应UI信息表
        if (mTabUIInfo != null)
        {
            for (int i = 0; i < mTabUIInfo.DimondTabFunctionIdList.Count; ++i)
            {
                if (mTabUIInfo.DimondTabFunctionIdList[i] != -1)
                {
                    isHasNewId = true;
                    mTabTemp1 = DataInstance<Tab_FunctionBase>.Instance.GetDataById(mTabUIInfo.DimondTabFunctionIdList[i]);
                    if (mTabTemp1 != null && (mTabTemp1.MFId >= 400) &&
                        (mTabTemp1.MFId <= 799))
                    {
                        if (mTabTemp1.IsShowNewIcon && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)mTabTemp1.MFId))
                        {
                            bIsShow = true;
                            break;
                        }
                    }
                }
            }
        }
        if (!isHasNewId)
        {
            // With no function at all, the icon is hidden; a missing FunctionBase row returns and
            // leaves the icon as it was.
            if (vData.FunctionBaseID == -1)
            {
                m_NewIcon.SetActive(false);
            }
            else
            {
                Tab_FunctionBase mTabTemp = DataInstance<Tab_FunctionBase>.Instance.GetDataById(vData.FunctionBaseID);
                if (mTabTemp == null)
                {
                    return;
                }
                if ((mTabTemp.MFId >= 400) &&
                    (mTabTemp.MFId <= 799))
                {
                    bIsShow = mTabTemp.IsShowNewIcon && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)mTabTemp.MFId);
                }
            }
        }
        m_NewIcon.SetActive(bIsShow);
        // Row 50 overrides the result above: the icon shows if any draw item whose ShowNewMDId
        // lies in 1965 to 1982 is unlocked by level and its mission value is still 0.
        if (vData.ID == 50)
        {
            bIsShow = false;
            List<Tab_MondayLuckDrawItem> mListData = DataInstance<Tab_MondayLuckDrawItem>.Instance.ListData;

            for (int i = 0; i < mListData.Count; ++i)
            {
                if(mListData[i].ShowNewMDId >= 1965 && mListData[i].ShowNewMDId <= 1982)
                {
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= mListData[i].UnlockLevel &&
                        GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)mListData[i].ShowNewMDId) == 0)
                    {
                        bIsShow = true;
                    }
                }
            }

            m_NewIcon.SetActive(bIsShow);
        }
        /*新功能标示结束*/
    }

    /// <summary>
    /// Handler for Event_ControlMenuEffect; rows other than 2 and 3 ignore it. m_Data must be set
    /// by InitItem before the event arrives.
    /// </summary>
    private void ControlEffect(bool bIsShow)
    {
        if (m_Data.ID == 2)
        {
            ControlEffect_KaiFuPaiHang(bIsShow);
        }
        else if (m_Data.ID == 3)
        {
            ControlEffect_FirstRechargeNew(bIsShow);
        }
    }

    /// <summary>
    /// Fades the entry out over 0.1 s and slides it 60 units right from its column position. For
    /// Index 13, fromPos is (-174, y, 0) and toPos is (-114, y, 0). A tens digit other than 1 or 2
    /// starts the slide from the origin.
    /// </summary>
    public void OnClose()
    {
        m_TweemAlpha.from = 1;
        m_TweemAlpha.to = 0;
        m_TweemAlpha.duration = 0.1f;
        m_TweemAlpha.PlayForward();

        Vector3 fromPos = Vector3.zero;
        Vector3 currPos = transform.localPosition;
        if (Index / 10 == 1)
        {
            fromPos = new Vector3(-1 * (Index % 10) * 58, currPos.y, 0);
        }
        else if (Index / 10 == 2)
        {
            fromPos = new Vector3(-1 * (Index % 10) * 58, currPos.y, 0);
        }

        Vector3 toPos = new Vector3(fromPos.x + 60, fromPos.y, fromPos.z);
        m_TweenPosition.from = fromPos;
        m_TweenPosition.to = toPos;
        m_TweenPosition.duration = 0.1f;
        m_TweenPosition.PlayForward();
    }

    /// <summary>
    /// Reverses the close slide and keeps alpha at 1, because from and to are both 1. It then
    /// replays the three open tweens, with a delay that grows by column.
    /// </summary>
    public void OnOpen()
    {
        m_TweenPosition.duration = 0.1f;
        m_TweenPosition.PlayReverse();

        m_TweemAlpha.from = 1;
        m_TweemAlpha.to = 1;
        m_TweemAlpha.PlayReverse();
        // Columns up to 2 start at once. Index 15 gives a delay of 3 and dt = 0.01 + 3 × 0.07 =
        // 0.22 s, while Index 11 clamps -1 to 0 and gives 0.01 s.
        int delay = Index % 10 - 2;
        if (delay <= 0)
        {
            delay = 0;
        }
        float dt = 0.01f + delay*0.07f;
        m_OpenTweenPos.delay = dt;
        m_OpenTweenAlpha.delay = dt;
        m_OpenTweenScale.delay = dt;
        m_OpenTweenPos.ResetToBeginning();
        m_OpenTweenPos.PlayForward();
        m_OpenTweenAlpha.ResetToBeginning();
        m_OpenTweenAlpha.PlayForward();
        m_OpenTweenScale.ResetToBeginning();
        m_OpenTweenScale.PlayForward();

        m_TweemAlpha.ResetToBeginning();
        m_TweenPosition.ResetToBeginning();

    }

    /// <summary>
    /// 设置气泡状态
    /// </summary>
    /// <param name="state"></param>
    public void SetQiPao(bool state)
    {
        // The object is switched only when the state differs, but the label is refreshed on every
        // call with true.
        if (m_QiPao.activeSelf!=state)
        {
            m_QiPao.SetActive(state);
        }

        if (state)
        {
            mQiPaoLab.text = StrDictionary.GetClientDictionaryString(m_Data.ParamList[2]);
        }
    }

    public void PlayFirstShowTween()
    {
        // Moves the effect icon and the menu icon under the first-open scale node and plays that
        // tween. The name label and the normal open node stay hidden until FirstOpenTweenOver
        // runs.
        m_EffectIconTr.parent = m_FirstOpenTwennScale.transform;
        m_MenuIcon.transform.parent = m_FirstOpenTwennScale.transform;
        m_FirstOpenTwennScale.ResetToBeginning();
        m_FirstOpenTwennScale.PlayForward();
        m_FirstOpenTwennScale.SetOnFinished(FirstOpenTweenOver);

        m_OpenTweenScale.gameObject.SetActive(false);
        m_NameLabel.gameObject.SetActive(false);

        m_MenuIcon.gameObject.SetActive(false);
        m_MenuIcon.gameObject.SetActive(true);

        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_GNKQ_01", gameObject, 0, "WS_UI_GNKQ_01", 3000);
    }

    /// <summary>
    /// Undoes PlayFirstShowTween: restores the label and the open node, and moves both icons back
    /// under m_OpenTweenScale.
    /// </summary>
    private void FirstOpenTweenOver()
    {
        m_NameLabel.gameObject.SetActive(true);
        m_OpenTweenScale.gameObject.SetActive(true);
        m_EffectIconTr.parent = m_OpenTweenScale.transform;
        m_MenuIcon.transform.parent = m_OpenTweenScale.transform;
        m_MenuIcon.gameObject.SetActive(false);
        m_MenuIcon.gameObject.SetActive(true);
    }
    /// <summary>
    /// 开服排行
    /// </summary>
    /// <returns></returns>
    private bool IsOpenRank()
    {
        // Returns true through the seventh day after the server opens. Day1 is the open date at
        // midnight plus 6 days, and the int cast truncates toward zero. If the server opened on
        // day D, at D+6 15:00 TotalDays is -0.625 and casts to 0, so the result is true. At D+7
        // 01:00 it is about -1.04 and casts to -1, so the red-point check decides.
        DateTime Day1 = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        Day1 = Day1.AddDays(6);
        DateTime Day2 = ServerTimeHelper.GetCurDateTime();
        TimeSpan CompareDay = Day1 - Day2;
        if ((int)CompareDay.TotalDays >= 0)
        {
            return true;
        }
        if (GameManager.gameManager.PlayerDataPool.KaiFuActivityData.CheckKaiFuPaiHangRedPoint())
        {
            return true;
        }
        return false;
    }

    private void ControlEffect_KaiFuPaiHang(bool bIsShow)
    {
        // Both effect helpers share m_EffectRoot; once a page has been opened, the effect stays
        // hidden whatever bIsShow is.
        bool isControl = bIsShow && !GameManager.gameManager.PlayerDataPool.IsOpenKaiFuPaiHang;
        UIChecker.SetActive(m_EffectRoot, isControl);
    }

    private void ControlEffect_FirstRechargeNew(bool bIsShow)
    {
        bool isControl = bIsShow && !GameManager.gameManager.PlayerDataPool.IsOpenRechargeNew;
        UIChecker.SetActive(m_EffectRoot, isControl);
    }

    #region 红点提示控制
    /// <summary>
    /// 红点提示为true
    /// </summary>
    public void SetRedPointTrue()
    {
        // While the toggle is open, the red point is only remembered in m_bShouSuoRedPoint, to be
        // shown when the menu collapses. Otherwise the flag is set and the point is shown if it
        // isn't already visible.
        if (m_Data.Type == (int)EMenumType.Type_Invalid && m_IsOpen)
        {
            m_bShouSuoRedPoint = true;
            return;
        }
        if (!m_RedPoint.activeSelf)
        {
            m_bShouSuoRedPoint = true;
            SetShowRedPoint(true);
        }
    }

    /// <summary>
    /// 显露选项不亮红点的按钮，保持不变
    /// </summary>
    public void SetRedPointFalse()
    {
        // Clears the remembered flag as well, so a later collapse won't bring the point back.
        m_bShouSuoRedPoint = false;
        if (m_RedPoint.activeSelf)
        {
            SetShowRedPoint(false);
        }
    }

    private void SetShowRedPoint(bool isShow)
    {
        if (m_RedPoint == null)
        {
            return;
        }
        m_RedPoint.SetActive(isShow);
    }
    #endregion

    /// <summary>
    /// Only the toggle entry acts on this event. When collapsed, it shows the remembered red point;
    /// OnOpenMenu hides the point but keeps the flag.
    /// </summary>
    public void OnCloseMenu()
    {
        if (m_Data.Type != (int)EMenumType.Type_Invalid)
        {
            return;
        }
        m_IsOpen = false;
        SetShowRedPoint(m_bShouSuoRedPoint);
    }

    private void OnOpenMenu()
    {
        if (m_Data.Type != (int)EMenumType.Type_Invalid)
        {
            return;
        }
        m_IsOpen = true;
        SetShowRedPoint(false);
    }


    /// <summary>
    /// Rows that ignore clicks while Utils.IsInOtherWorld(true) holds; the dot for those rows is
    /// still sent before the check.
    /// </summary>
    int[] XianYuLimitID = { 1, 4, 5, 6, 9, 18, 51 };
    public void ItemBtnOnClick(GameObject go)
    {
        if (m_Data == null)
        {
            return;
        }
        if(m_Data != null && m_Data.DotId>0)
        {
            DotUtil.Inst.Dot(m_Data.DotId);
        }
        if(XianYuLimitID.Contains(m_Data.ID) && Utils.IsInOtherWorld(true))
        {
            return;
        }
        switch (m_Data.Type)
        {
            case (int)EMenumType.Type_Invalid:
                // Also fires the close or open event, which each item handles, including this one.
                // This item's own handler then sets the same m_IsOpen and red point again.
                if (m_IsOpen)
                {
                    // 收缩状态
                    m_ShrinkBtn.transform.eulerAngles = m_CloseRotate;
                    m_IsOpen = false;
                    // 红点处理
                    SetShowRedPoint(m_bShouSuoRedPoint);
                    CEventManager.Instance.FireEvent(EEventType.Event_OnLeftMenuClose);
                }
                else
                {
                    m_ShrinkBtn.transform.eulerAngles = m_OpenRotate;
                    m_IsOpen = true;
                    // 红点处理
                    SetShowRedPoint(false);
                    CEventManager.Instance.FireEvent(EEventType.Event_OnLeftMenuOpen);
                }
                break;
            case (int)EMenumType.Type_ShowUI:
                #region 页面控制               
                if (m_Data.UIInfo != -1)
                {
                    // UIOfflineReward.showInfo is set before every ShowUI call from this menu,
                    // whichever UI is opened.
                    UIOfflineReward.showInfo = true;
                    UIManager.ShowUI(m_Data.UIInfo);
                }
                #endregion
                break;
        }

        // Opening row 2 or 3 marks its page as opened in PlayerDataPool, which keeps the effect
        // off on later InitItem and ControlEffect calls.
        if (m_Data.ID == 2)
        {
            GameManager.gameManager.PlayerDataPool.IsOpenKaiFuPaiHang = true;
            ControlEffect_KaiFuPaiHang(false);
        }
        else if (m_Data.ID == 3)
        {
            GameManager.gameManager.PlayerDataPool.IsOpenRechargeNew = true;
            ControlEffect_FirstRechargeNew(false);
        }
        // 处理该菜单开启时的new icon标志
        if (m_Data.FunctionBaseID != -1)
        {
            // Clears the new icon only in the FunctionBaseID case with no UIInfo tab entries; a
            // menu driven by its tab list keeps its icon here.
            Tab_FunctionBase mTabTemp = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_Data.FunctionBaseID);
            if (mTabTemp == null)
            {
                return;
            }
            /*新功能标示开始*/
            bool bIsShow = false;
            bool isHasNewId = false;
            Tab_UIInfo mTabUIInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(m_Data.UIInfo);// 获取对应UI信息表
            if (mTabUIInfo != null)
            {
                for (int i = 0; i < mTabUIInfo.DimondTabFunctionIdList.Count; ++i)
                {
                    if (mTabUIInfo.DimondTabFunctionIdList[i] != -1)
                    {
                        isHasNewId = true;
                        break;
                    }
                }
            }
            if (!isHasNewId && mTabTemp.MFId >= 400 &&
                mTabTemp.MFId <= 799)
            {
                bIsShow = mTabTemp.IsShowNewIcon && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)mTabTemp.MFId);
                if (bIsShow)
                {
                    // Asks the server to cancel the flag and hides the icon straight away, without
                    // waiting for a reply.
                    CG_CancelNewIcon_Ask req = new CG_CancelNewIcon_Ask
                    {
                        MFId = mTabTemp.MFId
                    };
                    NetworkSystem.Instance.SendMessage(req);
                    if (m_NewIcon.activeSelf)
                    {
                        m_NewIcon.SetActive(false);
                    }
                }
            }
        }
    }
}
