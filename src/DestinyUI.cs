/*
 * Runs a full-screen destiny panel with four tabs: fate chart, bloodline, star map and spirit.
 * Each tab drives a page component and a 3D scene object through the destiny manager. On creation,
 * GetTabBtns binds controls by list index, hides other UI and starts loading the model scene. When
 * loading finishes, LoadFinish picks the start page from the static jumpId. Tab clicks, story-end
 * and unlock events all go through SwitchPage, which disables the other pages and uses
 * m_lastClickPoint to choose the camera move. OnDestroy undoes the scene and restores the UI that
 * was hidden at open.
 */
using Garrevex;
using UnityEngine;

public class DestinyUI : PopUIControl
{
    /// <summary>
    /// Values 1 to 4 are the tab indexes that SetPanel, InitPage, ClickHelp and InitRedPointFunc
    /// use, so SwitchPage can cast a value straight to its panel index.
    /// </summary>
    private enum eDestinyPageType
    {
        MingPan = 1,
        Blood,
        Galaxy,
        YuanShen
    }

    private string effectName = "WSUIeffect/WS_UI_tianming_01";

    private GameObject tabObj;
    private GameObject closeObj;
    private GameObject effectRoot;
    /// <summary>
    /// tp1 is taken from the same list object as effectRoot. All the tweens are only ever started
    /// together by the enter and story-end methods.
    /// </summary>
    private TweenPosition tp1;
    private TweenPosition tp2;
    private TweenPosition tp3;
    private TweenPosition tp4;

    private TweenPosition tp6;

    /// <summary>
    /// Both lock sprites are enabled while their tab is not open, as refreshed by SetLockState.
    /// </summary>
    private UISprite m_SprLock;
    private UISprite m_SpiritSprLock;

    private UISprite m_TitleSprite;
    private DestinyUI_NatalChart natalChart;
    private DestinyUI_Blood blood;
    private DestinyUI_Galaxy m_DestinyUI_Galaxy;
    private DestinyUI_Spirit m_DestinyUI_Spirit;

    public static int jumpId = 0; //0 命盘 1 当前 2 血脉 3 星图 4 源身

    /// <summary>
    /// Time of the last camera reposition. A tab click more than 1 second after it moves the camera
    /// and resets it; a quicker click switches the page without calling SetCameraPos.
    /// </summary>
    private float timeMark;
    /// <summary>
    /// Camera point id of the current page: 10001, 10003, 10005 or 10007. It is 0 until the first
    /// SwitchPage.
    /// </summary>
    private int m_lastClickPoint;

    protected override int SubPanelBaseId
    {
        get
        {
            return 1000;
        }
    }

    /// <summary>
    /// Everything is bound by fixed list index, so the prefab's AttributeList order must match. The
    /// tp fields and the tab buttons must be assigned before the enter animations run and before
    /// LoadFinish calls SetBloodModel.
    /// </summary>
    protected override void GetTabBtns()
    {
        //关闭正在播放的技能表演
        CEventManager.Instance.FireEvent(EEventType.Event_CloseBigSkilEffect, null);
        MainPanel = transform.Find("Panel");
        RightTabButtons = transform.Find("Right/RightTabs");

        AttributeList attr = GetAttrList();
        // Game objects: 0 is the tab strip, 1 the close button, 2 the effect root, which also
        // holds the title sprite and tp1. Objects 3, 4, 5 and 7 hold the other tweens.
        tabObj = attr.m_lstGameObj[0];
        closeObj = attr.m_lstGameObj[1];
        effectRoot = attr.m_lstGameObj[2];
        m_TitleSprite = effectRoot.GetComponent<UISprite>();
        m_SprLock = attr.m_lstSprite[0];
        m_SpiritSprLock = attr.m_lstSprite[1];
        tp1 = attr.m_lstGameObj[2].GetComponent<TweenPosition>();
        tp2 = attr.m_lstGameObj[3].GetComponent<TweenPosition>();
        tp3 = attr.m_lstGameObj[4].GetComponent<TweenPosition>();
        tp4 = attr.m_lstGameObj[5].GetComponent<TweenPosition>();

        tp6 = attr.m_lstGameObj[7].GetComponent<TweenPosition>();

        // Buttons: 0 closes, 1, 2, 4 and 5 are the four tabs, and 3 opens help.
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        m_MingPanBtn = attr.m_lstUIButton[1];
        m_MingPanBtn.onClick.Add(new EventDelegate(OnClickNatalChart));
        m_BloodBtn = attr.m_lstUIButton[2];
        m_BloodBtn.onClick.Add(new EventDelegate(OnClickBlood));
        attr.m_lstUIButton[3].onClick.Add(new EventDelegate(ClickHelp));
        m_GalaxyBtn = attr.m_lstUIButton[4];
        m_GalaxyBtn.onClick.Add(new EventDelegate(OnClickGalaxy));
        m_YuanShenBtn = attr.m_lstUIButton[5];
        m_YuanShenBtn.onClick.Add(new EventDelegate(OnClickSpirit));

        GameManager.gameManager.SoundManager.PlaySoundEffect(23026);
        //界面创建时新手目标列表关闭
        CEventManager.Instance.FireEvent(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, false);

        CEventManager.Instance.FireEvent(EEventType.Event_DestinyHideOtherUI, true);

        CEventManager.Instance.FireEvent(EEventType.Event_CloseHpEffect);

        // The tab UI effect is parented under effectRoot, the same object that carries the title
        // sprite.
        EffectManager.Instance.CreateEffect(effectName, effectRoot, 0, effectName, -1, null);

        // No page is shown until the scene finishes loading and LoadFinish runs.
        GameManager.gameManager.TheDestinyManager.LoadModelScene(LoadFinish);

        CEventManager.Instance.FireEvent(EEventType.Event_ShowArtifactUIEffect, false);

        // Starting the cooldown now means a tab click within the first second after opening skips
        // SetCameraPos.
        timeMark = Time.time;

        // All three are attempted; each one returns unless its own story state has ended and its
        // unlock is not running.
        PlayEnterAni();

        PlayGalaxyEnterAni();

        PlaySpiritEnterAni();
    }

    /// <summary>
    /// Each registration here is paired with one in UnRegisterEvent. Both the update and init
    /// red-point events lead to InitRedPointFunc.
    /// </summary>
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyBloodRedPoint, UpdateBloodRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyNatalChartRedPoint, UpdateNatalChartRedPoint);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_DestinyHideTab, SetTabState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyStoryEnd, PlayEnterAni);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyGalaxyStoryEnd, PlayGalaxyStoryEnd);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyGalaxyUnlock, PlayGalaxyEnterAni);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyUpdateRedPoint, InitRedPointFunc);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyInitRedPointFunc, InitRedPointFunc);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyNatalUnLock, SetLockState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinySpiritUnlock, PlaySpiritEnterAni);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinySpiritStoryEnd, PlaySpiritStoryEnd);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyBloodRedPoint, UpdateBloodRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyNatalChartRedPoint, UpdateNatalChartRedPoint);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_DestinyHideTab, SetTabState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyStoryEnd, PlayEnterAni);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyGalaxyStoryEnd, PlayGalaxyStoryEnd);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyGalaxyUnlock, PlayGalaxyEnterAni);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyUpdateRedPoint, InitRedPointFunc);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyInitRedPointFunc, InitRedPointFunc);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyNatalUnLock, SetLockState);
        // Besides unregistering, this restores full progress-bar alpha, and OnDestroy reaches it
        // on close.
        CEventManager.Instance.FireEvent(EEventType.Event_SetProgressBarAlpha, 1.0f);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinySpiritUnlock, PlaySpiritEnterAni);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinySpiritStoryEnd, PlaySpiritStoryEnd);
    }

    /// <summary>
    /// nIndex matches eDestinyPageType. Each case attaches the page component, initialises the
    /// page, adds the component to the base list and enables it. A null page or any other index
    /// leaves the field null, which every later use checks for.
    /// </summary>
    protected override void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
        if (page == null)
        {
            return;
        }
        switch (nIndex)
        {
            case 1:
                {
                    natalChart = this.CheckAndAddComp<DestinyUI_NatalChart>(go);
                    page.InitControl(go);
                    AddCompentList(natalChart);
                    natalChart.OnEnable();
                    break;
                }
            case 2:
                {
                    blood = this.CheckAndAddComp<DestinyUI_Blood>(go);
                    page.InitControl(go);
                    AddCompentList(blood);
                    blood.OnEnable();
                }
                break;
            case 3:
                {
                    m_DestinyUI_Galaxy = this.CheckAndAddComp<DestinyUI_Galaxy>(go);
                    page.InitControl(go);
                    AddCompentList(m_DestinyUI_Galaxy);
                    m_DestinyUI_Galaxy.OnEnable();
                }
                break;
            case 4:
                {
                    m_DestinyUI_Spirit = this.CheckAndAddComp<DestinyUI_Spirit>(go);
                    page.InitControl(go);
                    AddCompentList(m_DestinyUI_Spirit);
                    m_DestinyUI_Spirit.OnEnable();
                }
                break;
        }
    }

    /// <summary>
    /// Example: jumpId 2 moves the camera to 10003 with mode 2, opens the bloodline page and hides
    /// the other tab buttons. Case 0 switches without SetCameraPos. A value outside 0 to 4 selects
    /// no page but still resets jumpId and refreshes the locks.
    /// </summary>
    private void LoadFinish()
    {
        //如果是跳转进来
        switch (jumpId)
        {
            case 0:
                SwitchPage(eDestinyPageType.MingPan);
                SetBloodModel(false);
                break;
            case 1:
                GameManager.gameManager.TheDestinyManager.SetCameraPos(10001, 2);
                SwitchPage(eDestinyPageType.MingPan);
                SetBloodModel(false);
                break;
            case 2:
                GameManager.gameManager.TheDestinyManager.SetCameraPos(10003, 2);
                SwitchPage(eDestinyPageType.Blood);
                SetBloodModel(true);
                break;
            case 3:
                //点击直接跳过去
                GameManager.gameManager.TheDestinyManager.SetCameraPos(10001, 2);
                SwitchPage(eDestinyPageType.Galaxy);
                SetBloodModel(false);
                break;
            case 4:
                GameManager.gameManager.TheDestinyManager.SetCameraPos(10007, 2);
                SwitchPage(eDestinyPageType.YuanShen);
                SetBloodModel(false);
                break;
        }
        // Reset so the next opening starts on the fate chart unless a caller sets jumpId again.
        jumpId = 0;

        SetLockState();
    }

    //血脉时特殊处理下按钮排序
    private void SetBloodModel(bool isBlood)
    {
        // In bloodline mode, only the bloodline tab's parent stays visible and the title uses
        // Title_02. Otherwise that tab is hidden and the other three are shown.
        m_MingPanBtn.transform.parent.gameObject.SetActive(!isBlood);
        m_BloodBtn.transform.parent.gameObject.SetActive(isBlood);

        m_GalaxyBtn.transform.parent.gameObject.SetActive(!isBlood);
        m_YuanShenBtn.transform.parent.gameObject.SetActive(!isBlood);

        m_TitleSprite.spriteName = isBlood? "Title_02": "Title_01";
    }

    /// <summary>
    /// The click sound plays even when an unlock blocks the switch. SetCameraPos receives the
    /// previous page's point. For example, with timeMark 4.5 and a click at 5.0, 0.5 is not over 1,
    /// so only SwitchPage runs.
    /// </summary>
    private void OnClickNatalChart()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(23039);
        if (GameManager.gameManager.TheDestinyManager.Unlocking)
        {
            return;
        }
        if (Time.time - timeMark > 1.0f)
        {
            timeMark = Time.time;
            GameManager.gameManager.TheDestinyManager.SetCameraPos(m_lastClickPoint, 0);
        }
        SwitchPage(eDestinyPageType.MingPan);
    }

    private void OnClickBlood()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(23039);
        if (GameManager.gameManager.TheDestinyManager.Unlocking)
        {
            return;
        }

        // Bloodline needs bit 519 of the player's FunctionOpen flags. Without it, the locked tip
        // from function row 519 is shown and the page stays as it is.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 519))
        {
            var functionData = Tab_FunctionBase.Instance.GetDataById(519);
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(functionData.LockedTipsID));
            return;
        }

        //确定时间内计入冷却
        if (Time.time - timeMark > 1.0f)
        {
            timeMark = Time.time;
            GameManager.gameManager.TheDestinyManager.SetCameraPos(m_lastClickPoint, 0);
        }
        SwitchPage(eDestinyPageType.Blood);
    }

    private void OnClickGalaxy()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(23039);
        // While the star map story movie is due, the camera goes to 10005 and the bloodline and
        // fate chart pages are turned off. The method returns without SwitchPage, so
        // m_lastClickPoint keeps its old value. PlayGalaxyStoryEnd may switch the page later.
        if (GameManager.gameManager.TheDestinyManager.CheckGalaxyPlayMov())
        {
            if (Time.time - timeMark > 1.0f)
            {
                timeMark = Time.time;
                GameManager.gameManager.TheDestinyManager.SetCameraPos(10005, 0);
            }
            if (blood != null)
                blood.OnDisable();
            GameManager.gameManager.TheDestinyManager.SetBloodTaiZiObjActive(false);
            if (natalChart != null)
                natalChart.OnDisable();
            GameManager.gameManager.TheDestinyManager.SetNatalChartObjActive(false);
            return;
        }

        //检测界面时间,解锁时间
        if (!GameManager.gameManager.TheDestinyManager.Unlocking && GameManager.gameManager.TheDestinyManager.IsOpenGalaxy(true))
        {
            //确定时间内计入冷却
            if (Time.time - timeMark > 1.0f)
            {
                timeMark = Time.time;
                GameManager.gameManager.TheDestinyManager.SetCameraPos(m_lastClickPoint, 0);
            }
            SwitchPage(eDestinyPageType.Galaxy);
        }
        GameManager.gameManager.TheDestinyManager.RemoveActiveEffect();
    }

    private void OnClickSpirit()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(23039);
        // Works like the star map movie branch, but aims at 10007 and also turns off the star map
        // page. This handler never calls RemoveActiveEffect.
        if (GameManager.gameManager.TheDestinyManager.CheckSpiritPlayMov())
        {
            if (Time.time - timeMark > 1.0f)
            {
                timeMark = Time.time;
                GameManager.gameManager.TheDestinyManager.SetCameraPos(10007, 0);
            }
            if (blood != null)
                blood.OnDisable();
            GameManager.gameManager.TheDestinyManager.SetBloodTaiZiObjActive(false);
            if (natalChart != null)
                natalChart.OnDisable();
            GameManager.gameManager.TheDestinyManager.SetNatalChartObjActive(false);
            if (m_DestinyUI_Galaxy != null)
                m_DestinyUI_Galaxy.OnDisable();
            GameManager.gameManager.TheDestinyManager.SetGalaxyObjActive(false);
            return;
        }

        //检测界面时间,解锁时间
        if (!GameManager.gameManager.TheDestinyManager.Unlocking && GameManager.gameManager.TheDestinyManager.IsOpenSpirit(true))
        {
            //确定时间内计入冷却
            if (Time.time - timeMark > 1.0f)
            {
                timeMark = Time.time;
                GameManager.gameManager.TheDestinyManager.SetCameraPos(m_lastClickPoint, 0);
            }
            SwitchPage(eDestinyPageType.YuanShen);
        }
    }

    /// <summary>
    /// Hides the other three pages' scripts and 3D objects, then aims the camera at this page's
    /// point (10001 fate chart, 10003 bloodline, 10005 star map, 10007 spirit) and enables this
    /// page's script again (a page loaded before, whose OnEnable ran only in InitPage). m_lastClickPoint
    /// must be updated after the previous value is compared, because that value picks the camera
    /// move.
    /// </summary>
    private void SwitchPage(eDestinyPageType page)
    {
        // The enum value doubles as the base panel index, so 1 to 4 selects the matching panel.
        SetPanel((int)page);
        switch (page)
        {
            case eDestinyPageType.MingPan:
                if (blood != null)
                    blood.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetBloodTaiZiObjActive(false);
                if (m_DestinyUI_Galaxy != null)
                    m_DestinyUI_Galaxy.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetGalaxyObjActive(false);
                if (m_DestinyUI_Spirit != null)
                    m_DestinyUI_Spirit.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetSpiritObjActive(false);
                // Coming from the star map or spirit point uses the rightUp2left state and move
                // type 7. Any other source uses type 0; for example, from 10003 it is
                // ChangeTarget(10001, 0, -1).
                if (m_lastClickPoint == 10005 || m_lastClickPoint == 10007)
                {
                    GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.rightUp2left);
                    GameManager.gameManager.TheDestinyManager.ChangeTarget(10001, 7, -1);
                }
                else
                {
                    GameManager.gameManager.TheDestinyManager.ChangeTarget(10001, 0, -1);
                }
                m_lastClickPoint = 10001;
                if (natalChart != null)
                    natalChart.OnEnable();
                GameManager.gameManager.TheDestinyManager.SetNatalChartObjActive(true);
                CEventManager.Instance.FireEvent(EEventType.Event_DestinyTemperRedPoint);
                break;
            case eDestinyPageType.Blood:
                if (natalChart != null)
                    natalChart.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetNatalChartObjActive(false);
                if (m_DestinyUI_Galaxy != null)
                    m_DestinyUI_Galaxy.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetGalaxyObjActive(false);
                if (m_DestinyUI_Spirit != null)
                    m_DestinyUI_Spirit.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetSpiritObjActive(false);
                // The bloodline page always uses move type 0, whatever the previous point was.
                GameManager.gameManager.TheDestinyManager.ChangeTarget(10003, 0, -1);
                if (blood != null)
                    blood.OnEnable();
                GameManager.gameManager.TheDestinyManager.SetBloodTaiZiObjActive(true);
                m_lastClickPoint = 10003;
                break;
            case eDestinyPageType.Galaxy:
                if (blood != null)
                    blood.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetBloodTaiZiObjActive(false);
                if (natalChart != null)
                    natalChart.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetNatalChartObjActive(false);
                if (m_DestinyUI_Spirit != null)
                    m_DestinyUI_Spirit.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetSpiritObjActive(false);
                // Type 7 with rightUp2left applies when coming from the fate chart or spirit. From
                // bloodline or a first switch, m_lastClickPoint is 10003 or 0, which gives type 0.
                if (m_lastClickPoint == 10001 || m_lastClickPoint == 10007)
                {
                    GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.rightUp2left);
                    GameManager.gameManager.TheDestinyManager.ChangeTarget(10005, 7, -1);
                }
                else
                {
                    GameManager.gameManager.TheDestinyManager.ChangeTarget(10005, 0, -1);
                }
                if (m_DestinyUI_Galaxy != null)
                    m_DestinyUI_Galaxy.OnEnable();
                GameManager.gameManager.TheDestinyManager.SetGalaxyObjActive(true);
                m_lastClickPoint = 10005;
                CEventManager.Instance.FireEvent(EEventType.Event_DestinyTemperRedPoint);
                break;
            case eDestinyPageType.YuanShen:
                if (blood != null)
                    blood.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetBloodTaiZiObjActive(false);
                if (natalChart != null)
                    natalChart.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetNatalChartObjActive(false);
                if (m_DestinyUI_Galaxy != null)
                    m_DestinyUI_Galaxy.OnDisable();
                GameManager.gameManager.TheDestinyManager.SetGalaxyObjActive(false);
                if (m_lastClickPoint == 10001 || m_lastClickPoint == 10005)
                {
                    // Here ChangeTarget runs before ChangeState, which is the reverse of the other
                    // two cases.
                    GameManager.gameManager.TheDestinyManager.ChangeTarget(10007, 7, -1);
                    GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.rightUp2left);
                }
                else
                {
                    GameManager.gameManager.TheDestinyManager.ChangeTarget(10007, 0, -1);
                }
                // This static flag on the fate chart item is set only when the spirit page opens.
                DestinyUI_NatalChartItem.select = true;
                if (m_DestinyUI_Spirit != null)
                    m_DestinyUI_Spirit.OnEnable();
                GameManager.gameManager.TheDestinyManager.SetSpiritObjActive(true);
                m_lastClickPoint = 10007;
                CEventManager.Instance.FireEvent(EEventType.Event_DestinyTemperRedPoint);
                break;
        }
        // Every switch ends with camera state none and no selected target, whichever case ran.
        GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.none);
        GameManager.gameManager.TheDestinyManager.SelectTarget(false);
    }

    /// <summary>
    /// Driven by Event_DestinyHideTab. It shows or hides the tab strip and the close button
    /// together.
    /// </summary>
    private void SetTabState(bool state)
    {
        tabObj.SetActive(state);
        closeObj.SetActive(state);
    }

    /// <summary>
    /// Runs after each scene load and on Event_DestinyNatalUnLock. It passes false to the open
    /// checks, while the click handlers pass true.
    /// </summary>
    private void SetLockState()
    {
        if (m_SprLock != null)
            m_SprLock.enabled = !GameManager.gameManager.TheDestinyManager.IsOpenGalaxy(false);
        if (m_SpiritSprLock != null)
            m_SpiritSprLock.enabled = !GameManager.gameManager.TheDestinyManager.IsOpenSpirit(false);
    }

    /// <summary>
    /// Assigned in GetTabBtns and toggled by SetBloodModel through each button's parent object.
    /// </summary>
    private UIButton m_MingPanBtn;
    private UIButton m_BloodBtn;
    private UIButton m_GalaxyBtn;
    private UIButton m_YuanShenBtn;

    /// <summary>
    /// LastLoadTabIndex picks a pair of dictionary ids. The second id of the pair is passed first
    /// and the first id second. Any other index opens nothing, and nothing opens during an unlock.
    /// </summary>
    private void ClickHelp()
    {
        if (GameManager.gameManager.TheDestinyManager.Unlocking)
        {
            return;
        }
        if (LastLoadTabIndex == 1)
        {
            var index = StrDictionary.GetClientDictionaryString(160004);
            HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(160005), index);
        }
        else if (LastLoadTabIndex == 2)
        {
            var index = StrDictionary.GetClientDictionaryString(161001);
            HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(161002), index);
        }
        else if (LastLoadTabIndex == 3)
        {
            var index = StrDictionary.GetClientDictionaryString(160209);
            HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(160210), index);
        }
        else if (LastLoadTabIndex == 4)
        {
            var index = StrDictionary.GetClientDictionaryString(164001);
            HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(164002), index);
        }
    }

    //页面刚打开时 统一播放一次动画
    private void PlayEnterAni()
    {
        // Plays only once the main story movie has ended. During a type 1 unlock it still plays if
        // jumpId is 2, which holds only before LoadFinish resets jumpId.
        bool isEnd = GameManager.gameManager.TheDestinyManager.GetMovOpenState();
        bool isUnlocking = GameManager.gameManager.TheDestinyManager.IsUnlockingByType(1);
        if (!isEnd)
        {
            return;
        }
        if (isUnlocking && jumpId != 2)
        {
            return;
        }
        tp1.PlayForward();
        tp2.PlayForward();
        tp3.PlayForward();
        tp4.PlayForward();

        tp6.PlayForward();
    }

    /// <summary>
    /// Same tween set as PlayEnterAni, gated on the star map movie state and unlock type 2, with no
    /// jumpId exception.
    /// </summary>
    private void PlayGalaxyEnterAni()
    {
        bool isEnd = GameManager.gameManager.TheDestinyManager.GetGalaxyMovOpenState();
        bool isUnlocking = GameManager.gameManager.TheDestinyManager.IsUnlockingByType(2);
        if (!isEnd)
        {
            return;
        }
        if (isUnlocking)
        {
            return;
        }
        tp1.PlayForward();
        tp2.PlayForward();
        tp3.PlayForward();
        tp4.PlayForward();

        tp6.PlayForward();
    }

    /// <summary>
    /// When the star map story has ended outside a type 2 unlock, the tweens play, and the page
    /// switches if the star map is open. Every path that does not reach that switch, including
    /// tweens played on a closed map, logs a warning in editor and development builds.
    /// </summary>
    private void PlayGalaxyStoryEnd()
    {
        bool isEnd = GameManager.gameManager.TheDestinyManager.GetGalaxyMovOpenState();
        bool isUnlocking = GameManager.gameManager.TheDestinyManager.IsUnlockingByType(2);
        if (isEnd && !isUnlocking)
        {
            tp1.PlayForward();
            tp2.PlayForward();
            tp3.PlayForward();
            tp4.PlayForward();

            tp6.PlayForward();

            if (!GameManager.gameManager.TheDestinyManager.Unlocking && GameManager.gameManager.TheDestinyManager.IsOpenGalaxy(false))
            {
                SwitchPage(eDestinyPageType.Galaxy);
                return;
            }
        }

        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsDEVELOPMENT_BUILD())
        {
            LogModule.WarningLog(
                "PlayGalaxyStoryEnd,but playing tween lose>>>>>>>>>>>>>>>>  isOpend:" + isEnd +
                "   unlockId    " + GameManager.gameManager.TheDestinyManager.UnlockId +
                "   TheDestinyManager.Unlocking " + GameManager.gameManager.TheDestinyManager.Unlocking +
                "  IsOpenGalaxy  " + GameManager.gameManager.TheDestinyManager.IsOpenGalaxy(false) +
                " isunlock   " + isUnlocking);
        }
    }

    /// <summary>
    /// Same tween set, gated on the spirit movie state and unlock type 3.
    /// </summary>
    private void PlaySpiritEnterAni()
    {
        bool isEnd = GameManager.gameManager.TheDestinyManager.GetSpiritMovOpenState();
        bool isUnlocking = GameManager.gameManager.TheDestinyManager.IsUnlockingByType(3);
        if (!isEnd)
        {
            return;
        }
        if (isUnlocking)
        {
            return;
        }
        tp1.PlayForward();
        tp2.PlayForward();
        tp3.PlayForward();
        tp4.PlayForward();

        tp6.PlayForward();
    }

    /// <summary>
    /// Spirit counterpart of PlayGalaxyStoryEnd, without the warning log.
    /// </summary>
    private void PlaySpiritStoryEnd()
    {
        bool isEnd = GameManager.gameManager.TheDestinyManager.GetSpiritMovOpenState();
        bool isUnlocking = GameManager.gameManager.TheDestinyManager.IsUnlockingByType(3);
        if (isEnd && !isUnlocking)
        {
            tp1.PlayForward();
            tp2.PlayForward();
            tp3.PlayForward();
            tp4.PlayForward();

            tp6.PlayForward();

            if (!GameManager.gameManager.TheDestinyManager.Unlocking && GameManager.gameManager.TheDestinyManager.IsOpenSpirit(false))
            {
                SwitchPage(eDestinyPageType.YuanShen);
            }
        }
    }

    /// <summary>
    /// Binds tab indexes 1 to 4 to their predicates, so the base class can evaluate them when
    /// refreshing.
    /// </summary>
    protected override void InitRedPointFunc()
    {
        SetPageRedPoint(1, NatalChartRedPoint);
        SetPageRedPoint(2, BloodRedPoint);
        SetPageRedPoint(3, GalaxyRedPoint);
        SetPageRedPoint(4, SpiritRedPoint);
    }

    /// <summary>
    /// The fate chart, star map and spirit checks return counts, so any value above 0 lights the
    /// red point. The bloodline check returns a bool directly.
    /// </summary>
    private bool NatalChartRedPoint()
    {
        return DestinyUI_NatalChart.IsMeetCondition() > 0;
    }

    private bool BloodRedPoint()
    {
        return DestinyUI_Blood.IsMeetCondition();
    }

    private bool GalaxyRedPoint()
    {
        return DestinyUI_Galaxy.IsMeetCondition() > 0;
    }

    private bool SpiritRedPoint()
    {
        return DestinyUI_Spirit.IsMeetCondition() > 0;
    }

    /// <summary>
    /// On tab 1 this refreshes entry 0 and on tab 3 entry 2. On any other tab the event does
    /// nothing.
    /// </summary>
    private void UpdateNatalChartRedPoint()
    {
        if (LastLoadTabIndex == 1)
        {
            RefreshRedPoint(0);
        }
        else if (LastLoadTabIndex == 3)
        {
            RefreshRedPoint(2);
        }
    }

    private void UpdateBloodRedPoint()
    {
        RefreshRedPoint(1);
    }

    /// <summary>
    /// The close sound plays even when an unlock story blocks closing.
    /// </summary>
    private void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        //解锁剧情中不能关闭
        if (GameManager.gameManager.TheDestinyManager.Unlocking)
        {
            return;
        }
        UIManager.CloseUI(506);
    }

    /// <summary>
    /// Reverses the setup from GetTabBtns: unregisters events, clears the renderer lists, destroys
    /// the scene and resets Unlocking. It also re-shows the NPC bubble root, the other UI and the
    /// HP effect.
    /// </summary>
    override public void OnDestroy()
    {
        UnRegisterEvent();
        GameManager.gameManager.TheDestinyManager.ClearMeshRendererList();
        GameManager.gameManager.TheDestinyManager.ClearSkinnedMeshRendererList();
        GameManager.gameManager.TheDestinyManager.DestroyScene();
        GameManager.gameManager.TheDestinyManager.Unlocking = false;
        CEventManager.Instance.FireEvent(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, true);

        CEventManager.Instance.FireEvent(EEventType.Event_DestinyHideOtherUI, false);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowHpEffect);
    }
}
