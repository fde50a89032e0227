/*
 * Shows a popup for a newly gained skill or blood awakening, then flies the skill widget toward
 * the button it unlocks before the popup closes. The popup's widgets are bound first, then
 * handlers are registered for the init event and the "task execution point" event, and a 3-second
 * fallback timer is started. InitGetSkill fills the icon, name and description from the skill
 * index and, after 0.5 s, InitEffect works out where the tween ends. PlayEffect starts the flight,
 * and CallBack runs when it finishes. CallBack fires follow-up events by index, resumes
 * main-mission pathing and closes the popup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class TipGetSkillLogic : ComponentBase
{
    private BloodAwakenBtn m_bloodAwaken;
    private UISprite m_SkillIcon;
    private UILabel m_SkillName;
    private UILabel m_SkillDesc;
    private GameObject m_FuncObj;
    private TweenPosition m_TweenPosition;
    private GameObject m_EffectRoot;
    private GameObject m_HidePanel;
    private Tab_FunctionBase m_Data;
    /// <summary>
    /// Stays -1 until InitGetSkill runs, so the switches in OnDestroy and CallBack match no case
    /// before then.
    /// </summary>
    private int m_SkillIndex = -1;
    private float m_TotalTime;
    /// <summary>
    /// Set by PlayEffect. It stops the close buttons and the 3-second fallback from starting the
    /// flight a second time.
    /// </summary>
    private bool m_bPlay;

    /// <summary>
    /// Only Type_Blood is compared by name; the underlying values 0 to 5 are the plain numbers used
    /// in the switch cases below.
    /// </summary>
    private enum ESkillType
    {
        Type_Blood,
        Type_Skill_1,
        Type_Skill_2,
        Type_Skill_3,
        Type_Skill_4,
        Type_Skill_5
    }

    public override void Awake()
    {
        // Widgets must be bound before the handlers registered in OnEnable can run, because
        // InitGetSkill and PlayEffect use them.
        InitAttr();
        OnEnable();
        Singleton<ObjManager>.Instance.MainPlayer.LeaveAutoCombat();
        GameManager.gameManager.AutoSearch.Stop();
    }

    #region thing

    private void InitAttr()
    {
        // Slots in the attribute list are positional: GameObject 0 to 5 are the blood button,
        // icon, name, tween object, hide panel and effect root.
        var attrList = GetAttrList();
        var objList = attrList.m_lstGameObj;
        m_bloodAwaken = CheckAndAddComp<BloodAwakenBtn>(objList[0]);
        m_SkillIcon = objList[1].GetComponent<UISprite>();
        m_SkillName = objList[2].GetComponent<UILabel>();
        m_TweenPosition = objList[3].GetComponent<TweenPosition>();
        m_FuncObj = objList[3];
        m_HidePanel = objList[4];
        m_EffectRoot = objList[5];
        // Both buttons route through CloseBtnOnClick, so pressing either one starts the flight
        // animation instead of closing the UI directly.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseBtnOnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(CloseBtnOnClick));
        m_SkillDesc = attrList.m_lstLabel[0];
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<Tab_FunctionBase, int>(EEventType.Event_InitGetSkill,
            InitGetSkill);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ReachTheTaskExecutionPoint,
            PlayEffect);
        // Starts the fallback: if nothing has triggered PlayEffect within 3 seconds, the coroutine
        // triggers it.
        AddAndProcessCoroutine(UpdatePlayEffect());
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Tab_FunctionBase, int>(EEventType.Event_InitGetSkill,
            InitGetSkill);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ReachTheTaskExecutionPoint,
            PlayEffect);
    }

    public override void OnDestroy()
    {
        // Unregisters the handlers and then fires the same refresh events CallBack fires for this
        // index. These events are sent when the object is destroyed, even if the tween callback
        // never ran.
        OnDisable();
        switch (m_SkillIndex)
        {
            case 0:
                CEventManager.Instance.FireEvent(EEventType.Event_ShowBloodBtn);
                break;
            case 1:
            case 2:
            case 3:
            case 4:
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateSkillInfo, false);
                break;
            case 5:
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateSkillInfo, false);
                break;
        }
    }

    #endregion thing

    public void InitGetSkill(Tab_FunctionBase vData, int nSkillnIndex)
    {
        //关闭掉世界BOSS出现的下方菜单
        CEventManager.Instance.FireEvent(EEventType.Event_CloseBottomRightMenuByWorldBoss);
        m_Data = vData;
        m_SkillIndex = nSkillnIndex;
        // Index 0 shows the blood-awaken button with its effect switched on and full value (1f),
        // and fixed dictionary strings for the name and description.
        if (nSkillnIndex == (int)ESkillType.Type_Blood) //血怒
        {
            m_bloodAwaken.gameObject.SetActive(true);
            m_SkillIcon.gameObject.SetActive(false);
            //默认是开了血怒特效的
            m_bloodAwaken.SetAwakenEffectByMenPai(true);
            m_bloodAwaken.UpdateBloodAwaken(1f);
            m_SkillName.text = StrDictionary.GetClientDictionaryString(1662309);
            m_SkillDesc.text = StrDictionary.GetClientDictionaryString(11000034);
        }
        else if (nSkillnIndex == 409000 + GameManager.gameManager.PlayerDataPool.AttrData.MenPai)
        {
            m_bloodAwaken.gameObject.SetActive(false);
            m_SkillIcon.gameObject.SetActive(true);
            UIManager.SetSkillIcon(m_SkillIcon, GetPassiveSkillIcon(nSkillnIndex));
        }
        else
        {
            m_bloodAwaken.gameObject.SetActive(false);
            m_SkillIcon.gameObject.SetActive(true);
            // Indexes 1 to 5 are active skills. Any other index leaves the icon, name and
            // description unchanged.
            switch (nSkillnIndex)
            {
                case 1:
                    UIManager.SetSkillIcon(m_SkillIcon, GetSkillIcon(1));
                    break;
                case 2:
                    UIManager.SetSkillIcon(m_SkillIcon, GetSkillIcon(2));
                    break;
                case 3:
                    UIManager.SetSkillIcon(m_SkillIcon, GetSkillIcon(3));
                    break;
                case 4:
                    UIManager.SetSkillIcon(m_SkillIcon, GetSkillIcon(4));
                    break;
                case 5:
                    UIManager.SetSkillIcon(m_SkillIcon, GetSkillIcon(5));
                    break;
            }
        }

        // The tween endpoints are computed only after a 0.5 s delay, as the comment inside
        // InitSkillEffect explains.
        AddAndProcessCoroutine(InitSkillEffect());
    }

    private string GetSkillIcon(int nSkillIndex)
    {
        // Besides returning the icon name, this writes the skill name and description labels. It
        // returns an empty string and logs an error when the MenPai or skill row is missing.
        if (DataInstance<Tab_OccupationBase>.Instance
                .GetDataById(GameManager.gameManager.PlayerDataPool.AttrData.MenPai) !=
            null)
        {
            var SkillId = GetSkillId(nSkillIndex);
            var skillInfo = DataInstance<Tab_SkillEx>.Instance.GetDataById(SkillId);
            if (skillInfo == null)
            {
                LogModule.ErrorLog("表 Tab_SkillEx ID為 " + SkillId + " 的數據不存在");
                return string.Empty;
            }

            m_SkillName.text = skillInfo.Name;
            m_SkillDesc.text = skillInfo.TheurgyVerse;
            return skillInfo.Icon;
        }

        LogModule.ErrorLog("表 Tab_OccupationBase ID為 " + GameManager.gameManager
            .PlayerDataPool.AttrData.MenPai +
                           " 的數據不存在");
        return string.Empty;
    }

    private string GetPassiveSkillIcon(int nSkillIndex)
    {
        var info = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(nSkillIndex);
        if (info != null)
        {
            m_SkillName.text = info.Name;
            // Passive skills store their description as a dictionary id, while active skills use
            // the TheurgyVerse text directly.
            m_SkillDesc.text = StrDictionary.GetClientDictionaryString(info.SkillDescId);
            return info.Icon;
        }

        return string.Empty;
    }

    /// <summary>
    ///     根据门派决定给技能图标
    /// </summary>
    private int GetSkillId(int nSkillIndex)
    {
        //1.把玩家已有技能添加到技能表
        var result = new List<int>();
        var shenTongList = GameManager.gameManager.PlayerDataPool.GetShenTongList(); //玩家拥有技能表
        // Builds one entry per MenPai skill, in MenPaiSkills order.
        for (var i = 0; i < GameManager.gameManager.PlayerDataPool.MenPaiSkills.Count; i++)
        {
            var j = 0;
            for (; j < shenTongList.Count; j++)
            {
                // Ids whose value divided by 100 is equal count as the same skill, so the owned
                // (upgraded) id replaces the base id. For example, MenPaiSkills [10100, 10200] and
                // owned [10203] give [10100, 10203].
                if (GameManager.gameManager.PlayerDataPool.MenPaiSkills[i] / 100 ==
                    shenTongList[j] / 100)
                {
                    result.Add(shenTongList[j]);
                    break;
                }
            }

            // The inner loop only reaches Count when no owned skill matched, so the base MenPai id
            // is used instead.
            if (j == shenTongList.Count)
            {
                result.Add(GameManager.gameManager.PlayerDataPool.MenPaiSkills[i]);
            }
        }

        // The skill index is used directly as a zero-based position, so index 1 returns the second
        // entry.
        return result[nSkillIndex];
    }

    private IEnumerator UpdatePlayEffect()
    {
        // The flag is checked again after the wait because an event or a button may have started
        // the flight during those 3 seconds.
        if (!m_bPlay)
        {
            yield return new WaitForSeconds(3);
            if (!m_bPlay)
            {
                PlayEffect();
            }
        }
    }

    private void PlayEffect()
    {
        // Ignores triggers that arrive before the component reports itself initialised.
        if (!IsInited)
        {
            return;
        }

        m_bPlay = true;
        //隐藏panel 在显示飞行的特效
        m_HidePanel.GetComponent<TweenAlpha>().PlayForward();
        if (m_EffectRoot.activeSelf)
        {
            m_EffectRoot.SetActive(false);
        }

        m_TweenPosition.PlayForward();
        // CallBack is added as a finish handler each time PlayEffect runs; the m_bPlay guards
        // normally limit this to one run.
        m_TweenPosition.AddOnFinished(CallBack);
    }

    public void CloseBtnOnClick()
    {
        if (m_bPlay)
        {
            return;
        }

        PlayEffect();
    }

    private IEnumerator InitSkillEffect()
    {
        //延时0.5s 初始化一下特效 动画被UIRoot的TweenAlpha.playforword影响不能同时播放的
        yield return new WaitForSeconds(0.5f);
        InitEffect();
    }

    /// <summary>
    /// Does nothing until InitGetSkill has supplied function data. An unknown UI name only logs an
    /// error and leaves the tween endpoints unchanged.
    /// </summary>
    private void InitEffect()
    {
        if (m_Data == null)
        {
            return;
        }

        var uiObj = UIManager.GetUIByName(m_Data.UIName);
        if (uiObj != null)
        {
            var funcBtnTran = uiObj.transform.Find(m_Data.MovePath);
            if (funcBtnTran == null)
            {
                LogModule.ErrorLog("表 Tab_FunctionBase ID 為 " + m_Data.ID + " " +
                                   m_Data.FunctionName + " 功能的數據飛行目標 " + m_Data.UIName + "/" +
                                   m_Data.MovePath +
                                   " 路徑配置錯誤!");
                return;
            }


            var funcBtmObj = funcBtnTran.gameObject;
            if (funcBtmObj != null)
            {
                // Treats the widget's current local position as an offset under the target button,
                // converts it to world space, then into the widget's own local space; this becomes
                // the tween's end point.
                var funcObjPos = funcBtmObj.transform.TransformPoint(
                    m_FuncObj.transform
                        .localPosition);
                var vector4 = m_FuncObj.transform.InverseTransformPoint(funcObjPos);
                m_TweenPosition.from = m_FuncObj.transform.localPosition;
                m_TweenPosition.to = vector4;
            }
            else
            {
                LogModule.ErrorLog("Tab_FunctionBase MovePath is Error");
            }
        }
        else
        {
            LogModule.ErrorLog("Tab_FunctionBase UIName is Error");
        }

        // Reached whenever function data exists and the path check did not return early, including
        // when the UI name was not found.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22014);
    }

    private void CallBack()
    {
        // Index 0 re-shows the blood button. Indexes 1 to 5 send GetSkillEffect with a zero-based
        // slot (index 3 sends 2) and refresh skill info. The passive-skill index matches no case
        // here.
        switch (m_SkillIndex)
        {
            case 0:
                CEventManager.Instance.FireEvent(EEventType.Event_ShowBloodBtn);
                break;
            case 1:
            case 2:
            case 3:
            case 4:
                CEventManager.Instance.FireEvent(EEventType.Event_GetSkillEffect, m_SkillIndex - 1);
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateSkillInfo, false);
                break;
            case 5:
                CEventManager.Instance.FireEvent(EEventType.Event_GetSkillEffect, m_SkillIndex - 1);
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateSkillInfo, false);
                break;
        }

        // Resumes main-mission path search and closes UI 292 for every index.
        GameManager.gameManager.MissionManager.OnMainMissionPathSearch();
        UIManager.CloseUI(292);
    }
}
