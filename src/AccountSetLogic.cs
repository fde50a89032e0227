/*
 * Runs the in-game account settings panel. It binds widgets and click handlers from the
 * component's attribute list by fixed index, fills in the player's head icon, level, name and
 * server, and routes clicks to sounds, channel connector calls, a suggestion packet, a clipboard
 * copy and logout. Awake does the wiring, then the player info, then calls OnEnable directly to
 * listen for relogin events, and OnDisable removes that listener. The agreement window is loaded
 * on demand as a prefab and kept in mUserProlicyUI until the panel is disabled. Logout and a
 * successful account switch clear cached UI and return to login after a short delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using LitJson;

public class AccountSetLogic : ComponentBase
{
    private UISprite m_HeadIcon;
    private UILabel m_LevelLabel;
    private UILabel m_NameLabel;
    private UILabel m_ServerName;
    private UILabel m_UserCenterPromptLbl;
    private GameObject m_SharePanel;
    private GameObject m_SelectAccountBtn;
    private UILabel m_SuggestionLabel;
    private UIInput m_SuggestionInput;
    private UIButton m_UserCenterBtn;
    private UIButton m_SwitchAndBindBtn;
    /// <summary>
    /// Holds the loaded agreement window; null means it was never loaded or was destroyed in
    /// OnDisable, and ShowAgreement uses this to choose between reusing it and loading a new one.
    /// </summary>
    private UserProlicyUI mUserProlicyUI;

    /// <summary>
    /// Binds everything by position in the attribute list, so the prefab's list order must match
    /// these indices. Game objects 0–8 and buttons 0–14 must exist or indexing throws, while button
    /// 15 is optional and hooked only when the list has at least 16 entries.
    /// </summary>
    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> _objects = attrList.m_lstGameObj;
        m_HeadIcon = _objects[0].GetComponent<UISprite>();
        m_LevelLabel = _objects[1].GetComponent<UILabel>();
        m_NameLabel = _objects[2].GetComponent<UILabel>();
        m_ServerName = _objects[3].GetComponent<UILabel>();
        m_SharePanel = _objects[4];
        m_SelectAccountBtn = _objects[5];
        m_SuggestionLabel = _objects[6].GetComponent<UILabel>();
        m_SuggestionInput = _objects[7].GetComponent<UIInput>();
        m_UserCenterPromptLbl = _objects[8].GetComponent<UILabel>();

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickSendBtn));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(CloseSharePanel));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(ShareFriendBtnOnClick));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(ShareQuanBtnOnClick));
        m_UserCenterBtn = attrList.m_lstUIButton[4];
        m_UserCenterBtn.onClick.Add(new EventDelegate(ShowSharePanel));
        attrList.m_lstUIButton[5].onClick.Add(new EventDelegate(NoticeBtnOnClick));
        attrList.m_lstUIButton[6].onClick.Add(new EventDelegate(SelectServerBtnOnClick));
        // Buttons 6 and 7 share one handler.
        attrList.m_lstUIButton[7].onClick.Add(new EventDelegate(SelectServerBtnOnClick));
        attrList.m_lstUIButton[8].onClick.Add(new EventDelegate(SelectAccountBtnOnClick));
        attrList.m_lstUIButton[9].onClick.Add(new EventDelegate(CopyPlayerInfoBtnOnClick));
        m_SwitchAndBindBtn = attrList.m_lstUIButton[10];
        m_SwitchAndBindBtn.onClick.Add(new EventDelegate(SwitchAndBindBtnOnClick));
        attrList.m_lstUIButton[11].onClick.Add(new EventDelegate(FansBtnOnClick));
        attrList.m_lstUIButton[12].onClick.Add(new EventDelegate(LineBtnOnClick));
        attrList.m_lstUIButton[13].onClick.Add(new EventDelegate(QuestionBtnOnClick));
        attrList.m_lstUIButton[14].onClick.Add(new EventDelegate(TransferBtnOnClick));
        if (attrList.m_lstUIButton.Count >= 16)
        {
            attrList.m_lstUIButton[15].onClick.Add(new EventDelegate(OnPrivacyBtnClick));
        }

        if (GfxLogicBrige.Instance.IsTiShenFu() && EnvUtils.IsUNITY_IOS())
        {
            attrList.m_lstUIButton[14].gameObject.SetActive(false);
        }
        else
        {
            attrList.m_lstUIButton[14].gameObject.SetActive(true);
        }

        // isUopen is the constant false, so buttons 11–13 are hidden on every channel.
        bool isUopen = false;
        UIChecker.SetActive(attrList.m_lstUIButton[11].gameObject, isUopen);
        UIChecker.SetActive(attrList.m_lstUIButton[12].gameObject, isUopen);
        UIChecker.SetActive(attrList.m_lstUIButton[13].gameObject, isUopen);
        // Runs after the platform check above, so button 14 ends up inactive on every path.
        attrList.m_lstUIButton[14].gameObject.SetActive(false);

        ChanConnector.GetChannelId();

        // English or ChuJian channels show the user-center button with prompt 2002118; every other
        // channel hides it and shows prompt 2002094.
        if (ChanConnector.IsEnglishAnyChannel() || ChanConnector.IsChuJianAnyChannel())
        {
            m_UserCenterBtn.gameObject.SetActive(true);
            m_UserCenterPromptLbl.text = StrDictionary.GetClientDictionaryString(2002118);
        }
        else 
        {
            m_UserCenterBtn.gameObject.SetActive(false);
            m_UserCenterPromptLbl.text = StrDictionary.GetClientDictionaryString(2002094);
        }
        
    }

    /// <summary>
    /// Order matters: InitInspector must assign the widget fields before InitPlayerInfo writes to
    /// them.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        InitPlayerInfo();
        OnEnable();
    }

    public override void OnEnable()
    {
        // A GFX_RELOGIN event runs SwitchAccountSuccess, which clears cached UI and returns to
        // login.
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.GFX_RELOGIN, SwitchAccountSuccess);
    }

    public override void OnDisable()
    {
        GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.GFX_RELOGIN, SwitchAccountSuccess);

        // The agreement UI is parented under this panel; hiding, destroying and clearing it here
        // makes the next ShowAgreement load, Init and Show a fresh one instead of reusing stale state.
        if (mUserProlicyUI != null)
        {
            mUserProlicyUI.Show(false);
            Destroy(mUserProlicyUI.gameObject);
            mUserProlicyUI = null;
        }
    }

    /// <summary>
    /// Reads the main player without a null check, unlike CopyPlayerInfoBtnOnClick. The level is
    /// turned into text by concatenation, so level 45 shows as "45".
    /// </summary>
    void InitPlayerInfo()
    {
        RoleAttrData attrData = GameManager.gameManager.PlayerDataPool.AttrData;
        GameManager.Instance.SetHeadIcon(m_HeadIcon, attrData.MenPai, attrData.Sex);
        m_LevelLabel.text = "" + attrData.Level;
        m_NameLabel.text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
        m_ServerName.text = GameManager.gameManager.LoginInfo.AccData.m_strServerName;

        SetSwitchAndBindBtn();
    }

    public void NoticeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI(177, OnShowPlacardUIOver);
    }

    private void OnPrivacyBtnClick()
    {
        // Opens the agreement window with content type 2 and the agreement strings supplied by
        // LoginUI.
        ShowAgreement(2, LoginUI.GetAgreement());
    }

    /// <summary>
    /// Reuses the window if it is already loaded and only re-runs Init and Show. Otherwise it
    /// builds the asset path from the UI directory plus the prefab name and queues an asynchronous
    /// prefab load.
    /// </summary>
    private void ShowAgreement(int contentType, string[] agreement)
    {
        if (mUserProlicyUI != null)
        {
            mUserProlicyUI.Init(contentType, agreement);
            mUserProlicyUI.Show(true);
        }
        else
        {
            StringBuilder abPathSb = MyStrBuilder.Get();
            abPathSb.Append(UIManager.GetUIDir("Login/gameAgreementUI"));
            abPathSb.Append("Login/gameAgreementUI");

            string abPath = abPathSb.ToString();
            // The pooled builder goes back to the pool only after ToString has produced an
            // independent string.
            MyStrBuilder.Recycle(abPathSb);

            PrefabLoadTask pfLoadTask = new PrefabLoadTask(abPath, (GameObject curItem, object param1, object param2, object param3) =>
            {
                // Checked again because a second click before the first load finishes queues
                // another load; the later copy is destroyed so only one window exists.
                if (mUserProlicyUI != null)
                {
                    Destroy(curItem);
                }
                else
                {
                    mUserProlicyUI = CheckAndAddComp<UserProlicyUI>(curItem);
                    // Parenting under this panel comes before setting localPosition, so the
                    // 80-unit offset is relative to the panel, and the window goes away with the
                    // panel's teardown in OnDisable.
                    UIChecker.SetParent(mUserProlicyUI.gameObject, gameObject);
                    mUserProlicyUI.Init(contentType, agreement);
                    mUserProlicyUI.Show(true);

                    mUserProlicyUI.transform.localPosition = new Vector3(0, 80, 0);
                }
            }, gameObject);

            GameManager.gameManager.ABManager.AddLoadTask(pfLoadTask);
        }
    }

    /// <summary>
    /// Opened in the game, the notice shows as a tip window: its close button closes it through UIManager,
    /// which brings back the window it took the place of (the login's notice only hides itself).
    /// </summary>
    void OnShowPlacardUIOver(bool bSucc, object[] param)
    {
        PlacardUI.inst.m_isTipsShow = true;
    }


    /// <summary>
    /// Bound to the user-center button. It plays the click sound, then a coroutine waits 0.5 s
    /// before opening the channel's user center.
    /// </summary>
    public void ShowSharePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        AddAndProcessCoroutine(ShowUserCenter());
    }

    private IEnumerator ShowUserCenter() {
        yield return new WaitForSeconds(0.5f);
        ChanConnector.ShowUserCenter();
    }

    /// <summary>
    /// Plays the close sound only when the panel was actually open, so repeated clicks are silent.
    /// </summary>
    public void CloseSharePanel()
    {
        if (m_SharePanel.activeSelf)
        {
            m_SharePanel.SetActive(false);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
    }

    public void ShareFriendBtnOnClick()
    {
        string title = DataInstance<Tab_ClientConfig>.Instance.GetDataById(17).StringParam;
        string text = DataInstance<Tab_ClientConfig>.Instance.GetDataById(15).StringParam;
        string shutUrl = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16).StringParam;

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }

    public void ShareQuanBtnOnClick()
    {
        string title = DataInstance<Tab_ClientConfig>.Instance.GetDataById(17).StringParam;
        string text = DataInstance<Tab_ClientConfig>.Instance.GetDataById(15).StringParam;
        string shutUrl = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16).StringParam;

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }

    public void SelectRoleBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }

    public void SelectServerBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }

    /// <summary>
    /// Every branch plays the sound, clears cached UI, sends the logout event with an online-time
    /// record and starts the channel logout. Only iOS and the fallback branch also schedule
    /// BackToLogin here.
    /// </summary>
    public void SelectAccountBtnOnClick()
    {
        if (EnvUtils.IsUNITY_IOS())
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            UIManager.ClearAllCacheUI();

            //埋点发送
            SdkEvent.Dot("EVENT_LOGOUT");
            JsonData printData = new JsonData();
            // Integer division by 1000 truncates, so a difference of 3,600,500 gives 3600.
            printData["online_time"] = (int)((ServerTimeHelper.CurServerTime - GameManager.gameManager.PlayerDataPool.LoginTime) / 1000L);
            SdkEvent.DotShuShuTrack("logout", printData.ToJson());

            ChanConnector.StartLogout();
            // Runs on StartCoroutineManager rather than on this component, so the delayed return
            // does not depend on this panel staying active after ClearAllCacheUI.
            StartCoroutineManager.inst.StartCoroutine(BackToLogin());
        }
        else if (EnvUtils.IsUNITY_ANDROID())
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            UIManager.ClearAllCacheUI();

            //埋点发送
            SdkEvent.Dot("EVENT_LOGOUT");
            JsonData printData = new JsonData();
            printData["online_time"] = (int)((ServerTimeHelper.CurServerTime - GameManager.gameManager.PlayerDataPool.LoginTime) / 1000L);
            SdkEvent.DotShuShuTrack("logout", printData.ToJson());

            ChanConnector.StartLogout();
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            UIManager.ClearAllCacheUI();

            //埋点发送
            SdkEvent.Dot("EVENT_LOGOUT");
            JsonData printData = new JsonData();
            printData["online_time"] = (int)((ServerTimeHelper.CurServerTime - GameManager.gameManager.PlayerDataPool.LoginTime) / 1000L);
            SdkEvent.DotShuShuTrack("logout", printData.ToJson());

            ChanConnector.StartLogout();
            StartCoroutineManager.inst.StartCoroutine(BackToLogin());
        }
    }

    /// <summary>
    /// Waits 0.3 s before GameManager returns to the login scene.
    /// </summary>
    IEnumerator BackToLogin()
    {
        yield return new WaitForSeconds(0.3f);
        GameManager.Instance.BackToLogin();
    }

    void SwitchAndBindBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        ChanConnector.ShowSwitchAndBindDialog();
    }

    /// <summary>
    /// Follows the same clear-then-delayed-return path as a manual logout.
    /// </summary>
    void SwitchAccountSuccess()
    {
        UIManager.ClearAllCacheUI();

        StartCoroutineManager.inst.StartCoroutine(BackToLogin());
    }

    /// <summary>
    /// Visibility is fixed: the select-account button is shown and switch-and-bind is hidden on
    /// every platform.
    /// </summary>
    void SetSwitchAndBindBtn()
    {
        bool is_open = EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_IOS() || EnvUtils.IsUNITY_IPHONE();

        bool is_user = !EnvUtils.IsUNITY_IOS() && !EnvUtils.IsUnity_Editor();

        UIChecker.SetActive(m_SelectAccountBtn, true);
        UIChecker.SetActive(m_SwitchAndBindBtn.gameObject, false);
    }

    /// <summary>
    /// Validates before sending. Empty input shows tip 2002075, and input longer than 50 characters
    /// shows 2002078, so 50 characters pass and 51 are rejected.
    /// </summary>
    public void OnClickSendBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        if (string.IsNullOrEmpty(m_SuggestionInput.value))
        {
            MessageTipManager.ShowTips(2002075);
            return;
        }

        if (m_SuggestionInput.value.Length > 50)
        {
            MessageTipManager.ShowTips(2002078);
            return;
        }

        CG_Suggest packet = new CG_Suggest();
        packet.PlatformId = ChanConnector.GetPlatformEnName();
        packet.PlatformName = ChanConnector.GetPlatformCnName();
        packet.ChannelId = ChanConnector.GetChannelId();
        packet.ChannelName = ChanConnector.GetChannelName();
        // The platform branch below overwrites both fields on every path, so the packet carries a
        // fixed code and label per platform ("3", "4" or "5") instead of these SystemInfo values.
        packet.DeviceId = SystemInfo.deviceUniqueIdentifier;
        packet.DeviceName = SystemInfo.deviceModel;
        if (Application.platform == RuntimePlatform.Android)
        {
            packet.DeviceId = "3";
            packet.DeviceName = "android device";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            packet.DeviceId = "4";
            packet.DeviceName = "iOS device";
        }
        else
        {
            packet.DeviceId = "5";
            packet.DeviceName = "other device";
        }
        packet.Suggestion = m_SuggestionInput.value;
        NetworkSystem.Instance.SendMessage(packet);

        // After sending, the label text is reset, the input is cleared and confirmation tip
        // 2002080 is shown.
        m_SuggestionLabel.text = StrDictionary.GetClientDictionaryString(2002087);
        m_SuggestionInput.value = null;

        MessageTipManager.ShowTips(2002080);
    }

    public void CopyPlayerInfoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Copies only when a main player exists; otherwise nothing happens after the sound.
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            // Fills dictionary string 2002043 with role name, GUID and server name, then copies
            // the result.
            PushNotificationConnector.CopyTextToClipboard(StrDictionary.GetClientDictionaryString(2002043, Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName, Singleton<ObjManager>.Instance.MainPlayer.GUID, GameManager.gameManager.LoginInfo.AccData.m_strServerName));
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(60015));
        }
    }

    void FansBtnOnClick()
    {
        // These community buttons use sound 22003, not the 22021 used for most clicks.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ChanConnector.OpenFBFanGroup();
    }

    void LineBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ChanConnector.OpenLineComunity();
    }

    void QuestionBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ChanConnector.ShowQuestion();
    }

    private void TransferBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Passes the role GUID and level to the channel's transfer dialog as strings.
        string roleId = Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString();
        string roleLv = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level.ToString();
        ChanConnector.ShowTransferCustomDialog(roleId, roleLv);
    }
}
