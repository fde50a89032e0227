/*
 * Drives the character-creation screen: four role buttons on the left, male/female toggles, a name
 * field with a random-name button, an outfit button, and an enter button that checks the name and
 * sends the create-role request. Awake runs InitAttr, which binds widgets by fixed positions in
 * the attribute list and ends with FirstInit, which picks a starting role and clicks its button
 * from code. Each role change goes through SelectRoleUILogic.SetRoleBackground, and the follow-up
 * UI work (voice, gender buttons, highlight, description) runs in the callback passed to it.
 * CurCreatePlayerId (table id of the shown role) and CurIndex (its button position) are the state
 * the handlers share. Two CEventManager events first hide and then replay the intro tweens, and
 * Update reloads the current role on a timer.
 */
using Garrevex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using LitJson;

/// <summary>
/// Component placed on the create-role panel; it owns no model of its own and relies on the
/// SelectRoleUILogic found on widget 0 to load and show the role.
/// </summary>
public class CreateRoleUILogic : ComponentBase
{
    /// <summary>
    /// Set once in FirstInit; every handler that changes the shown role dereferences it without a
    /// null check, except OnEnterBtnOnClick.
    /// </summary>
    private SelectRoleUILogic m_SelectRoleUILogic;

    //是否是第一次加载
    public bool IsFirst = true;

    //当前创建角色的类型
    private int CurIndex = -1;

    //是否完成初始化
    public bool IsInit = false;

    /// <summary>
    /// Tab_CreatePlayer id of the role on screen. The male and female buttons move it by -1 and +1,
    /// and OnEnterBtnOnClick copies it into KneadFaceData.
    /// </summary>
    private int CurCreatePlayerId = -1;

    //男女角色选择拆开以后需要根据玩家选择的性别
    private int cur_gender = 1;

    //是否部署标点符号
    private bool m_IsInsetSymbol = false;

#region UIElement Just for CreateRoleUI

    //左侧活动的四个人
    private GameObject[] m_LeftBtnList;
    //左侧的四个活动人物的描述
    private GameObject[] m_RoleDesc;

    //左侧的四个活动人物的特效
    private GameObject[] m_RoleEffectPrefab;

    /// <summary>
    /// Time.time before which awaken and normal clicks are ignored. It is set 0.5 s ahead inside
    /// the SetRoleBackground callback, so the lock starts only after the load finishes.
    /// </summary>
    private float m_ClickTime = 0f;

    /// <summary>
    /// Widget 16 of the attribute list.
    /// </summary>
    private GameObject m_KneadFaceRoot;

    /// <summary>
    /// Gender toggle buttons. SetGenderBtn shows both only when the current role has a paired row
    /// of the other sex.
    /// </summary>
    private GameObject male_btn;
    private GameObject female_btn;

    /// <summary>
    /// "Selected" children of the gender buttons. Their active state is the check that makes a
    /// second click on the current gender do nothing.
    /// </summary>
    private GameObject male_selected;
    private GameObject female_selected;

    //执行顶部的动画
    private TweenPosition m_TopRightTweenPosition;

    //右侧的截图背景
    private TweenPosition m_BottomRightTweenPosition;

    //左侧滑动背景
    private TweenPosition m_LeftTweenPostion;

    //这个是部落的位置
    private TweenPosition m_LeftTweenPosition2;

    /// <summary>
    /// Full-screen blocker shown while the intro tweens are held back. Clicks on it go to
    /// OnSkipMaskClick.
    /// </summary>
    private GameObject m_Mask;
    /// <summary>
    /// Shown by the first click on the mask; when it is already visible, the next click skips the
    /// intro.
    /// </summary>
    private GameObject m_SkipLabelObj;
    /// <summary>
    /// Set when the intro is skipped by hand, so that the later reset event does not replay the
    /// tweens a second time. Only MoveSpecialForUI clears it.
    /// </summary>
    private bool isSkiped = false;

    // 输入框
    private UIInput m_NameInput;

    //轻触屏幕
    private TweenPosition m_BottomTweenPosition;

    //特殊字体
    private Font m_NameFont;

    /// <summary>
    /// Optional widget 22. It stays null when the list is shorter, so its use is null-checked.
    /// </summary>
    private GameObject m_MessageTips1;

    #region 套装

    //套装按钮背景
    private UISprite m_TaoZhuangBtnBG;

    //记录计时开始时间
    private long nTaoZhuangOldTime = -1;

    //是否展示套装的模型
    public bool ShowTaoZhuangModel = false;

    #endregion

#endregion

    /// <summary>
    /// Binds widgets by fixed index: game objects 1-4 are the role buttons, 5-8 their descriptions,
    /// 9-12 their effects, then 13-21 are tweens, root, mask, skip label, name input and bottom
    /// tween. Reordering the list in the prefab breaks these bindings silently.
    /// </summary>
    private void InitAttr()
    {
        // Shader keywords switch global shaders into the create-role look. SetCreatePlayer sets
        // the same pair when the panel is shown again.
        Shader.EnableKeyword("OnCreateRoleUI");
        Shader.DisableKeyword("OnSelectRoleUI");
        AttributeList widgetList = GetAttrList();

        // 取出左侧四个活动图片,以及四个活动图片的描述
        int MaxRoleNum = 4;
        m_LeftBtnList = new GameObject[MaxRoleNum];
        m_RoleDesc = new GameObject[MaxRoleNum];
        m_RoleEffectPrefab = new GameObject[MaxRoleNum];

        for (int i = 0; i < 4; ++i)
        {
            // With i from 0 to 3, the offsets 1, 5 and 9 select the three groups of four
            // consecutive objects.
            GameObject btn = widgetList.m_lstGameObj[i + 1];
            GameObject decs = widgetList.m_lstGameObj[i + 5];
            GameObject effect = widgetList.m_lstGameObj[i + 9];
            if (i < MaxRoleNum)
            {
                m_LeftBtnList[i] = btn;
                m_RoleDesc[i] = decs;
                m_RoleEffectPrefab[i] = effect;
            }
            else
            {
                UIChecker.SetActive(btn, false);
                UIChecker.SetActive(decs, false);
                UIChecker.SetActive(effect, false);
            }
        }
        //顶部动画
        m_LeftTweenPostion = widgetList.m_lstGameObj[13].GetComponent<TweenPosition>();
        m_LeftTweenPosition2 = widgetList.m_lstGameObj[19].GetComponent<TweenPosition>();
        m_TopRightTweenPosition = widgetList.m_lstGameObj[14].GetComponent<TweenPosition>();
        m_BottomRightTweenPosition = widgetList.m_lstGameObj[15].GetComponent<TweenPosition>();
        m_KneadFaceRoot = widgetList.m_lstGameObj[16];
        m_Mask = widgetList.m_lstGameObj[17];
        m_SkipLabelObj = widgetList.m_lstGameObj[18];
        m_NameInput = widgetList.m_lstGameObj[20].GetComponent<UIInput>();
        m_BottomTweenPosition = widgetList.m_lstGameObj[21].GetComponent<TweenPosition>();

        //↓获取特殊字体的tips
        if (widgetList.m_lstGameObj.Count > 22 &&
            widgetList.m_lstGameObj[22] != null)
        {
            m_MessageTips1 = widgetList.m_lstGameObj[22];
        }

        //左侧四个人的按钮监听
        for (int i = 0; i < m_LeftBtnList.Length; ++i)
        {
            UIEventListener.Get(m_LeftBtnList[i]).onClick = OnRoleBtnClick;
            // BloodIcon sits under each button's Blood child. OnBloodAwakenBtnClick relies on this
            // depth when it walks up two parents to reach the button.
            Transform find = m_LeftBtnList[i].transform.Find("Blood/BloodIcon");
            if (find != null)
            {
                UIButton btn = find.GetComponent<UIButton>();
                if (btn != null)
                {
                    UIEventListener.Get(find.gameObject).onClick = OnBloodAwakenBtnClick;
                }
            }
            // UnBlood is a direct child of the role button, which OnNormalBtnClick uses when it
            // looks up its sibling Blood through the parent.
            find = m_LeftBtnList[i].transform.Find("UnBlood");
            if (find != null)
            {
                UIButton btn = find.GetComponent<UIButton>();
                if (btn != null)
                {
                    UIEventListener.Get(find.gameObject).onClick = OnNormalBtnClick;
                }
            }
        }

        List<UISprite> lstTaoZhuangSprite = widgetList.m_lstSprite;
        if (lstTaoZhuangSprite.Count > 0)
        {
            m_TaoZhuangBtnBG = lstTaoZhuangSprite[0];
        }

        // UIButton order in the list is fixed: 0 enter, 1 male, 2 female, 3 random name, 4 outfit.
        // The male and female GameObjects below are taken from the same indices.
        widgetList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnEnterBtnOnClick));
        widgetList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnMaleBtnClick));
        widgetList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnFemaleBtnClick));
        widgetList.m_lstUIButton[3].onClick.Add(new EventDelegate(NameRandomBtnOnClick));
        widgetList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnTaoZhuangBtnClick));

        UIEventListener.Get(m_Mask.gameObject).onClick = OnSkipMaskClick;

        male_btn = widgetList.m_lstUIButton[1].gameObject;
        female_btn = widgetList.m_lstUIButton[2].gameObject;
        // Find is dereferenced directly, so both gender buttons must have a child named Selected.
        male_selected = widgetList.m_lstUIButton[1].transform.Find("Selected").gameObject;
        female_selected = widgetList.m_lstUIButton[2].transform.Find("Selected").gameObject;

        // FirstInit must run after m_LeftBtnList is filled, because it clicks one of those
        // buttons.
        FirstInit(CheckAndAddComp<SelectRoleUILogic>(widgetList.m_lstGameObj[0]));

        //进入创建页面统计
        QKDot.Instance.RecordDot("CreateRoleUI");
        if (widgetList.m_lstFont.Count > 0 && widgetList.m_lstFont[0] != null)
        {
            m_NameFont = widgetList.m_lstFont[0];
        }
    }

    //第一次初始化
    public void FirstInit(SelectRoleUILogic logic)
    {
        // Guard so a second call cannot reassign the logic or re-fire the page event.
        if (IsInit)
        {
            return;
        }
        m_SelectRoleUILogic = logic;
        GameStatics.DeviceActivationMonitor(500);
        // GetRandomIndex leaves CurIndex unchanged once it is 0 or more. At this point CurIndex is
        // still -1, so a start index is chosen.
        CurIndex = GetRandomIndex();
        ChanConnector.RoleCreatePageEvent();
        CurCreatePlayerId = -1;
        IsInit = true;
        // Clicking from code runs the full selection path, so the first role shows up exactly as
        // if the player had picked it.
        OnRoleBtnClick(m_LeftBtnList[CurIndex]);
    }

    /// <summary>
    /// 延时执行onclick，否则sdk支付回来报错
    /// </summary>
    /// <returns></returns>
    IEnumerator DelayOnClick()
    {
        // Waits 0.1 s before re-selecting the current button. CurIndex must still be a valid
        // button position when the wait ends.
        yield return new WaitForSeconds(0.1f);
        OnRoleBtnClick(m_LeftBtnList[CurIndex]);
    }

    /// <summary>
    /// InitAttr must come first: OnEnable calls NameRandomBtnOnClick, which writes to m_NameInput.
    /// The update timer is created last, once the widgets exist.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Marks the face-edit mode and subscribes to the hide and replay intro events. OnDisable
    /// undoes both, so the pairs must stay in step.
    /// </summary>
    public override void OnEnable()
    {
        GfxLogicBrige.Instance.SetIsDynamicBone(false);
        GameManager.gameManager.PlayerDataPool.KneadFaceData.m_IsKneadFace = true;
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_MoveSpecialForCreateRoleUICanSetTime, MoveSpecialForUI);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ResetMoveSpecialForCreateRoleUICanSetTime, ResetMoveSpecialForUI);
        if (PlayerPreferenceData.SystemMusic == 1 && GameManager.gameManager.SoundManager.EnableBGM)
        {
            Utils.StopSceneMusic();
        }
        // Each enable fills the name field with a fresh random name.
        NameRandomBtnOnClick();
    }

    public override void OnDisable()
    {
        GfxLogicBrige.Instance.SetIsDynamicBone(false);
        GameManager.gameManager.PlayerDataPool.KneadFaceData.m_IsKneadFace = false;
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_MoveSpecialForCreateRoleUICanSetTime, MoveSpecialForUI);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ResetMoveSpecialForCreateRoleUICanSetTime, ResetMoveSpecialForUI);
    }

    /// <summary>
    /// Routes destroy through OnDisable, so the event handlers are unregistered even if the object
    /// is destroyed while enabled.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Returns early while the panel is inactive or while an outfit preview holds the current
    /// model.
    /// </summary>
    public override void Update()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        //大厅预览套装的时候不进行自动循环播放
        if (ShowTaoZhuangModel)
        {
            return;
        }
        //算下时间，超过10s则自动切换套装
        if (ServerTimeHelper.CurServerTime - nTaoZhuangOldTime >= 10000)
        {
            nTaoZhuangOldTime = ServerTimeHelper.CurServerTime;
            OnTaoZhuangBtnClick();
        }
    }

    #region Animation
    /// <summary>
    /// Handler for the hide event. Each tween is snapped to its from position and disabled, so the
    /// panels sit off screen behind the mask until ResetMoveSpecialForUI plays them. The time
    /// argument is unused here.
    /// </summary>
    private void MoveSpecialForUI(int time)
    {
        isSkiped = false;
        m_Mask.SetActive(true);
        // Positions are set by hand because disabling a tween stops it but does not move it back
        // to the start.
        m_TopRightTweenPosition.transform.localPosition = m_TopRightTweenPosition.from;
        m_TopRightTweenPosition.enabled = false;

        m_BottomRightTweenPosition.transform.localPosition = m_BottomRightTweenPosition.from;
        m_BottomRightTweenPosition.enabled = false;

        m_LeftTweenPostion.transform.localPosition = m_LeftTweenPostion.from;
        m_LeftTweenPostion.enabled = false;

        m_LeftTweenPosition2.transform.localPosition = m_LeftTweenPosition2.from;
        m_LeftTweenPosition2.enabled = false;

        m_BottomTweenPosition.transform.localPosition = m_BottomTweenPosition.from;
        m_BottomTweenPosition.enabled = false;
    }

    /// <summary>
    /// Handler for the replay event, and also called directly with 500. Time is in milliseconds:
    /// 500 becomes 0.5 s for every tween. It does nothing when the player has already skipped.
    /// </summary>
    private void ResetMoveSpecialForUI(int time)
    {
        if (isSkiped)
        {
            return;
        }
        m_Mask.SetActive(false);
        m_SkipLabelObj.SetActive(false);
        float fTime = (float)time / 1000;
        m_TopRightTweenPosition.enabled = true;
        m_TopRightTweenPosition.duration = fTime;
        m_TopRightTweenPosition.ResetToBeginning();
        m_TopRightTweenPosition.PlayForward();

        m_BottomRightTweenPosition.enabled = true;
        m_BottomRightTweenPosition.duration = fTime;
        m_BottomRightTweenPosition.ResetToBeginning();
        m_BottomRightTweenPosition.PlayForward();

        m_LeftTweenPostion.enabled = true;
        m_LeftTweenPostion.duration = fTime;
        m_LeftTweenPostion.ResetToBeginning();
        m_LeftTweenPostion.PlayForward();

        m_LeftTweenPosition2.enabled = true;
        m_LeftTweenPosition2.duration = fTime;
        m_LeftTweenPosition2.ResetToBeginning();
        m_LeftTweenPosition2.PlayForward();

        // Only the second left tween reports completion, which then animates the selected button's
        // Blood or UnBlood group. It is registered again on each play.
        m_LeftTweenPosition2.SetOnFinished(LeftTweenOver);

        m_BottomTweenPosition.enabled = true;
        m_BottomTweenPosition.duration = fTime;
        m_BottomTweenPosition.ResetToBeginning();
        m_BottomTweenPosition.PlayForward();
    }

    private void LeftTweenOver()
    {
        // Bounds check because CurIndex is -1 until the first selection.
        if (CurIndex >= 0 && CurIndex <= m_LeftBtnList.Length - 1)
        {
            GameObject choose = m_LeftBtnList[CurIndex];

            // Find is used without a null check, so every role button must have both a Blood and
            // an UnBlood child.
            Transform tripod = choose.transform.Find("Blood");
            if (tripod.gameObject.activeSelf)
            {
                TweenPosition tweenPos = tripod.GetComponent<TweenPosition>();
                if (tweenPos != null)
                {
                    tweenPos.ResetToBeginning();
                    tweenPos.PlayForward();
                }
            }
            tripod = choose.transform.Find("UnBlood");
            if (tripod.gameObject.activeSelf)
            {
                TweenPosition tweenPos = tripod.GetComponent<TweenPosition>();
                if (tweenPos != null)
                {
                    tweenPos.ResetToBeginning();
                    tweenPos.PlayForward();
                }
            }
        }
    }

    /// <summary>
    /// Two-step skip: the first click only shows the skip label, and the second plays the intro at
    /// once.
    /// </summary>
    private void OnSkipMaskClick(GameObject go)
    {
        //演示模式下不能点击遮罩
        if (GfxLogicBrige.IsInDemo)
        {
            return;
        }


        //点击两次就可以直接跳过
        if (m_SkipLabelObj.activeSelf)
        {
            // The intro is played before isSkiped is set. The reverse order would make
            // ResetMoveSpecialForUI return straight away and leave the panels hidden.
            ResetMoveSpecialForUI(500);
            isSkiped = true;
        }
        else
        {
            m_SkipLabelObj.SetActive(true);
        }
    }

    #endregion

    /// <summary>
    /// Re-entry point when the panel is shown again. Because CurIndex is already set,
    /// GetRandomIndex returns the previous position and that role is selected again.
    /// </summary>
    public void SetCreatePlayer()
    {
        Shader.EnableKeyword("OnCreateRoleUI");
        Shader.DisableKeyword("OnSelectRoleUI");
        gameObject.SetActive(true);
        CurIndex = GetRandomIndex();
        OnRoleBtnClick(m_LeftBtnList[CurIndex]);
        if (PlayerPreferenceData.SystemMusic == 1 && GameManager.gameManager.SoundManager.EnableBGM)
        {
            Utils.StopSceneMusic();
        }
    }

    /// <summary>
    /// Order of sources: the existing CurIndex, then PlayerDataPool.CreatePlayerRandomId minus 1,
    /// then a random pick. Example for the random pick: a draw of 2,345,678 divided by 1,000,000
    /// gives position 2. Scaling by a million and dividing back gives an integer position.
    /// </summary>
    private int GetRandomIndex()
    {
        if (CurIndex < 0)
        {
            CurIndex = GameManager.gameManager.PlayerDataPool.CreatePlayerRandomId - 1;
            if (CurIndex < 0)
            {
                int nRandom = RandomHelper.Instance.Range(0, m_LeftBtnList.Length * 1000000) / 1000000;
                nRandom = Mathf.Max(0, Mathf.Min(nRandom, m_LeftBtnList.Length));
                if (nRandom < 0)
                {
                    nRandom = 0;
                }
                CurIndex = nRandom;
            }
        }
        return CurIndex;
    }

    /// <summary>
    /// Maps a table id to a button position by parsing button names as integers. Returns position 0
    /// when no name matches.
    /// </summary>
    private int GetIndexById(int nIndex)
    {
        int nIndexFromName = -1;
        for (int i = 0; i < m_LeftBtnList.Length; ++i)
        {
            bool IsParsed = int.TryParse(m_LeftBtnList[i].name, out nIndexFromName);
            if (IsParsed && nIndexFromName == nIndex)
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// Button names are the Tab_CreatePlayer ids, so a name that is not numeric or has no table row
    /// ends the click before any state changes.
    /// </summary>
    public void OnRoleBtnClick(GameObject go)
    {
        //演示模式
        if (GfxLogicBrige.IsInDemo)
        {
            // In demo mode there is no skip input, so the intro is played at once.
            ResetMoveSpecialForUI(500);
        }

        m_SelectRoleUILogic.IsBloodAwaken = false;
        ShowTaoZhuangModel = false;
        bool isDoubleSex = false;
        //记录一下按钮的名字，包含这个索引信息，这样就不需要在cs中查找了
        int nIndexFromName = -1;
        if (!int.TryParse(go.name, out nIndexFromName))
            return;
        CurCreatePlayerId = nIndexFromName;
        Tab_CreatePlayer CreatePlayer = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(CurCreatePlayerId);
        if (CreatePlayer == null)
        {
            return;
        }
        // This runs after the table lookup, so a valid id above 100 still loads its row but
        // continues as id 1.
        if (CurCreatePlayerId > 100)
        {
            CurCreatePlayerId = 1;
        }

        for (int i = 0; i < m_LeftBtnList.Length; ++i)
        {
            // Position is found by reference, because synthetic clicks from FirstInit and
            // SetCreatePlayer pass the stored button objects.
            if (m_LeftBtnList[i].Equals(go))
            {
                CurIndex = i;
                break;
            }
        }

        // A row at id+1 with the same MenPai and the other sex means this role comes in both
        // genders. Random.Range(0, 10) gives 0-9, and values 6-9 switch to that row, so the paired
        // row opens 4 times in 10.
        Tab_CreatePlayer lastCreat = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(CurCreatePlayerId + 1);
        if (lastCreat != null)
        {
            if (lastCreat.MenPai == CreatePlayer.MenPai && lastCreat.Sex != CreatePlayer.Sex)
            {
                isDoubleSex = true;
                int rand = UnityEngine.Random.Range(0, 10);
                if (rand > 5)
                {
                    CurCreatePlayerId = lastCreat.ID;
                    CreatePlayer = lastCreat;
                }
            }
        }


        //读取角色展示页的数据
        m_SelectRoleUILogic.SetRoleBackground(CurCreatePlayerId, CurCreatePlayerId, null, true, true, delegate ()
        {
            SetBloodAwakenData(CreatePlayer);
            SetGenderBtn(isDoubleSex);
            //高亮显示当前英雄
            ClearHeighLight();
            SetHeighLight(go);
            UpdateRoleChara(CurIndex);

            GameManager.gameManager.PreLoadMgr.PreloadTaoZhuang(CreatePlayer.ID);
        });

        // Restarts the auto outfit timer so Update does not reload the role right after a pick.
        nTaoZhuangOldTime = ServerTimeHelper.CurServerTime;
        UpdateTaoZhuangBtnBG();
    }

    /// <summary>
    /// Applies a role row to the UI: marks awakened, plays the awakened voice (or the normal one
    /// when that id is -1), syncs the gender markers to Sex (1 male, 2 female) and applies the
    /// row's hide rule. A null row changes nothing.
    /// </summary>
    private void SetBloodAwakenData(Tab_CreatePlayer vCreatePlayer)
    {
        if (vCreatePlayer == null)
        {
            return;
        }
        m_SelectRoleUILogic.IsBloodAwaken = true;
        if (vCreatePlayer.BloodSoundID != -1)
        {
            //播放说话音效
            PlayRoleSound(vCreatePlayer.BloodSoundID);
        }
        else if (vCreatePlayer.SoundID != -1)
        {
            //播放说话音效
            PlayRoleSound(vCreatePlayer.SoundID);
        }

        cur_gender = vCreatePlayer.Sex;
        male_selected.SetActive(cur_gender == 1);
        female_selected.SetActive(cur_gender == 2);

        Tab_UISpecialHide uiSpeical = DataInstance<Tab_UISpecialHide>.Instance.GetDataById(vCreatePlayer.UISpecialHideID);
        UISpecialHideManager.Instacne.CloseUIForCreateRole(uiSpeical);
    }

    /// <summary>
    /// Static so it can be called without this panel. It reads the id stored in KneadFaceData by
    /// OnEnterBtnOnClick and stops both possible voices of that role, since either may be playing.
    /// </summary>
    public static void StopPreSound()
    {
        int id = GameManager.gameManager.PlayerDataPool.KneadFaceData.CurCreatePlayerId;
        Tab_CreatePlayer CreatePlayer = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(id);
        if (CreatePlayer != null)
        {
            if (CreatePlayer.SoundID != -1)
            {
                GameManager.gameManager.SoundManager.StopSoundEffect(CreatePlayer.SoundID);
            }

            if (CreatePlayer.BloodSoundID != -1)
            {
                GameManager.gameManager.SoundManager.StopSoundEffect(CreatePlayer.BloodSoundID);
            }
        }
    }

    /// <summary>
    /// Returns the MAC address held on GfxLogicBrige.Instance.
    /// </summary>
    public static string GetMacAddress()
    {
        return GfxLogicBrige.Instance.MacAddr;
    }

    /// <summary>
    /// Without a paired row only the button of the current sex is shown, which keeps the -1 and +1
    /// steps below from reaching a row of another MenPai.
    /// </summary>
    public void SetGenderBtn(bool isDoubleSex)
    {
        if (isDoubleSex)
        {
            male_btn.SetActive(true);
            female_btn.SetActive(true);
        }
        else
        {
            male_btn.SetActive(cur_gender == 1);
            female_btn.SetActive(cur_gender == 2);
        }
    }

    /// <summary>
    /// Returns at once when male is already selected. Otherwise it steps to the row one id lower;
    /// with the pair test in OnRoleBtnClick, this means the paired rows are expected to sit next to
    /// each other with male first.
    /// </summary>
    public void OnMaleBtnClick()
    {
        if (male_selected.activeSelf)
        {
            return;
        }
        CurCreatePlayerId -= 1;
        Tab_CreatePlayer curTab = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(CurCreatePlayerId);
        if (curTab == null)
        {
            return;
        }
        m_SelectRoleUILogic.SetRoleBackground(CurCreatePlayerId, CurCreatePlayerId, null, true, true, delegate ()
        {
            SetBloodAwakenData(curTab);
        });
    }

    /// <summary>
    /// Mirror of OnMaleBtnClick, stepping one id up to the female row.
    /// </summary>
    public void OnFemaleBtnClick()
    {
        if (female_selected.activeSelf)
        {
            return;
        }
        CurCreatePlayerId += 1;
        Tab_CreatePlayer curTab = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(CurCreatePlayerId);
        if (curTab == null)
        {
            return;
        }
        m_SelectRoleUILogic.SetRoleBackground(CurCreatePlayerId, CurCreatePlayerId, null, true, true, delegate ()
        {
            SetBloodAwakenData(curTab);
        });
    }

    //确定创建账号
    private void OnEnterBtnOnClick()
    {
        // The click sound plays before the lock check, so a locked click still makes a sound.
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        if (SelectRoleUILogic.ButtonLocked)
        {
            return;
        }

        // Stored before the name checks, so StopPreSound sees this id even when creation is
        // rejected below.
        GameManager.gameManager.PlayerDataPool.KneadFaceData.CurCreatePlayerId = CurCreatePlayerId;

        //如果角色名字为空则随机生成一个名字
        if (String.IsNullOrEmpty(m_NameInput.value))
        {
            NameRandomBtnOnClick();
        }
        string strName = m_NameInput.value;
        // 名字是数字
        int num = 0;
        bool ret = false;

        // A name that parses fully as an integer or consists only of digits is rejected; num stays 0
        // for any accepted name.
        ret = int.TryParse(strName, out num) || Regex.IsMatch(strName, "^[0-9]+$");
        if (ret)
        {
            MessageTipManager.ShowTips(2460);
            return;
        }

        // Square brackets are rejected with the same tip as unusable names.
        if (strName.Contains("[") || strName.Contains("]"))
        {
            MessageTipManager.ShowTips(11304);
            return;
        }

        // 是否是系统特殊字体
        bool isSuperFont = true;
        // A dynamic font fills in glyph data only for requested characters, so GetCharacterInfo
        // must come after this call.
        m_NameFont.RequestCharactersInTexture(strName);
        CharacterInfo info;
        char[] charactersArray = strName.ToCharArray();
        for (int i = 0; i < charactersArray.Length; ++i)
        {
            m_NameFont.GetCharacterInfo(charactersArray[i], out info);
            // A glyph whose bounds are exactly -1..1 on both axes is treated as missing from the
            // special font, and the name is rejected. Spaces and the character with code 12288 are
            // exempt, because their glyphs may have no visible bounds.
            if (info.maxX == 1 && info.maxY == 1 &&
                info.minX == -1 && info.minY == -1 &&
                charactersArray[i] != ' ' &&
                charactersArray[i] != 12288)
            {
                isSuperFont = false;
                break;
            }
        }
        if (!isSuperFont)
        {
            MessageTipManager.ShowTips(11304);
            return;
        }

        // Final name check through UITool.CanUseName. On failure the extra tip widget is shown
        // when it exists.
        if (!UITool.CanUseName(strName))
        {
            if (null != m_MessageTips1)
            {
                m_MessageTips1.SetActive(true);
            }
            MessageTipManager.ShowTips(11304);
            return;
        }

        if (m_SelectRoleUILogic == null)
        {
            return;
        }

        // Creation needs the loaded model, because CreatePlayer reads the face data from it.
        if (m_SelectRoleUILogic.Model == null)
        {
            return;
        }

        StopRoleSound();

        //设置默认数据
        GameManager.gameManager.PlayerDataPool.KneadFaceData.EyeBrowId = 1;
        GameManager.gameManager.PlayerDataPool.KneadFaceData.EyeId = 1;
        GameManager.gameManager.PlayerDataPool.KneadFaceData.TattoId = 1;
        GameManager.gameManager.PlayerDataPool.KneadFaceData.PupilColor = 1;
        GameManager.gameManager.PlayerDataPool.KneadFaceData.LipId = 1;
        GameManager.gameManager.PlayerDataPool.KneadFaceData.HairId = 1;
        GameManager.gameManager.PlayerDataPool.KneadFaceData.PrefabValue = 1;
        DefaultQualitySetting();
        //进入游戏
        CreatePlayer(strName, num);
        // The loading background and the analytics records follow the request; none of them waits
        // for the server reply.
        LoadingWindow.PrelaodBgTex();
        QKDot.Instance.RecordDot("KneakFaceUIEnd");

        // 点击进入游戏  shushu数据统计
        JsonData shushuData = new JsonData();
        shushuData["occupation"] = CurCreatePlayerId;
        SdkEvent.DotShuShuTrack("Create_role", shushuData.ToJson());
    }

    //随机生成名字。
    private void NameRandomBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        string NameStr = RandomName();
        int tryName = 0;
        do
        {
            if (UITool.CanUseName(NameStr))
            {
                break;
            }
            else
            {
                NameStr = RandomName();
            }
            tryName++;
        }
        while (tryName < 100);
        m_NameInput.value = NameStr;
    }

    /// <summary>
    /// Stores the default quality as an int and sets the one matching selection flag. Any value not
    /// listed falls back to the Low flag.
    /// </summary>
    private void DefaultQualitySetting()
    {
        JalvoLiaQualitySetting eDefaultQualitySetting = GameSettingManager.GetDefaultGameQualitySetting();
        PlayerPreferenceData.GameFrameQuality = (int)eDefaultQualitySetting;
        switch (eDefaultQualitySetting)
        {
            case JalvoLiaQualitySetting.Low:
                PlayerPreferenceData.SelectGameFrameQualityLow = true;
                break;
            case JalvoLiaQualitySetting.Medium:
                PlayerPreferenceData.SelectGameFrameQualityMiddle = true;
                break;
            case JalvoLiaQualitySetting.High:
                PlayerPreferenceData.SelectGameFrameQualityHigh = true;
                break;
            case JalvoLiaQualitySetting.VeryHigh:
                PlayerPreferenceData.SelectGameFrameQualityVeryHigh = true;
                break;
            default:
                PlayerPreferenceData.SelectGameFrameQualityLow = true;
                break;
        }
    }

    /// <summary>
    /// Face data comes from the MeshControlHelper under the displayed model. When there is none,
    /// the request is sent with null face data. The num argument is not used.
    /// </summary>
    private void CreatePlayer(string username, int num)
    {
        WELTATROKneadFaceFinalData weltatroFaceData = null;

        MeshControlHelper meshControl = ComponentFactory.Inst.GetComponentInChildren<MeshControlHelper>(m_SelectRoleUILogic.Model, false);
        if (meshControl != null)
        {
            weltatroFaceData = meshControl.GetKneadFaceData();
        }

        NetworkSystem.Instance.CreateRole(username, weltatroFaceData);
    }

    //左侧按钮的监听回调
    public void OnBloodAwakenBtnClick(GameObject go)
    {
        //到了0.5s以后新的鼠标点击才有效果
        if (Time.time < m_ClickTime)
        {
            return;
        }
        if (m_SelectRoleUILogic.IsBloodAwaken)
        {
            return;
        }

        Tab_CreatePlayer curCreate = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(CurCreatePlayerId);
        if (curCreate == null)
        {
            return;
        }
        m_SelectRoleUILogic.SetRoleBackground(CurCreatePlayerId, CurCreatePlayerId, null, true, true, delegate ()
        {
            Tab_UISpecialHide uiSpeical = DataInstance<Tab_UISpecialHide>.Instance.GetDataById(curCreate.UISpecialHideID);
            UISpecialHideManager.Instacne.CloseUIForCreateRole(uiSpeical);
            m_SelectRoleUILogic.IsBloodAwaken = true;
            m_ClickTime = Time.time + 0.5f;

            if (curCreate.BloodSoundID != -1)
            {
                //播放说话音效
                PlayRoleSound(curCreate.BloodSoundID);
            }
            // go is BloodIcon, so its parent is the Blood group, which is hidden, and
            // parent.parent is the role button, whose UnBlood child is shown at the origin.
            Transform group = go.transform.parent;
            if (group != null)
            {
                group.gameObject.SetActive(false);
            }
            group = go.transform.parent.parent.Find("UnBlood");
            if (group != null)
            {
                group.localPosition = Vector3.zero;
                group.gameObject.SetActive(true);
            }
        });
    }

    /// <summary>
    /// Reverse of OnBloodAwakenBtnClick, run from the UnBlood group; it requires the awakened
    /// state. Its SetRoleBackground call differs only in the fifth argument, false here.
    /// </summary>
    public void OnNormalBtnClick(GameObject go)
    {
        //到了0.5s以后新的鼠标点击才有效果
        if (Time.time < m_ClickTime)
        {
            return;
        }
        if (!m_SelectRoleUILogic.IsBloodAwaken)
        {
            return;
        }

        Tab_CreatePlayer curCreate = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(CurCreatePlayerId);
        if (curCreate == null)
        {
            return;
        }
        m_SelectRoleUILogic.SetRoleBackground(CurCreatePlayerId, CurCreatePlayerId, null, true, false, delegate ()
        {
            
            Tab_UISpecialHide uiSpeical = DataInstance<Tab_UISpecialHide>.Instance.GetDataById(curCreate.UISpecialHideID);
            UISpecialHideManager.Instacne.CloseUIForCreateRole(uiSpeical);

            m_SelectRoleUILogic.IsBloodAwaken = false;
            m_ClickTime = Time.time + 0.5f;
            if (curCreate.SoundID != -1)
            {
                //播放说话音效
                PlayRoleSound(curCreate.SoundID);
            }
            // go is UnBlood itself, so its parent is the role button that holds Blood.
            Transform group = go.transform.parent.Find("Blood");
            if (group != null)
            {
                group.localPosition = Vector3.zero;
                group.gameObject.SetActive(true);
            }
            go.SetActive(false);
        });
    }

    //当前播放的音效
    private int PerSoundId = -1;

    //播放声音
    private void PlayRoleSound(int nCurSoundId)
    {
        StopRoleSound();
        GameManager.gameManager.SoundManager.PlaySoundEffect(nCurSoundId);
        PerSoundId = nCurSoundId;
    }

    //停止播放声音
    private void StopRoleSound()
    {
        if (PerSoundId != -1)
        {
            GameManager.gameManager.SoundManager.StopSoundEffect(PerSoundId);
        }
    }

    //清除高亮
    private void ClearHeighLight()
    {
        Transform find = null;
        UIButton btn = null;
        for (int i = 0; i < m_LeftBtnList.Length; ++i)
        {
            Transform t = m_LeftBtnList[i].transform;

            btn = t.GetComponent<UIButton>();
            if (btn != null)
            {
                btn.isEnabled = true;
            }

            find = t.Find("HeighLight");
            if (find != null)
            {
                find.gameObject.SetActive(false);
            }

            find = t.Find("MenPai");
            if (find != null)
            {
                find.gameObject.SetActive(true);
            }

            find = t.Find("Blood");
            if (find != null)
            {
                find.gameObject.SetActive(false);
            }

            find = t.Find("UnBlood");
            if (find != null)
            {
                find.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Disables the chosen button so it cannot be clicked again, shows its highlight and hides its
    /// MenPai icon. Blood is moved back to the origin, since the awaken handlers move these groups.
    /// </summary>
    private void SetHeighLight(GameObject go)
    {
        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = false;
        }

        Transform find = go.transform.Find("HeighLight");
        if (find != null)
        {
            find.gameObject.SetActive(true);
        }

        find = go.transform.Find("MenPai");
        if (find != null)
        {
            find.gameObject.SetActive(false);
        }

        find = go.transform.Find("Blood");
        if (find != null)
        {
            find.gameObject.SetActive(false);
            find.localPosition = Vector3.zero;
        }

        find = go.transform.Find("UnBlood");
        if (find != null)
        {
            find.gameObject.SetActive(false);
        }
    }

    //角色介绍
    private void UpdateRoleChara(int nIndex)
    {
        for (int i = 0; i < m_RoleDesc.Length; ++i)
        {
            m_RoleDesc[i].SetActive(i == nIndex);
        }
    }

    //随机获得姓氏
    private string RandomSurnname()
    {
        string surname = "";
        Tab_RoleName roleData = DataInstance<Tab_RoleName>.Instance.GetDataById(0);
        if (roleData == null)
        {
            LogModule.ErrorLog("The NO.0 Data in Table RoleName is null !");
            return surname;
        }
        int nCount = roleData.SurnnameNum;
        int nIndex = UnityEngine.Random.Range(0, nCount);

        roleData = DataInstance<Tab_RoleName>.Instance.GetDataById(nIndex);

        if (roleData != null)
        {
            surname = roleData.Surnname;
        }
        return surname;
    }

    //随机获得男性名字
    private string RandomMaleName()
    {
        string name = "";
        Tab_RoleName roleData = DataInstance<Tab_RoleName>.Instance.GetDataById(0);
        if (roleData == null)
        {
            LogModule.ErrorLog("The NO.0 Data in Table RoleName is null !");
            return name;
        }
        int nCount = roleData.MaleNameNum;
        int nIndex = UnityEngine.Random.Range(0, nCount);

        roleData = DataInstance<Tab_RoleName>.Instance.GetDataById(nIndex);

        if (roleData != null)
        {
            name = roleData.MaleName;
        }
        return name;
    }

    //随机获取女性名字
    private string RandomFamaleName()
    {
        string name = "";
        Tab_RoleName roleData = DataInstance<Tab_RoleName>.Instance.GetDataById(0);
        if (roleData == null)
        {
            LogModule.ErrorLog("The NO.0 Data in Table RoleName is null !");
            return name;
        }
        int nCount = roleData.FemaleNameNum;
        int nIndex = UnityEngine.Random.Range(0, nCount);

        roleData = DataInstance<Tab_RoleName>.Instance.GetDataById(nIndex);

        if (roleData != null)
        {
            name = roleData.FemaleName;
        }
        return name;
    }

    //前置标点符号
    private string RandomPreSymbol()
    {
        string symbol = "";
        Tab_RoleName roleData = DataInstance<Tab_RoleName>.Instance.GetDataById(0);
        if (roleData == null)
        {
            LogModule.ErrorLog("The NO.0 Data in Table RoleName is null !");
            return symbol;
        }
        int nCount = roleData.PreSymbolNum;
        int nIndex = UnityEngine.Random.Range(0, nCount);

        roleData = DataInstance<Tab_RoleName>.Instance.GetDataById(nIndex);

        if (roleData != null)
        {
            symbol = roleData.PreSymbol;
        }
        return symbol;
    }

    //中间标点符号
    private string RandomMidSymbol()
    {
        string symbol = "";
        Tab_RoleName roleData = DataInstance<Tab_RoleName>.Instance.GetDataById(0);
        if (roleData == null)
        {
            LogModule.ErrorLog("The NO.0 Data in Table RoleName is null !");
            return symbol;
        }
        int nCount = roleData.MidSymbolNum;
        int nIndex = UnityEngine.Random.Range(0, nCount);

        roleData = DataInstance<Tab_RoleName>.Instance.GetDataById(nIndex);

        if (roleData != null)
        {
            symbol = roleData.MidSymbol;
        }
        return symbol;
    }

    //后置标点符号
    private string RandomPostSymbol()
    {
        string symbol = "";
        Tab_RoleName roleData = DataInstance<Tab_RoleName>.Instance.GetDataById(0);
        if (roleData == null)
        {
            LogModule.ErrorLog("The NO.0 Data in Table RoleName is null !");
            return symbol;
        }
        int nCount = roleData.PostSymbolNum;
        int nIndex = UnityEngine.Random.Range(0, nCount);

        roleData = DataInstance<Tab_RoleName>.Instance.GetDataById(nIndex);

        if (roleData != null)
        {
            symbol = roleData.PostSymbol;
        }
        return symbol;
    }

    //随机名字的核心
    private string RandomName()
    {
        string ramdomNameStr = "";
        string surname, name, symbol;
        //3种标点放在前中后的规则
        int Rule = -1;
        surname = RandomSurnname();

        // RandomName uses the current role, so the name generated in OnEnable may match the
        // previous role's sex rather than the one selected later.
        Tab_CreatePlayer CreatePlayer = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(CurCreatePlayerId);
        if (CreatePlayer != null && CreatePlayer.Sex == 2)
        {
            name = RandomFamaleName();
        }
        else
        {
            name = RandomMaleName();
        }

        //如果打开标点符号的开关，则随机标点和放的位置规则
        if (m_IsInsetSymbol)
        {
            // Rule picks where the symbol goes. Any value without a case gives the plain surname
            // and given name.
            Rule = UnityEngine.Random.Range(0, 2);
            switch (Rule)
            {
                case 0://符号放在姓名前面
                    symbol = RandomPreSymbol();
                    ramdomNameStr = symbol + surname + name;
                    break;
                case 1://符号放在姓名中间
                    symbol = RandomMidSymbol();
                    ramdomNameStr = surname + symbol + name;
                    break;
                case 2://符号放在姓名后面
                    symbol = RandomPostSymbol();
                    ramdomNameStr = surname + name + symbol;
                    break;
                default:
                    ramdomNameStr = surname + name;
                    break;
            }
        }
        else
        {
            ramdomNameStr = surname + name;
        }

        return ramdomNameStr;
    }

    #region 套装相关

    /// <summary>
    /// Hides the outfit button background. It is called on each role pick.
    /// </summary>
    private void UpdateTaoZhuangBtnBG()
    {
        if (m_TaoZhuangBtnBG == null)
        {
            return;
        }
        m_TaoZhuangBtnBG.gameObject.SetActive(false);
    }

    /// <summary>
    /// Reloads the current role row and reapplies it through SetBloodAwakenData, which marks it
    /// awakened and replays its voice. Both the outfit button and the Update timer call this.
    /// </summary>
    private void OnTaoZhuangBtnClick()
    {
        Tab_CreatePlayer vCreatePlayer = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(CurCreatePlayerId);
        if (vCreatePlayer == null)
        {
            return;
        }
        m_SelectRoleUILogic.SetRoleBackground(vCreatePlayer.ID, vCreatePlayer.ID, null, true, true, delegate ()
        {
            SetBloodAwakenData(vCreatePlayer);
        });
    }

    #endregion
}
