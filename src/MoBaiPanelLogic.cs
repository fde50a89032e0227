/*
 * Runs the flower and bomb actions aimed at a king NPC while activity 46 is running.
 * Event_ShowMoBaoPanel opens the panel and plays the skill and panel tweens forward, and
 * Event_ShowSkillPanel reverses them and closes the panel. While the panel is open, Update redraws
 * the cooldown digits on every call. On every third call it also rechecks the activity, refreshes
 * the counts and forces the DanMu panel shut once the activity has ended. m_bIsKingActivityTime
 * gates the icons' gray state, the button handlers and the DanMu toggle, and button sprites follow
 * m_DanMuState after its tween finishes.
 */
using System;
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class MoBaiPanelLogic : ComponentBase
{
    public TweenPosition m_SkillTweenPos;
    public TweenPosition m_MoBaiTweemPos;
    public GrayUISprite m_FlowerIcon;
    public UILabel m_FlowerCD;
    public UILabel m_FlowerCount;
    public GrayUISprite m_BombIcon;
    public UILabel m_BombCD;
    public UILabel m_BombCount;
    public UISprite m_DanMuBg;
    public UISprite m_DanMuBtn;
    public TweenPosition m_DanMuBtnTween;
    private bool m_bIsKingActivityTime;
    private bool m_IsFlowerCD = false;
    private bool m_IsBombCD = false;
    /// <summary>
    /// Holds the last whole-second flower cooldown drawn, and -1 forces the next positive value to
    /// redraw. nTime1 plays the same role for bombs.
    /// </summary>
    private int nTime2 = -1;
    private int nTime1 = -1;
    /// <summary>
    /// Update does nothing while this is false. Only ShowMoBaoPanel sets it to true and only
    /// ShowSkillPanel clears it.
    /// </summary>
    private bool b_bIsOpenMoBaiPanel = false;
    private bool m_DanMuState = false; //true:打开 false:关闭
    /// <summary>
    /// Counts Update calls, not elapsed time.
    /// </summary>
    private float m_TotalTime = 0f;

    /// <summary>
    /// UpdateFlower runs here before m_bIsKingActivityTime has been read, so it takes the inactive
    /// branch: a gray icon and a 0/2 count.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        m_DanMuBtnTween.SetOnFinished(DanMuBtnMoveFinish);
        UpdateFlower();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Object slots 0 to 5 are the skill tween, panel tween, flower icon, bomb icon, DanMu
    /// background and DanMu button. Label slots 0 to 3 are the flower CD and count and the bomb CD
    /// and count, and button slots 0 to 2 are look, flower and bomb.
    /// </summary>
    private void InitAttr()
    {
        var attrList = GetAttrList();
        var gameobjectList = attrList.m_lstGameObj;
        var labelList = attrList.m_lstLabel;
        m_SkillTweenPos = gameobjectList[0].GetComponent<TweenPosition>();
        m_MoBaiTweemPos = gameobjectList[1].GetComponent<TweenPosition>();
        // When this tween finishes, OnTweenEnd re-enables the blood menu effect that
        // ShowMoBaoPanel and ShowSkillPanel turn off.
        m_MoBaiTweemPos.AddOnFinished(OnTweenEnd);
        m_FlowerIcon = gameobjectList[2].GetComponent<GrayUISprite>();
        m_FlowerCD = labelList[0];
        m_FlowerCount = labelList[1];
        m_BombIcon = gameobjectList[3].GetComponent<GrayUISprite>();
        m_BombCD = labelList[2];
        m_BombCount = labelList[3];
        m_DanMuBg = gameobjectList[4].GetComponent<UISprite>();
        m_DanMuBtn = gameobjectList[5].GetComponent<UISprite>();
        m_DanMuBtnTween = gameobjectList[5].GetComponent<TweenPosition>();
        m_DanMuBg.gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(DanMuBtnOnClick));
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(LookBtnOnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(FlowerBtnOnClick));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(BombBtnOnClick));
    }

    /// <summary>
    /// Example: m_TotalTime goes 1, 2, 3 over three calls, and on the third it exceeds 2, runs the
    /// refresh and resets to 0.
    /// </summary>
    public override void Update()
    {
        if (b_bIsOpenMoBaiPanel)
        {
            UpdateCDTime_Bomb();
            UpdateCDTime_Flower();
            m_TotalTime += 1;
            if (m_TotalTime > 2)
            {
                // The activity flag is re-read here, so an activity that ends while the panel is
                // open turns the icons gray at the next refresh.
                m_bIsKingActivityTime = ActivityUtils.IsActivityTime(KingStartLogic.KingActivityId);
                if (m_FlowerCD != null)
                {
                    UpdateFlower();
                }

                if (m_BombCD != null)
                {
                    UpdateBomb();
                }

                if (m_bIsKingActivityTime == false && m_DanMuState == true)
                {
                    ForceCtrlDanMu(false);
                }

                m_TotalTime = 0f;
            }
        }
    }

    /// <summary>
    /// Each registration here has a matching UnRegister in OnDisable, and the two lists must stay
    /// paired.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowMoBaoPanel, ShowMoBaoPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowSkillPanel, ShowSkillPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMoBaiFlower, UpdateFlower);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMoBaiBomb, UpdateBomb);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_DestinyHideOtherUI, HideDanMu);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowMoBaoPanel, ShowMoBaoPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowSkillPanel, ShowSkillPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMoBaiFlower, UpdateFlower);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMoBaiBomb, UpdateBomb);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_DestinyHideOtherUI, HideDanMu);
    }

    #region OnClick

    public void OnTweenEnd()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect_Blood, true);
    }

    /// <summary>
    /// The activity flag is read before UpdateFlower and UpdateBomb because both branch on it. The
    /// DanMu panel is opened only while the activity runs.
    /// </summary>
    public void ShowMoBaoPanel()
    {
        b_bIsOpenMoBaiPanel = true;
        m_bIsKingActivityTime = ActivityUtils.IsActivityTime(KingStartLogic.KingActivityId);
        UpdateFlower();
        UpdateBomb();
        CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect_Blood, false);
        m_MoBaiTweemPos.enabled = true;
        m_MoBaiTweemPos.PlayForward();
        m_SkillTweenPos.enabled = true;
        m_SkillTweenPos.PlayForward();
        if (m_bIsKingActivityTime == true)
        {
            ForceCtrlDanMu(true);
        }
    }

    /// <summary>
    /// Does nothing if the panel is not open. Resetting nTime1 and nTime2 to -1 makes the cooldown
    /// digits redraw when the panel next opens.
    /// </summary>
    public void ShowSkillPanel()
    {
        if (b_bIsOpenMoBaiPanel)
        {
            b_bIsOpenMoBaiPanel = false;
            nTime1 = -1;
            nTime2 = -1;
            CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect_Blood, false);
            m_MoBaiTweemPos.PlayReverse();
            m_SkillTweenPos.PlayReverse();
            ForceCtrlDanMu(false);
            UIManager.CloseUI(UIInfo.MoBaiPanel);
        }
    }

    #region 膜拜 炸弹

    private void UpdateCDTime_Flower()
    {
        // The time left for cooldown 40000 is divided by 1000 with integer division. Example: 2500
        // becomes 2 and is shown as "3", while 999 becomes 0 and is treated as no cooldown.
        var CDTime = GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdTimeLeft(40000) / 1000;
        if (CDTime > 0)
        {
            // Redraws only when the whole-second value changes. m_IsFlowerCD is set only when the
            // icon was not already gray.
            if (nTime2 != CDTime)
            {
                nTime2 = CDTime;
                if (m_FlowerIcon.IsGray == false)
                {
                    m_FlowerIcon.SetGray();
                    m_IsFlowerCD = true;
                }

                m_FlowerCD.text = (CDTime + 1).ToString();
            }
        }
        else
        {
            // A count below 2 means uses remain, and the gray is cleared only while the activity
            // runs. At 2 or more the icon stays gray with no digits.
            if (GameManager.gameManager.PlayerDataPool.FlowerCount < 2)
            {
                if (m_FlowerIcon.IsGray == true)
                {
                    if (m_bIsKingActivityTime)
                    {
                        m_FlowerIcon.ClearGray();
                    }

                    m_FlowerCD.text = string.Empty;
                }

                m_IsFlowerCD = false;
            }
            else
            {
                if (m_FlowerIcon.IsGray == false)
                {
                    m_FlowerIcon.SetGray();
                }

                m_IsFlowerCD = false;
                m_FlowerCD.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Clears the gray whenever no cooldown remains, even at the cap. UpdateCDTime_Flower grays the
    /// icon again on the next Update when the count is 2 or more.
    /// </summary>
    private void UpdateFlower()
    {
        if (m_bIsKingActivityTime)
        {
            if ((GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdTimeLeft(40000) / 1000) <= 0)
            {
                m_IsFlowerCD = false;
                m_FlowerCD.text = string.Empty;
                m_FlowerIcon.ClearGray();
            }

            var FlowerNum = GameManager.gameManager.PlayerDataPool.FlowerCount;
            var sb = MyStrBuilder.Get();
            // Example: a count of 1 gives "[FBFFFF]1/[34BA45]2", and 2 gives "[F93F4C]2/2".
            if (FlowerNum < 2)
            {
                sb.Append("[FBFFFF]");
                sb.Append(FlowerNum);
                sb.Append("/[34BA45]2");
            }
            else
            {
                sb.Append("[F93F4C]");
                sb.Append(FlowerNum);
                sb.Append("/2");
            }

            var text = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_FlowerCount.text = text;
        }
        else
        {
            m_FlowerIcon.SetGray();
            m_FlowerCount.text = "[FBFFFF]0/[CADCE6]2";
        }
    }

    /// <summary>
    /// Checks, in order, that the player is level 110 or higher, the activity is running and the
    /// count is below 2. It then checks for a selected king NPC that is not on cooldown and has
    /// avatar data, and only then sends a Type 0 request.
    /// </summary>
    public void FlowerBtnOnClick()
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 110)
        {
            MessageTipManager.ShowTips(14512);
            return;
        }

        if (m_bIsKingActivityTime)
        {
            if (GameManager.gameManager.PlayerDataPool.FlowerCount < 2)
            {
                // Only the no-target case shows a tip. A target that is not a king NPC, or a king
                // without avatar data, ends silently.
                var obj = Singleton<ObjManager>.Instance.MainPlayer.SelectTarget;
                if (obj != null)
                {
                    if (obj.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                    {
                        var npc = obj as Obj_NPC;
                        if (npc.NPCType == NPCType.NPCType_King)
                        {
                            if (m_IsFlowerCD)
                            {
                                MessageTipManager.ShowTips(1662270);
                                return;
                            }

                            if (npc.m_KingAvatarData != null)
                            {
                                var requestData = new CG_KingMoBai_Ask();
                                requestData.Type = 0;
                                requestData.KingObjid = npc.ServerID;
                                requestData.KingGuid = npc.m_KingAvatarData.Guid;
                                Garrevex.NetworkSystem.Instance.SendMessage(requestData);
                                return;
                            }
                        }
                    }
                }
                else
                {
                    MessageTipManager.ShowTips(9215);
                }
            }
            else
            {
                MessageTipManager.ShowTips(1662271);
            }
        }
        else
        {
            MessageTipManager.ShowTips(1662272);
        }
    }

    /// <summary>
    /// Mirrors UpdateCDTime_Flower using cooldown 40001, BombCount and a cap of 3.
    /// </summary>
    private void UpdateCDTime_Bomb()
    {
        var CDTime = GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdTimeLeft(40001) / 1000;
        if (CDTime > 0)
        {
            if (nTime1 != CDTime)
            {
                nTime1 = CDTime;
                if (m_BombIcon.IsGray == false)
                {
                    m_BombIcon.SetGray();
                    m_IsBombCD = true;
                }

                m_BombCD.text = (CDTime + 1).ToString();
            }
        }
        else
        {
            if (GameManager.gameManager.PlayerDataPool.BombCount < 3)
            {
                if (m_BombIcon.IsGray == true)
                {
                    if (m_bIsKingActivityTime)
                    {
                        m_BombIcon.ClearGray();
                    }

                    m_BombCD.text = string.Empty;
                }

                m_IsBombCD = false;
            }
            else
            {
                if (m_BombIcon.IsGray == false)
                {
                    m_BombIcon.SetGray();
                }

                m_IsBombCD = false;
                m_BombCD.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Mirrors UpdateFlower with a cap of 3. Example: a count of 2 gives "[FBFFFF]2/[34BA45]3".
    /// </summary>
    private void UpdateBomb()
    {
        if (m_bIsKingActivityTime)
        {
            if ((GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdTimeLeft(40001) / 1000) <= 0)
            {
                m_IsBombCD = false;
                m_BombCD.text = string.Empty;
                m_BombIcon.ClearGray();
            }

            var BombNum = GameManager.gameManager.PlayerDataPool.BombCount;
            if (BombNum < 3)
            {
                m_BombCount.text = "[FBFFFF]" + BombNum + "/[34BA45]3";
            }
            else
            {
                m_BombCount.text = "[F93F4C]" + BombNum + "/3";
            }
        }
        else
        {
            m_BombIcon.SetGray();
            m_BombCount.text = "[FBFFFF]0/[CADCE6]3";
        }
    }

    /// <summary>
    /// Same checks as FlowerBtnOnClick but with BombCount below 3, the bomb CD flag and request
    /// Type 1.
    /// </summary>
    public void BombBtnOnClick()
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 110)
        {
            MessageTipManager.ShowTips(14512);
            return;
        }

        if (m_bIsKingActivityTime)
        {
            if (GameManager.gameManager.PlayerDataPool.BombCount < 3)
            {
                var obj = Singleton<ObjManager>.Instance.MainPlayer.SelectTarget;
                if (obj != null)
                {
                    if (obj.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                    {
                        var npc = obj as Obj_NPC;
                        if (npc.NPCType == NPCType.NPCType_King)
                        {
                            if (m_IsBombCD)
                            {
                                MessageTipManager.ShowTips(1662273);
                                return;
                            }

                            if (npc.m_KingAvatarData != null)
                            {
                                var requestData = new CG_KingMoBai_Ask();
                                requestData.Type = 1;
                                requestData.KingObjid = npc.ServerID;
                                requestData.KingGuid = npc.m_KingAvatarData.Guid;
                                Garrevex.NetworkSystem.Instance.SendMessage(requestData);
                                return;
                            }
                        }
                    }
                }
                else
                {
                    MessageTipManager.ShowTips(9215);
                }
            }
            else
            {
                MessageTipManager.ShowTips(1662274);
            }
        }
        else
        {
            MessageTipManager.ShowTips(1662272);
        }
    }

    #endregion

    /// <summary>
    /// Only true acts and closes the DanMu panel. False leaves the current DanMu state as it is.
    /// </summary>
    private void HideDanMu(bool state)
    {
        if (state == true)
        {
            ForceCtrlDanMu(false);
        }
    }

    /// <summary>
    /// Presets m_DanMuState to the opposite of the requested state so that ChangeDanMuState's
    /// toggle lands on it. Example: a request for false sets true, and the toggle then closes the
    /// panel and stores false.
    /// </summary>
    public void ForceCtrlDanMu(bool state)
    {
        m_DanMuState = !state;
        ChangeDanMuState();
    }

    public void DanMuBtnOnClick()
    {
        if (m_bIsKingActivityTime == true)
        {
            ChangeDanMuState();
        }
        else
        {
            MessageTipManager.ShowTips(1662275);
        }
    }

    /// <summary>
    /// Flips m_DanMuState. Going from true closes MoBaiDanMuPanel and plays the button tween
    /// forward. Going from false plays it in reverse, opens the panel and sends a Type 5
    /// CG_KingMessage_Ask once the panel is shown.
    /// </summary>
    private void ChangeDanMuState()
    {
        if (m_DanMuState == true)
        {
            m_DanMuState = !m_DanMuState;
            m_DanMuBtnTween.PlayForward();
            UIManager.CloseUI(UIInfo.MoBaiDanMuPanel);
        }
        else
        {
            m_DanMuState = !m_DanMuState;
            m_DanMuBtnTween.PlayReverse();
            UIManager.ShowUI(UIInfo.MoBaiDanMuPanel, (bSync, vParam) =>
            {
                var requestData = new CG_KingMessage_Ask();
                requestData.Type = 5;
                NetworkSystem.Instance.SendMessage(requestData);
            });
        }
    }

    /// <summary>
    /// Runs when the button tween ends, so the sprites match the state ChangeDanMuState has already
    /// stored.
    /// </summary>
    private void DanMuBtnMoveFinish()
    {
        m_DanMuBg.spriteName = m_DanMuState ? "danmuoff" : "danmuon";
        m_DanMuBtn.spriteName = m_DanMuState ? "danmuon1" : "danmuoff1";
    }

    #endregion

    /// <summary>
    /// Needs level 110 and a selected king NPC with avatar data. Any other target does nothing and
    /// shows no tip.
    /// </summary>
    public void LookBtnOnClick()
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 110)
        {
            MessageTipManager.ShowTips(14512);
            return;
        }

        var obj = Singleton<ObjManager>.Instance.MainPlayer.SelectTarget;
        if (obj != null)
        {
            if (obj.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
            {
                var npc = obj as Obj_NPC;
                if (npc.NPCType == NPCType.NPCType_King)
                {
                    if (npc.m_KingAvatarData != null)
                    {
                        // Once MoBaiPanel is shown, sends the same Type 5 request as opening the
                        // DanMu panel does.
                        UIManager.ShowUI(UIInfo.MoBaiPanel, (bSync, vParam) =>
                        {
                            var requestData = new CG_KingMessage_Ask();
                            requestData.Type = 5;
                            NetworkSystem.Instance.SendMessage(requestData);
                        });
                    }
                }
            }
        }
    }
}
