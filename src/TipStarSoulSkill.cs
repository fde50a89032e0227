/*
 * Shows one skill tooltip that five events can fill. Each handler reads a different table
 * (Tab_StarSoulSkill, Tab_BloodMix, Tab_PassiveSkillBase, Tab_SkillEx, Tab_ShenShouSkill) but
 * writes into the same eight bound widgets. The static OnOpen callbacks unpack an object array and
 * fire the matching event, so the panel must already be enabled and listening when they run. Each
 * handler sets which labels are visible and then calls UpdatePosition, which stacks the visible
 * labels, sizes the background and places the panel beside the pressed control. Update polls input
 * every frame and closes UI 266 when a press lands outside both the background and that control.
 */
using Games.Blood;
using Garrevex;
using System;
using UnityEngine;

public class TipStarSoulSkill : ComponentBase
{
    private UIWidget Bg = null;
    private UISprite Icon = null;
    private UILabel Name = null;
    private UILabel CDTime = null;
    private UILabel Level = null;
    private UILabel SkillDesc = null;
    private UILabel ReplaceDesc = null;
    private UILabel UnLockDesc = null;

    private AttributeList m_attrlist;
    private GameObject m_ButtonGo;
    /// <summary>
    /// Both properties read the player data pool on every access rather than keeping a copy, so
    /// they always reflect the current player state.
    /// </summary>
    private BloodData bloodData {
        get { return GameManager.gameManager.PlayerDataPool.BloodData;}
    }

    private StarSoulData StarSoulData
    {
        get { return GameManager.gameManager.PlayerDataPool.StarSoulData; }
    }

    public override void Awake()
    {
        base.Awake();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    public override void OnEnable()
    {
        InitBind();
        CEventManager.Instance.RegisterEvent<int, bool, Vector3,GameObject>(EEventType.Event_ShowStarSoulSkillTip, InitStarSoulSkill);
        CEventManager.Instance.RegisterEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowNormalPassiveSkill, InitNormalPassiveSkill);
        CEventManager.Instance.RegisterEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowBloodSkill, InitNormalBloodSkill);
        // Event_ShowNormalBloodSkill goes to InitBloodSkill with an extra int, while
        // Event_ShowBloodSkill goes to InitNormalBloodSkill. Each unregistration in OnDisable must
        // repeat the same generic arguments as its registration, or the listener is not removed.
        CEventManager.Instance.RegisterEvent<int, int, bool, Vector3, GameObject>(EEventType.Event_ShowNormalBloodSkill, InitBloodSkill);
        CEventManager.Instance.RegisterEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowShenShouSkill, InitShenShouSkill);
    }
    public override void OnDisable()
    {
        //clean
        CEventManager.Instance.UnRegisterEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowStarSoulSkillTip, InitStarSoulSkill);
        CEventManager.Instance.UnRegisterEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowNormalPassiveSkill, InitNormalPassiveSkill);
        CEventManager.Instance.UnRegisterEvent< int, int, bool, Vector3, GameObject>(EEventType.Event_ShowNormalBloodSkill, InitBloodSkill);
        CEventManager.Instance.UnRegisterEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowBloodSkill, InitNormalBloodSkill);
        CEventManager.Instance.UnRegisterEvent<int, bool, Vector3, GameObject>(EEventType.Event_ShowShenShouSkill, InitShenShouSkill);
    }

    public override void Update()
    {
        CheckToClose();
    }

    void InitBind()
    {
        m_attrlist = GetAttrList();
        // The layout is fixed by index: 0 background, 1 icon, 2 name, 3 cooldown, 4 level, 5
        // description, 6 replacement text, 7 unlock text.
        Bg = m_attrlist.m_lstGameObj[0].GetComponent<UIWidget>();
        Icon = m_attrlist.m_lstGameObj[1].GetComponent<UISprite>();
        Name = m_attrlist.m_lstGameObj[2].GetComponent<UILabel>();
        CDTime = m_attrlist.m_lstGameObj[3].GetComponent<UILabel>();
        Level = m_attrlist.m_lstGameObj[4].GetComponent<UILabel>();
        SkillDesc = m_attrlist.m_lstGameObj[5].GetComponent<UILabel>();
        ReplaceDesc = m_attrlist.m_lstGameObj[6].GetComponent<UILabel>();
        UnLockDesc = m_attrlist.m_lstGameObj[7].GetComponent<UILabel>();
    }

    /// <summary>
    /// 天星技能
    /// </summary>
    /// <param name="nId"></param>
    /// <param name="bIsRight"></param>
    /// <param name="pos"></param>
    /// <param name="go"></param>
    void InitStarSoulSkill(int nId , bool bIsRight , Vector3 pos,GameObject go)
    {
        Tab_StarSoulSkill tPassiveSkill = DataInstance<Tab_StarSoulSkill>.Instance.GetDataById(nId);
        if(tPassiveSkill == null)
        {
            return;
        }

        Tab_PassiveSkillBase table = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tPassiveSkill.PassiveSkillId);
        if (table == null)
        {
            return;
        }

        Tab_PassiveSkillBase replaceSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tPassiveSkill.ReplacePassiveSkillId);
        Tab_PassiveSkillBase invalidSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tPassiveSkill.InvalidPassiveSkillId);

        UIManager.SetSkillIcon(Icon, table.Icon);
        UIManager.SetLabel(Name, table.Name);
        // GetCoolDownTime converts the table's milliseconds to seconds and Mathf.Max clamps
        // negatives. For example, CDTime 1500 shows "1.5" followed by Utils.Second, and a missing
        // cooldown row shows 0.
        UIManager.SetLabel(CDTime, Mathf.Max(0, GetCoolDownTime(table.CoolDownTime)).ToString() + Utils.Second);
        CDTime.gameObject.SetActive(true);
        Level.gameObject.SetActive(false);
        UIManager.SetLabel(SkillDesc, StrDictionary.GetClientDictionaryString(table.SkillDescId));
        string desc = null;
        ReplaceDesc.gameObject.SetActive(true);
        // Only an invalidated skill uses text 11805, only a replacement uses 11806, and both use
        // 11807 with the replacement name first. With neither, the label is hidden and desc stays
        // null.
        if(replaceSkill == null && invalidSkill != null)
        {
            desc = StrDictionary.GetClientDictionaryString(11805, invalidSkill.Name);
        }
        else if(replaceSkill != null && invalidSkill == null)
        {
            desc = StrDictionary.GetClientDictionaryString(11806, replaceSkill.Name);
        }
        else if(replaceSkill != null && invalidSkill != null)
        {
            desc = StrDictionary.GetClientDictionaryString(11807, replaceSkill.Name, invalidSkill.Name);
        }
        else
        {
            ReplaceDesc.gameObject.SetActive(false);
        }

        // The label text is only written when a message was built. A hidden label keeps its old
        // text, which is harmless because it is not shown.
        if(!String.IsNullOrEmpty(desc))
        {
            UIManager.SetLabel(ReplaceDesc, desc);
        }

        //设置解锁提示信息
        UnLockDesc.gameObject.SetActive(true);
        int starSoulId = StarSoulData.GetStarSoulIdBySkillId(nId);
        Tab_StarSoulUnitBase tbl = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(starSoulId);
        if(tbl != null)
        {
            // The skill counts as learned once the star soul's level reaches UnLockLevel. For
            // example, level 4 against UnLockLevel 5 is not learned and gets colour index 5
            // instead of 0.
            bool isLearned = StarSoulData.GetStarSoulLevel(starSoulId) >= tPassiveSkill.UnLockLevel ;

            string UnLockMessage = StrDictionary.GetClientDictionaryString(11808, tbl.Name,tPassiveSkill.UnLockLevel );

            UIManager.SetLabel(UnLockDesc,ChatTool.SetTextColor(isLearned ? ColorManager.ItemQualityColor[0] : ColorManager.ItemQualityColor[5], UnLockMessage));
        }

        // UpdatePosition must run after the visibility changes above, because it reads activeSelf
        // to decide which labels take up space. Storing go lets CheckToClose ignore presses on the
        // control that opened the tip.
        UpdatePosition(bIsRight, pos);
        m_ButtonGo = go;
    }

    /// <summary>
    /// 已经技能杂交的技能
    /// </summary>
    /// <param name="nId"></param>
    /// <param name="bIsRight"></param>
    /// <param name="pos"></param>
    /// <param name="go"></param>
    void InitBloodSkill(int nId, int PassiveSkillId, bool bIsRight, Vector3 pos, GameObject go)
    {
        // nId selects the Tab_BloodMix row for the name and unlock state, while PassiveSkillId,
        // passed separately by the caller, supplies the icon, name, cooldown and description.
        Tab_BloodMix tTab = DataInstance<Tab_BloodMix>.Instance.GetDataById(nId);
        if (tTab == null)
        {
            return;
        }

        Tab_PassiveSkillBase table = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(PassiveSkillId);
        if (table == null)
        {
            return;
        }
        
        UIManager.SetSkillIcon(Icon, table.Icon);
        UIManager.SetLabel(Name, table.Name);
        UIManager.SetLabel(CDTime, Mathf.Max(0, GetCoolDownTime(table.CoolDownTime)).ToString() + Utils.Second);
        UIManager.SetLabel(SkillDesc, StrDictionary.GetClientDictionaryString(table.SkillDescId));
        ReplaceDesc.gameObject.SetActive(false);
        CDTime.gameObject.SetActive(true);
        Level.gameObject.SetActive(false);
        //设置解锁提示信息
        UnLockDesc.gameObject.SetActive(true);
        // The unlock line uses colour index 0 only when the player's blood data holds a mix for
        // nId; otherwise it uses index 5, as in the star soul tip.
        bool bIsLiance = true;
        var temp = bloodData.GetBloodMixById(nId);
        if (temp == null)
        {
            bIsLiance = false;
        }
        // Text 11808 is formatted with the mix name and client string 1672062 in the slot the star
        // soul tip fills with an unlock level.
        string UnLockMessage = StrDictionary.GetClientDictionaryString(11808, tTab.Name,StrDictionary.GetClientDictionaryString(1672062));
        UIManager.SetLabel(UnLockDesc, ChatTool.SetTextColor(bIsLiance ? ColorManager.ItemQualityColor[0] : ColorManager.ItemQualityColor[5], UnLockMessage));

        UpdatePosition(bIsRight, pos);
        m_ButtonGo = go;
    }

    /// <summary>
    /// 显示普通被动技能  nid = Tab_PassiveSkillBase 的id
    /// </summary>
    /// <param name="nId"></param>
    /// <param name="bIsRight"></param>
    /// <param name="pos"></param>
    /// <param name="go"></param>
    void InitNormalPassiveSkill(int nId, bool bIsRight, Vector3 pos, GameObject go)
    {
        Tab_PassiveSkillBase table = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(nId);
        if (table == null)
        {
            return;
        }

        UIManager.SetSkillIcon(Icon, table.Icon);
        UIManager.SetLabel(Name, table.Name);
        UIManager.SetLabel(CDTime, Mathf.Max(0, GetCoolDownTime(table.CoolDownTime)).ToString() + Utils.Second);
        UIManager.SetLabel(SkillDesc, StrDictionary.GetClientDictionaryString(table.SkillDescId));
        ReplaceDesc.gameObject.SetActive(false);
        UnLockDesc.gameObject.SetActive(false);
        CDTime.gameObject.SetActive(true);
        Level.gameObject.SetActive(false);


        UpdatePosition(bIsRight, pos);
        m_ButtonGo = go;
    }

    /// <summary>
    ///  显示普通获得血脉技能 nid = Tab_SkillEx 的id
    /// </summary>
    /// <param name="nId"></param>
    /// <param name="bIsRight"></param>
    /// <param name="pos"></param>
    /// <param name="go"></param>
    void InitNormalBloodSkill(int nId, bool bIsRight, Vector3 pos, GameObject go)
    {
        Tab_SkillEx table = DataInstance<Tab_SkillEx>.Instance.GetDataById(nId);
        if (table == null)
        {
            return;
        }
        // Ids ending in 1 use the icon name with "_00" appended. For example, 2031 uses Icon +
        // "_00" while 2032 uses Icon unchanged.
        if(nId % 10 == 1)
        {
            UIManager.SetSkillIcon(Icon, table.Icon + "_00");
        }
        else
        {
            UIManager.SetSkillIcon(Icon, table.Icon);
        }
        UIManager.SetLabel(Name, table.Name);
        // The description is built for skill level 0, then two embedded six-digit hex codes in the
        // formatted text are rewritten to other codes before display.
        string hurtValue = GetSkillHurt(nId, 0).Replace("43596b", "ffffff").Replace("1851a6","399ff6");
        UIManager.SetLabel(SkillDesc, hurtValue);
        
        ReplaceDesc.gameObject.SetActive(false);
        UnLockDesc.gameObject.SetActive(false);
        // Cooldown and level labels are hidden here; the other handlers set their visibility
        // themselves.
        CDTime.gameObject.SetActive(false);
        Level.gameObject.SetActive(false);
        UpdatePosition(bIsRight, pos);
        m_ButtonGo = go;
    }

    /// <summary>
    /// 神兽的神通技能
    /// </summary>
    /// <param name="nId"></param>
    /// <param name="bIsRight"></param>
    /// <param name="pos"></param>
    /// <param name="go"></param>
    void InitShenShouSkill(int nId, bool bIsRight, Vector3 pos, GameObject go)
    {
        // Two lookups are needed: the Tab_ShenShouSkill row gives the level and its own
        // description, and its PassiveSkillId row gives the icon, name and base description.
        Tab_ShenShouSkill tTab = DataInstance<Tab_ShenShouSkill>.Instance.GetDataById(nId);
        if (tTab == null)
        {
            return;
        }

        Tab_PassiveSkillBase table = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tTab.PassiveSkillId);
        if (table == null)
        {
            return;
        }
        UIManager.SetSkillIcon(Icon, table.Icon);
        UIManager.SetLabel(Name, table.Name);
        CDTime.gameObject.SetActive(false);
        // This tip shows a level instead of a cooldown, the reverse of the other handlers.
        Level.gameObject.SetActive(true);
        UIManager.SetLabel(Level, tTab.Level.ToString());
        UIManager.SetLabel(SkillDesc, StrDictionary.GetClientDictionaryString(table.SkillDescId));
        // Beast skills reuse the replacement label for their own description, so it is shown.
        ReplaceDesc.gameObject.SetActive(true);
        UIManager.SetLabel(ReplaceDesc, StrDictionary.GetClientDictionaryString(tTab.SkillDescId));
        UnLockDesc.gameObject.SetActive(false);


        UpdatePosition(bIsRight, pos);
        m_ButtonGo = go;
    }


    /// <summary>
    /// Fills skillEx.TheurgyDesc with up to three values, each BaseValue + SkillLevelValue +
    /// skilllevel * TheurgyLevelValue from the calculation rows in TheurgyReplaceIDList. For
    /// example, with base 100, SkillLevelValue 20 and level 0 the value is 120. It needs skillEx to
    /// exist and the list to hold at least three entries.
    /// </summary>
    string GetSkillHurt(int skillid, int skilllevel)
    {
        string temp;

        Tab_SkillEx skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillid);

        Tab_SkillCalculate calcu1 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(skillEx.TheurgyReplaceIDList[0]);
        Tab_SkillCalculate calcu2 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(skillEx.TheurgyReplaceIDList[1]);
        Tab_SkillCalculate calcu3 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(skillEx.TheurgyReplaceIDList[2]);
        if (calcu1 == null)
        {
            return "";
        }

        // The number of arguments stops at the first missing row. If the second row is missing,
        // only one value is passed even if the third exists, and a missing first row returns an
        // empty string.
        if (calcu2 == null)
        {
            temp = string.Format(skillEx.TheurgyDesc,
                calcu1.BaseValue + calcu1.SkillLevelValue + skilllevel * calcu1.TheurgyLevelValue);
        }
        else if (calcu3 == null)
        {
            temp = string.Format(skillEx.TheurgyDesc,
                calcu1.BaseValue + calcu1.SkillLevelValue + skilllevel * calcu1.TheurgyLevelValue,
                calcu2.BaseValue + calcu2.SkillLevelValue + skilllevel * calcu2.TheurgyLevelValue);
        }
        else
        {
            temp = string.Format(skillEx.TheurgyDesc,
                calcu1.BaseValue + calcu1.SkillLevelValue + skilllevel * calcu1.TheurgyLevelValue,
                calcu2.BaseValue + calcu2.SkillLevelValue + skilllevel * calcu2.TheurgyLevelValue,
                calcu3.BaseValue + calcu3.SkillLevelValue + skilllevel * calcu3.TheurgyLevelValue);
        }

        return temp;
    }

    void UpdatePosition(bool bIsRight, Vector3 pos)
    {
        // Labels stack downward from the description with a 14-unit gap. For example, SkillDesc at
        // y -40 with height 60 puts ReplaceDesc at -114. A visible ReplaceDesc of height 30 moves
        // UnLockDesc to -158, and a visible UnLockDesc of height 20 ends the stack at -178, giving
        // a background height of 188.
        Vector3 SkillDescPos = SkillDesc.transform.localPosition;
        SkillDescPos.y -= SkillDesc.height + 14;
        ReplaceDesc.transform.localPosition = SkillDescPos;
        if(ReplaceDesc.gameObject.activeSelf)
        {
            SkillDescPos.y -= ReplaceDesc.height + 14;
        }

        UnLockDesc.transform.localPosition = SkillDescPos;
        if (UnLockDesc.gameObject.activeSelf)
        {
            SkillDescPos.y -= UnLockDesc.height;
        }

        // The background height is the absolute bottom of the stack plus 10, which assumes the
        // content hangs below the panel origin.
        Bg.height = (int)Mathf.Abs(SkillDescPos.y) + 10;

        int width = Bg.width;

        // The panel is shifted by half its width so it sits fully to the right or left of the
        // given point.
        if(bIsRight)
        {
            pos.x = pos.x + width / 2f;
        }
        else
        {
            pos.x = pos.x - width / 2f;
        }
        // Half of the root's manual height is the distance from the centre to the screen bottom.
        // The panel is raised when its background would fall below it. For example, with
        // manualHeight 720, pos.y -300 and height 188, -300 + 360 = 60 is less than 188, so pos.y
        // becomes -172.
        float manualHeight = UIRoot.list[0].manualHeight / 2f;
        if(pos.y + manualHeight < Bg.height)
        {
            pos.y = Bg.height - manualHeight;
        }

        transform.localPosition = pos;
    }
    void CheckToClose()
    {
        // The editor and standalone builds read the left mouse button; other platforms read
        // touches.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {

            if (Input.GetMouseButtonDown(0))
            {
                bool close = true;
                Vector3 mouseVector3 = Input.mousePosition;
                Ray uiRay = UICamera.mainCamera.ScreenPointToRay(mouseVector3);
                // RaycastAll returns every collider along the ray, so a hit on the background or
                // the opener anywhere in the list keeps the tip open.
                RaycastHit[] results = Physics.RaycastAll(uiRay);
                foreach (RaycastHit result in results)
                {
                    if (result.collider.gameObject == Bg.gameObject)
                    {
                        close = false;
                        break;
                    }

                    if (result.collider.gameObject == m_ButtonGo)
                    {
                        close = false;
                        break;
                    }
                }
                if (close)
                {
                    OnCloseBtnClick();
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool close = true;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch currentTouch = Input.GetTouch(i);
                    // Any touch that is moving, stationary or ending keeps the tip open for this
                    // frame. It closes only when every touch is in another phase and none of their
                    // rays hits the background or the opener.
                    if (currentTouch.phase == TouchPhase.Moved ||
                        currentTouch.phase == TouchPhase.Ended ||
                        currentTouch.phase == TouchPhase.Stationary)
                    {
                        close = false;
                        break;
                    }
                    else
                    {
                        Ray uiRay = UICamera.mainCamera.ScreenPointToRay(currentTouch.position);
                        RaycastHit[] results = Physics.RaycastAll(uiRay);
                        foreach (RaycastHit result in results)
                        {
                            if (result.collider.gameObject == Bg.gameObject)
                            {
                                close = false;
                                break;
                            }

                            if (result.collider.gameObject == m_ButtonGo)
                            {
                                close = false;
                                break;
                            }
                        }
                        if (!close)
                            break;
                    }
                }
                if (close)
                {
                    OnCloseBtnClick();
                }
            }
        }
    }
    /// <summary>
    /// Returns seconds from the table's millisecond value, or 0 when nId has no row.
    /// </summary>
    float GetCoolDownTime(int nId)
    {
        var ret = 0f;
        Tab_CoolDownTime table = DataInstance<Tab_CoolDownTime>.Instance.GetDataById(nId);
        if (table != null)
        {
            ret = table.CDTime / 1000f;
        }
        return ret;
    }
    public void OnCloseBtnClick()
    {
        UIManager.CloseUI(266);
    }

    /// <summary>
    /// All five openers ignore bSucc and cast param by position: id, bIsRight, position, opener.
    /// The blood variant inserts PassiveSkillId at index 1. A wrong type or a short array throws
    /// before any event fires.
    /// </summary>
    public static void OnOpenStarSoulSkillTip(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ShowStarSoulSkillTip, (int)param[0], (bool)param[1], (Vector3)param[2], (GameObject)param[3]);
    }
    public static void OnOpenBloodSkillTip(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ShowNormalBloodSkill, (int)param[0], (int)param[1], (bool)param[2], (Vector3)param[3], (GameObject)param[4]);
    }
    public static void OnOpenBloodNoSkillTip(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ShowBloodSkill, (int)param[0], (bool)param[1], (Vector3)param[2], (GameObject)param[3]);
    }
    public static void OnOpenNormalPassiceSkill(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ShowNormalPassiveSkill, (int)param[0], (bool)param[1], (Vector3)param[2], (GameObject)param[3]);
    }
    public static void OnOpenShenShouSkill(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ShowShenShouSkill, (int)param[0], (bool)param[1], (Vector3)param[2], (GameObject)param[3]);
    }
}
