/*
 * Shows one entry in a grid of event icons and reacts when the player taps it. InitItem takes an
 * EventUnit and its slot index, places the icon by that index, and picks the sprite, count badge
 * and extra effect from the unit's event type. ItemBtnOnClick then branches on the same type to
 * open a UI, cache data for that UI, or open a message box whose callbacks live further down. Once
 * OnMovieFinish sets m_IsTimeLimet, Update runs timers for NPC activity and marry invite entries.
 * ClearUp and the team-clear handlers release an entry, and UpdateIndex(-1) hides it.
 */
using Garrevex;
using System;
using System.Text;
using UnityEngine;

public class EventItem : ComponentBase
{
    /// <summary>
    /// Spacing of the grid: the column step on the x axis and also the row step on the y axis.
    /// </summary>
    private float m_Offset = 76f;
    /// <summary>
    /// Starts at -1 so the first countdown tick in Update always writes the label.
    /// </summary>
    private int m_lastSecond = -1;
    private UILabel m_NameLabel;
    private UILabel m_CountLabel;
    public CommonEffect m_Effect;
    private UISprite m_ItemIcon;
    private int m_DefaultIconWidth;
    private int m_DefaultIconHeight;
    /// <summary>
    /// Prefab placed under itemRoot02 for UpdateReward entries; InitAttr fills it from the
    /// attribute list.
    /// </summary>
    public GameObject m_ZhuanEffect;
    public GameObject m_TmpBagEffectPrefab;
    /// <summary>
    /// Instance made from m_TmpBagEffectPrefab the first time a BackPack entry is shown, then kept
    /// and reused.
    /// </summary>
    public GameObject m_TmpBagEffect;
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    
    private int m_Index;
    private Vector3 m_FromPos;

    private EventUnit m_EventData;
    public EventUnit EventData
    {
        get
        {
            return m_EventData;
        }
    }

    /// <summary>
    /// Turns on the timing work in Update; OnMovieFinish sets it and ClearUp clears it.
    /// </summary>
    private bool m_IsTimeLimet;
    /// <summary>
    /// Counts Update calls for an NPCActivity entry; ClearUp resets it to 0.
    /// </summary>
    private float m_FixedTime;
    private DateTime vOldTime;
    private DateTime vNowTime;
    private TimeSpan vSpan;
    public int Index
    {
        get
        {
            return m_Index;
        }
    }
    /// <summary>
    /// InitAttr has to run first, because the two empty nodes below are created under m_ItemIcon,
    /// which InitAttr assigns.
    /// </summary>
    public override void Awake()
    {
        m_FromPos = new Vector3(60, 0, 0);
        InitAttr();

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(m_ItemIcon.gameObject);
        }

        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(m_ItemIcon.gameObject);
        }

        // Called directly so the event listeners are in place during setup; the update timer is
        // created after that.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    //初始化属性
    private void InitAttr()
    {
        //------ 获取附加属性控件 -----
        AttributeList attrList = GetAttrList();
        // Slot 0 of the attribute list is the UpdateReward effect prefab, and slot 1 is the bag
        // effect prefab.
        m_ZhuanEffect = attrList.m_lstGameObj[0];
        m_TmpBagEffectPrefab = attrList.m_lstGameObj[1];
        //--------------------------

        m_NameLabel = transform.Find("Label").GetComponent<UILabel>();
        // The child names "Label", "Count", "CommonEffect" and "Sprite" must exist under this
        // transform, or Find returns null and the GetComponent call throws.
        m_CountLabel = transform.Find("Count").GetComponent<UILabel>();

        m_Effect = CheckAndAddComp<CommonEffect>(transform.Find("CommonEffect").gameObject, true);
        m_ItemIcon = transform.Find("Sprite").GetComponent<UISprite>();
        // Records the prefab's icon size so InitItem can restore it, since the MainMenu and
        // UpdateReward cases change width or height.
        m_DefaultIconWidth = m_ItemIcon.width;
        m_DefaultIconHeight = m_ItemIcon.height;
        UIButton btn = gameObject.GetComponent<UIButton>();
        if (btn != null)
        {
            // The click is only wired when this object has a UIButton.
            btn.onClick.Add(new EventDelegate(ItemBtnOnClick));
        }
    }

    public override void OnEnable()
    {
        // Team-join and server-switch events both drop pending team invites held by this entry.
        CEventManager.Instance.RegisterEvent(EEventType.Event_JointTeam, ClearUpInviteTeam);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchServer, ClearUpInviteTeam);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ClearEvent, ClearEvent);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JointTeam, ClearUpInviteTeam);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchServer, ClearUpInviteTeam);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ClearEvent, ClearEvent);
    }

    public override void OnDestroy()
    {
        // Unregisters the listeners so a destroyed item no longer gets events.
        OnDisable();
    }

    public override void Update()
    {
        if (m_IsTimeLimet)
        {
            // After the counter passes 900 Update calls, the entry fires Event_FindEventUnit with
            // its own type. The same event is fired when it is clicked.
            if (m_EventData.EventType == (int)EventType.NPCActivity)
            {
                m_FixedTime += 1;
                if (m_FixedTime > 900)
                {
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_FindEventUnit, m_EventData.EventType);
                    return;
                }
            }
            else if (m_EventData != null && m_EventData.EventType == (int)EventType.FriendMarryInviteFuben)
            {
                // A MemMarryType of -1 means no marry invite is pending, so nothing is counted
                // down.
                if (GameManager.gameManager.PlayerDataPool.MemMarryType == -1)
                {

                }
                else
                {
                    // Builds the deadline by passing MemMarryTime times 10000 and 10 to the
                    // helper, then compares it with the current server time.
                    vOldTime = ServerTimeHelper.GeDateTimeAddMintes(GameManager.gameManager.PlayerDataPool.MemMarryTime * 10000, 10);
                    vNowTime = ServerTimeHelper.GetCurDateTime();


                    // When the deadline is reached, the client sends an EFubenTimeOut reply,
                    // clears the three stored marry fields and asks for this entry to be found.
                    // The return stops the countdown from drawing a negative span.
                    if (vOldTime <= vNowTime)
                    {
                        CG_RequestMarry_Ret vNetMsg = new CG_RequestMarry_Ret();
                        vNetMsg.RetType = (byte)(MarryOpt.EFubenTimeOut);
                        NetworkSystem.Instance.SendMessage(vNetMsg);

                       
                       GameManager.gameManager.PlayerDataPool.MemMarryType = -1;
                       GameManager.gameManager.PlayerDataPool.MemMarryTime = 0;
                       GameManager.gameManager.PlayerDataPool.MemMarryName = "";

                        CEventManager.Instance.FireEvent<int>(EEventType.Event_FindEventUnit, m_EventData.EventType);
                        return;
                    }

                    vSpan = vOldTime - vNowTime;
                    UIChecker.SetActive(m_NameLabel.gameObject, true);

                    // Redraws only when the second changes. The hours are always printed as "00".
                    // For example, a span of 2 minutes 5 seconds shows "00:02:05".
                    if (m_lastSecond != vSpan.Seconds)
                    {
                        // The pooled builder is recycled once its string is taken, so it must not
                        // be used after Recycle.
                        StringBuilder strBuilder = MyStrBuilder.Get();
                        strBuilder.Append("00:");
                        strBuilder.Append(vSpan.Minutes.ToString("00"));
                        strBuilder.Append(":");
                        strBuilder.Append(vSpan.Seconds.ToString("00"));
                        string str = strBuilder.ToString();
                        MyStrBuilder.Recycle(strBuilder);
                        m_NameLabel.text = str;
                        m_lastSecond = vSpan.Seconds;
                    }
                }
            }
        }
    }


    public void InitItem(EventUnit vData, int nIndex)
    {
        // A null unit leaves the item exactly as it was, including its index and position.
        if (vData == null)
            return;

        // The name label is hidden on each init; only the marry countdown in Update turns it back
        // on.
        UIChecker.SetActive(m_NameLabel.gameObject, false);

        m_EventData = vData;
        m_Index = nIndex;
        UpdatePosition();
        if (m_Effect != null)
        {
            // Resets state left over from the previous unit before the type-specific setup below.
            m_Effect.EffectInactive();
        }
        m_ItemIcon.width = m_DefaultIconWidth;
        m_ItemIcon.height = m_DefaultIconHeight;
        switch (m_EventData.EventType)
        {
            case (int)EventType.MainMenu:
                m_CountLabel.text = "";
                m_ItemIcon.spriteName = "Icon_12";
                m_ItemIcon.height = 72;
                UIChecker.SetActive(m_CountLabel.gameObject, false);

                break;
            case (int)EventType.BackPack:
                m_CountLabel.text = "";
                m_ItemIcon.spriteName = "Icon_17";
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                // The bag effect is created once under the CommonEffect node and kept across later
                // inits.
                if (m_TmpBagEffect == null)
                {
                    m_TmpBagEffect = NGUITools.AddChild(m_Effect.gameObject, m_TmpBagEffectPrefab);
                }
                break;
            case (int)EventType.Exchange:
                m_CountLabel.text = "";
                m_ItemIcon.spriteName = "Icon_19";
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                break;
            case (int)EventType.TeamInvite:
                // The badge shows the number of pending invites and is hidden when the list is
                // null or empty. The GuildInvite case below does the same.
                if (vData.TeamDataList != null && vData.TeamDataList.Count > 0)
                {
                    UIChecker.SetActive(m_CountLabel.gameObject, true);
                    m_CountLabel.text = vData.TeamDataList.Count + "";
                }
                else
                {
                    UIChecker.SetActive(m_CountLabel.gameObject, false);
                }

                m_ItemIcon.spriteName = "Icon_09";
                break;
            case (int)EventType.GuildInvite:
                if (vData.GuildDataList != null && vData.GuildDataList.Count > 0)
                {
                    UIChecker.SetActive(m_CountLabel.gameObject, true);
                    m_CountLabel.text = vData.GuildDataList.Count + "";
                }
                else
                {
                    UIChecker.SetActive(m_CountLabel.gameObject, false);
                }
                m_ItemIcon.spriteName = "Icon_10";
                break;
            case (int)EventType.NPCActivity:
                // The activity name comes from Tab_ActivityBase by AcitivityID; if no row exists,
                // the label keeps its previous text.
                Tab_ActivityBase data = DataInstance<Tab_ActivityBase>.Instance.GetDataById(vData.AcitivityID);
                if (data != null)
                {
                    m_NameLabel.text = data.Name;
                }
                m_ItemIcon.spriteName = "Icon_18";
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                break;
            case (int)EventType.MagicTreasure:
                m_ItemIcon.spriteName = "Icon_18";
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                break;
            case (int)EventType.Message:
                m_CountLabel.text = "";
                m_ItemIcon.spriteName = "MailAlert";
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                break;
            case (int)EventType.FriendMarryInviteFuben:
                m_CountLabel.text = "";
                m_ItemIcon.spriteName = "QiuHun";
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                break;
            case (int)EventType.UpdateReward:
                m_CountLabel.text = "";
                m_ItemIcon.spriteName = "update_icon";
                m_ItemIcon.width = 64;
                m_ItemIcon.height = 56;
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                if (m_ZhuanEffect != null)
                {
                    // The effect is added only when itemRoot02 has no child yet, so
                    // re-initialising never stacks copies.
                    if (itemRoot02.transform.childCount == 0)
                    {
                        NGUITools.AddChild(itemRoot02, m_ZhuanEffect);
                    }
                    itemRoot02.SetActive(true);
                }
                break;
            case (int)EventType.FriendMarryGiftRequest:
            case (int)EventType.CoupleFuben:
            case (int)EventType.FriendMarryGiftHelp:
                m_ItemIcon.spriteName = "QiuHun";
                UIChecker.SetActive(m_CountLabel.gameObject, false);
                break;
            // Unlisted types keep whatever sprite and badge state the previous unit left.
            default:
                break;
        }
    }

    private void UpdatePosition()
    {
        // Any negative index hides the item. Only -1 also resets the position; other negative
        // values go to the first-row formula.
        UIChecker.SetActive(gameObject, m_Index >= 0);

        if (m_Index == -1)
        {
            transform.localPosition = new Vector3(80, 0, 0);
            return;
        }


        // Indexes 0 to 4 fill the first row toward negative x, and 5 and up fill a second row one
        // step lower. For example, index 2 gives (-152, 0) and index 7 gives (-152, -76).
        if (m_Index < 5)
        {
            float offset = m_Index * m_Offset;
            transform.localPosition = new Vector3(-offset, 0, 0);
            return;
        }
        else
        {
            float offset = (m_Index - 5) * m_Offset;
            transform.localPosition = new Vector3(-offset, -m_Offset, 0);
            return;
        }
    }

    public void UpdateIndex(int nIndex)
    {
        m_Index = nIndex;
        UpdatePosition();
    }

    public void StartMove()
    {
        // No animation runs here; the finish step is applied at once.
        OnMovieFinish();
    }

    public void OnMovieFinish()
    {
        // Only NPC activity entries light their effect; every type then enables the timing work in
        // Update.
        if (m_EventData != null && m_EventData.EventType == (int)EventType.NPCActivity)
        {
            m_Effect.EffectActive();
        }
        m_IsTimeLimet = true;
    }

    public void ItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDefineId.SelectUI);
        if (m_EventData == null)
        {
            LogModule.ErrorLog("m_EventData Is Null");
            return;
        }

        switch (m_EventData.EventType)
        {
            case (int)EventType.MainMenu:
                UIManager.ShowUI(UIInfo.MainMenu);
                UIManager.CloseAllTipUI();
                UIManager.CloseMainUI();
                break;
            case (int)EventType.BackPack:
                UIManager.ShowUI(UIInfo.BackPackUI);
                break;
            case (int)EventType.Exchange:
                // If the awards UI already exists, it is moved back to the origin instead of being
                // opened again.
                GameObject uiGo = UIManager.GetUIByUIInfo(UIInfo.ItemAwards);
                if (uiGo == null)
                {
                    UIManager.ShowUI(UIInfo.ItemAwards);
                }
                else
                {
                    uiGo.transform.localPosition = Vector3.zero;
                }
                break;
            case (int)EventType.TeamInvite:
                // The tip view reads the cached unit. The GuildInvite and ParnterHelp cases below
                // use the same view and cache.
                GameManager.gameManager.FuncEventManager.CacheEventUnitData = m_EventData;
                UIManager.ShowUI(UIInfo.GameTeamTipView);
                break;
            case (int)EventType.GuildInvite:
                GameManager.gameManager.FuncEventManager.CacheEventUnitData = m_EventData;
                UIManager.ShowUI(UIInfo.GameTeamTipView);
                break;
            case (int)EventType.ParnterHelp:
                GameManager.gameManager.FuncEventManager.CacheEventUnitData = m_EventData;
                UIManager.ShowUI(UIInfo.GameTeamTipView);
                break;
            case (int)EventType.NPCActivity:
                Tab_ActivityBase atb_Data = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_EventData.AcitivityID);
                // The ID is cached so OKBtnOnClcik can find the activity after the dialog closes.
                GameManager.gameManager.FuncEventManager.CacheActivityID = m_EventData.AcitivityID;
                if (atb_Data != null)
                {
                    StringBuilder textStrBuilder = MyStrBuilder.Get();
                    textStrBuilder.Append("[2F1603]");
                    textStrBuilder.Append(atb_Data.Name);
                    textStrBuilder.Append(StrDictionary.GetClientDictionaryString(1662229));
                    string strtextBuilder = textStrBuilder.ToString();
                    MyStrBuilder.Recycle(textStrBuilder);
                    MessageBoxLogic.OpenOKCancelBox(strtextBuilder, StrDictionary.GetClientDictionaryString(1662230),
                        OKBtnOnClcik, null, NGUIText.Alignment.Center, -1, -1, null, null, null, false);
                }

                // Fired whether or not the table row exists, so the entry is handled even when no
                // dialog opens.
                CEventManager.Instance.FireEvent<int>(EEventType.Event_FindEventUnit, m_EventData.EventType);
                break;
            case (int)EventType.MagicTreasure:
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1662231), "", GoShopUI, null, NGUIText.Alignment.Center, -1, -1, null, null, null, false);
                CEventManager.Instance.FireEvent<int>(EEventType.Event_FindEventUnit, m_EventData.EventType);
                break;
            case (int)EventType.Message:
                // Two scene checks each show a tip and return before the shop opens.
                if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
                {
                    MessageTipManager.ShowTips(99244);
                    return;
                }
                if (Utils.IsInOtherWorld())
                {
                    MessageTipManager.ShowTips(99115);
                    return;
                }
                // The callback selects the GoodFriend tab once the shop UI is shown.
                UIManager.ShowUI(UIInfo.HYShopUI, delegate (bool bSync, object[] vParams)
                {
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, (int)EHYShopUIType.GoodFriend);
                });
                break;
            case (int)EventType.FriendMarryInviteFuben:
                UIManager.ShowUI(UIInfo.MarryFubenInviteUI);
                break;
            case (int)EventType.UpdateReward:
                string content = StrDictionary.GetClientDictionaryString(2000001);
                // Inside the editor, a different dictionary string is used for the dialog text.
                if (EnvUtils.IsUnity_Editor())
                {
                   content = StrDictionary.GetClientDictionaryString(2000002);
                }
                MessageBoxLogic.OpenOKCancelBox(content,
                    StrDictionary.GetClientDictionaryString(1662232), ConfirmUpdate, null, NGUIText.Alignment.Center, -1, -1,
                    StrDictionary.GetClientDictionaryString(1662233), null, null, false);
                    break;
            case (int)EventType.FriendMarryGiftRequest:
                MessageBoxLogic.OpenOKCancelBox(2030435, -1, OpenMarryGiftBoxUI, null, NGUIText.Alignment.Left);
                CEventManager.Instance.FireEvent<int>(EEventType.Event_FindEventUnit, m_EventData.EventType);
                break;
            case (int)EventType.CoupleFuben:
                MessageBoxLogic.OpenOKCancelBox(2030433, -1, AgreeMarryFubenCount, null, NGUIText.Alignment.Left);
                CEventManager.Instance.FireEvent<int>(EEventType.Event_FindEventUnit, m_EventData.EventType);
                break;
            case (int)EventType.FriendMarryGiftHelp:
                MessageBoxLogic.OpenOKCancelBox(2030490, -1, OpenMarryGiftBoxUI, null, NGUIText.Alignment.Left);
                CEventManager.Instance.FireEvent<int>(EEventType.Event_FindEventUnit, m_EventData.EventType);
                break;
        }
    }
    void GoShopUI()
    {
        ShopHelper.OpenShopBuyItemById(102400000);
    }
    void OpenMarryGiftBoxUI()
    {
        // Returns without opening the shop when Utils.IsInOtherWorld(true) is true.
        // AgreeMarryFubenCount below has the same guard.
        if (Utils.IsInOtherWorld(true))
        {
            return;
        }

        UIManager.ShowUI(UIInfo.MarryShopUI, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, (int) EHYShopUIType.Treasure);
        });
    }
    void AgreeMarryFubenCount()
    {
        if (Utils.IsInOtherWorld(true))
        {
            return;
        }
        UIManager.ShowUI(UIInfo.MarryShopUI, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, (int) EHYShopUIType.MarryFuben);
        });
    }

    void ConfirmUpdate()
    {
        // Android restarts the app and iOS quits it; other platforms do nothing.
        if (EnvUtils.IsUNITY_ANDROID())
        {
            PushNotificationConnector.restartApp();
        }
        else if (EnvUtils.IsUNITY_IOS())
        {
            Application.Quit();
        }
    }

    void OKBtnOnClcik()
    {
        // Reads the ID that ItemBtnOnClick cached. If no row is found, nothing changes, including
        // the cached ID.
        Tab_ActivityBase atb_Data =
            DataInstance<Tab_ActivityBase>.Instance.GetDataById(GameManager.gameManager.FuncEventManager
                .CacheActivityID);
        if (atb_Data != null)
        {
            AutoSearchPoint point = new AutoSearchPoint(atb_Data.TargetNpcSceneID, atb_Data.TargetNpcPosX,
                atb_Data.TargetNpcPosZ);
            
            point.ChangeSenceType =
                (int) EEnterInstType
                    .IT_TableData;
            // OnSelectNPC is passed as the path callback together with the target NPC data ID.
            GameManager.gameManager.AutoSearch.BuildPath(point, true, true, 2, OnSelectNPC, atb_Data.TargetNpcDataID);
            CEventManager.Instance.FireEvent<int>(EEventType.Event_FindEventUnit, (int)EventType.NPCActivity);
            m_Effect.EffectInactive();
            // Clears the cache so a later confirm has no activity to act on.
            GameManager.gameManager.FuncEventManager.CacheActivityID = -1;
        }
    }

    private void OnSelectNPC(object[] vParams)
    {
        // The first callback parameter is unboxed as an int and used as a role base ID to find the
        // character in the scene.
        int _execStageId = (int) vParams[0];
        Games.LogicObj.Obj_Character _target =
            Singleton<ObjManager>.Instance.FindObjCharacterInSceneByRoleBaseId(_execStageId);

        if (_target != null)
        {
            Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(_target);
        }
    }

    public void ClearUp()
    {
        // m_EventData must not be null here, because its type is read before it is cleared.
        if (m_EventData.EventType == (int)EventType.UpdateReward)
        {
            UIChecker.SetActive(itemRoot01, false);
            UIChecker.SetActive(itemRoot02, false);
        }
        m_EventData = null;
        m_Effect.EffectInactive();
        m_IsTimeLimet = false;
        m_FixedTime = 0;
        // Index -1 hides the item and parks it, via UpdatePosition.
        UpdateIndex(-1);
    }

    private void ClearEvent(int eventType)
    {
        // Only the TEAM channel value triggers the clean-up; the team chat is also cleaned and
        // Event_CleanChat is fired.
        if (eventType == (int)EChannalType.TEAM)
        {
            ClearUpInviteTeam();
            GameManager.gameManager.ChatManager.CleanChat(EChannalType.TEAM);
            CEventManager.Instance.FireEvent(EEventType.Event_CleanChat);
        }
    }


    /// <summary>
    /// Acts only for a TeamInvite entry with a non-null list. It closes the tip view, refuses each
    /// invite in order, then empties the invite list held by FuncEventManager.
    /// </summary>
    private void ClearUpInviteTeam()
    {
        if (m_EventData == null)
            return;

        if (m_EventData.EventType != (int)EventType.TeamInvite)
        {
            return;
        }

        if (m_EventData.TeamDataList == null)
            return;

        UIManager.CloseUI(UIInfo.GameTeamTipView);

        for (int i = 0; i < m_EventData.TeamDataList.Count; ++i)
        {
            GameManager.gameManager.TeamManager.ReturnRefuseInvite(m_EventData.TeamDataList[i]);
        }

        GameManager.gameManager.FuncEventManager.CleanUpListTeamInvite();
    }

    /// <summary>
    /// Works like ClearUpInviteTeam for a GuildInvite entry, but it does not clear any list held by
    /// FuncEventManager afterwards.
    /// </summary>
    private void ClearUpInviteGuild()
    {
        if (m_EventData == null)
            return;

        if (m_EventData.EventType != (int)EventType.GuildInvite)
        {
            return;
        }

        if (m_EventData.GuildDataList == null)
            return;

        UIManager.CloseUI(UIInfo.GameTeamTipView);

        for (int i = 0; i < m_EventData.GuildDataList.Count; ++i)
        {
            GameManager.gameManager.TeamManager.ReturnRefuseInvite(m_EventData.GuildDataList[i]);
        }
    }
}
