/*
 * Controls the CombatPower button on this panel: it is shown from level 50, and its ZhuanEffect
 * child is on while the up and red point list holds anything besides a lone 100. Its QiPao bubble
 * follows that effect. Awake finds the children by name, then calls OnEnable and Start itself, so
 * the level and state events are registered at once; OnDisable removes them. A click opens a
 * fallback UI when the list has nothing to show, otherwise it opens UI 208 beside the button.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;


public class OtherBtnPanelLogic : ComponentBase
{

    private GameObject m_AnalyzeBtn;
    private GameObject m_AnaylzeEffect;
    private GameObject m_QiPao;

    public override void Awake()
    {
        // CombatPower, ZhuanEffect and QiPao must exist under this object, or the .gameObject
        // access throws.
        m_AnalyzeBtn = transform.Find("CombatPower").gameObject;
        m_AnalyzeBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(CombatPowetBtnOnClick));
        m_AnaylzeEffect = m_AnalyzeBtn.transform.Find("ZhuanEffect").gameObject;
        m_QiPao = m_AnalyzeBtn.transform.Find("QiPao").gameObject;
        OnEnable();
        Start();
    }
    /// <summary>
    /// Sets the button's visibility from the level, and the bubble starts hidden.
    /// </summary>
    private void Start()
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 50)
        {
            if (!m_AnalyzeBtn.activeSelf) { m_AnalyzeBtn.SetActive(true); }
        }
        else
        {
            m_AnalyzeBtn.SetActive(false);
        }
        SetSkillRootOtherBtnState(false);
    }
    public override void OnEnable()
    {
        // Refreshes the effect before listening, so it matches the list each time the panel
        // becomes active.
        SetAnalyzeBtnState(true);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainPlayerLevel, UpdateLevelLabel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetAnalyzeBtnState, SetAnalyzeBtnState);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetSkillRootOtherBtnState, SetSkillRootOtherBtnState);

        CEventManager.Instance.FireEvent(EEventType.Event_DestinyUpRedPoint);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainPlayerLevel, UpdateLevelLabel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetAnalyzeBtnState, SetAnalyzeBtnState);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetSkillRootOtherBtnState, SetSkillRootOtherBtnState);
    }
    public override void OnDestroy()
    {
        // Unregisters through OnDisable so no event handler keeps pointing at the destroyed panel.
        OnDisable();
        m_AnalyzeBtn = null;
        m_AnaylzeEffect = null;
    }

    /// <summary>
    /// Only ever shows the button; a level below 50 does not hide it here.
    /// </summary>
    private void UpdateLevelLabel()
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 50)
        {
            if (!m_AnalyzeBtn.activeSelf) { m_AnalyzeBtn.SetActive(true); }
        }

    }

    public void CombatPowetBtnOnClick()
    {
        //不能频繁切换，回神效果会冲突
        if (UnityEngine.Time.time - GameManager.gameManager.PlayerDataPool.BigSkillTime < 4)
            return;
        SetSkillRootOtherBtnState(false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        GameManager.gameManager.UpAndRedPointManager.SelectType = UpAndRedPointManager.ESelectType.RedPoint;
        List<int> UpAndRedPointList = GameManager.gameManager.UpAndRedPointManager.UpAndRedPointList;

        // An empty list, or one holding only 100, leaves nothing to point at. UI 46 then opens if
        // bit 69 (nSkillOpenId) is set in FunctionOpen, otherwise UI 142 with cached info 4.
        if (UpAndRedPointList.Count == 0 || (UpAndRedPointList.Count == 1 && UpAndRedPointList[0] == 100))
        {
            int nSkillOpenId = 69;
            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, nSkillOpenId))
            {
                UIManager.ShowUI(46, (bSynv, vParam) =>
                {
                    UIManager.AddCacheUIInfo(1);
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
            }
            else
            {
                UIManager.AddCacheUIInfoToUI(142, 4);
                UIManager.ShowUI(142, (bSynv, vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
            }
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 50)
        {
            // Remove then Add moves 100 to the end: [5,100,7] becomes [5,7,100]. Remove drops only
            // the first 100, so with two copies nothing is added.
            UpAndRedPointList.Remove(100);
            if (!UpAndRedPointList.Contains(100))
            {
                UpAndRedPointList.Add(100);
            }

        }

        // Takes the button's position in the first UIRoot's space, then shifts it left 1.8 widths
        // and up half a height. A 100 by 60 button at (500,-300) gives (320,-270), which UI 208
        // reads from ChatUrlPosition.
        UnityEngine.Vector3 position = UIRoot.list[0].transform.InverseTransformPoint(m_AnalyzeBtn.transform.position);

        position.x -= m_AnalyzeBtn.transform.GetComponent<UIWidget>().width * 1.8f;
        position.y += m_AnalyzeBtn.transform.GetComponent<UIWidget>().height / 2;
        GameManager.gameManager.PlayerDataPool.ChatUrlPosition = position;
        UIManager.ShowUI(208, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRechargeBtn, true);
        });

    }

    /// <summary>
    /// From level 50 the effect shows exactly when the list holds something besides a lone 100.
    /// Below 50 it is left as it is.
    /// </summary>
    private void SetAnalyzeBtnState(bool bSet)
    {
        if (GameManager.gameManager.PlayerDataPool.m_AttrData.m_nLevel >= 50)
        {
            List<int> UpAndRedPointList = GameManager.gameManager.m_UpAndRedPointManager.m_UpAndRedPointList;
            if (UpAndRedPointList.Count == 0 || (UpAndRedPointList.Count == 1 && UpAndRedPointList[0] == 100))
            {
                if (m_AnaylzeEffect.activeSelf)
                {
                    m_AnaylzeEffect.SetActive(false);
                }
            }
            else
            {
                if (!m_AnaylzeEffect.activeSelf)
                {
                    m_AnaylzeEffect.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// A positive EMD_FUBENFailRemark value always hides the bubble. Otherwise it follows flag only
    /// while the effect is on, and showing it also sends CG_EnterCopySence.
    /// </summary>
    private void SetSkillRootOtherBtnState(bool flag)
    {
        if (m_QiPao == null)
            return;
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FUBENFailRemark) > 0)
        {
            m_QiPao.SetActive(false);
            return;
        }
        if (m_AnaylzeEffect.activeSelf)
        {
            m_QiPao.SetActive(flag);
            if (flag)
            {
                CG_EnterCopySence kMessage = new CG_EnterCopySence();
                NetworkSystem.Instance.SendMessage(kMessage);
            }
        }
        else
        {
            m_QiPao.SetActive(false);
        }
    }
}
