/*
 * Runs the popup that presents a newly opened function or star soul. After Awake binds the
 * attribute list and spawns the effect, one of two events fills the popup. Init handles a
 * Tab_FunctionBase row and InitSpecialStarSoul a star soul; both show a UI model, name and
 * description and start a 10-second countdown that ends in OnClickClose. For function ID 1, the
 * attribute rows slide in, the combat power counts up, and the end of the right-hand tween sets up
 * a camera shake from Tab_ShakeCamera row 60001. vData drives the wing animation in Update and the
 * choice of next step in OnClickClose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using Object = UnityEngine.Object;

public class ShowFunctionUI : ComponentBase
{
    private UIModel NewModel;

    private GameObject GetEffectPrefab;
    private Transform GetEffectParent;
    private UILabel GetNewName;
    private UILabel GetNewDesc;
    private UILabel m_TimeLabel;

    private GameObject EffectPoint;
    private AttributeList m_attrlist;
    private Tab_FunctionBase vData;
    private Animation WingAnim;

    /// <summary>
    /// Clip replayed by PlayWingAnim whenever the wing model's animation stops.
    /// </summary>
    private string WingIdleClipName = "ui_show_01";

    private bool isClick;

    private Transform m_AttrRoot;
    private UILabel[] m_AttrName;
    private UILabel[] m_AttrNum;
    private TweenPosition m_leftPos1;
    private TweenPosition m_leftPos2;
    private TweenPosition m_rightPos;
    private TweenAlpha m_leftAlpha1;
    private TweenAlpha m_leftAlpha2;
    private TweenAlpha m_rightAlpha;
    private CombatPowerShow m_combatShow;
    /// <summary>
    /// Combat power of the star soul's first level, filled by InitStarSoulAttr and counted up to in
    /// StartTween.
    /// </summary>
    private float m_Combat;

    /// <summary>
    /// BeginShakeCamera fills the shake fields below. The start and per-step times are absolute
    /// Time.time values already offset by the delay.
    /// </summary>
    public bool isShakeCamera;
    private int m_nShakeCount;
    private int m_nLeftCount;
    private float m_fShakeStartTime;
    private float m_fShakeInterval;
    private float m_fShakTotolTime;
    private float m_fShakPerStartTime;
    private float m_fShakeIntensity;
    private CameraLogic.CameraShakeMode m_eShakeMode;
    private Vector2 m_ShakeStartPos;
    private Vector2 m_ShakeNextPos;
    private bool m_bShakeUpLeft;
    public int m_nShakeCountConfig;
    public float m_fDelayConfig;
    private int m_nIdShake = -1;
    public float m_fShakeIntervalConfig = 0.02f;
    public float m_fShakePowerConfig = 0.3f;
    public CameraLogic.CameraShakeMode m_eShakeModeConfig = CameraLogic.CameraShakeMode.Vertical;
    public float m_fRateConfig = 0.2f;
    private float m_fRate = 0.3f;

    public override void Awake()
    {
        InitBing();
        // The effect is cloned under its parent once per Awake.
        Object.Instantiate(GetEffectPrefab, GetEffectParent);
        // OnEnable also closes open tips and stops auto search, so both happen when the popup
        // first wakes as well as on later enables.
        OnEnable();
        this.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitBing()
    {
        m_attrlist = GetAttrList();
        NewModel = this.CheckAndAddComp<UIModel>(m_attrlist.m_lstGameObj[0]);
        GetEffectPrefab = m_attrlist.m_lstGameObj[1];
        GetEffectParent = m_attrlist.m_lstGameObj[2].transform;
        GetNewName = m_attrlist.m_lstGameObj[3].GetComponent<UILabel>();
        GetNewDesc = m_attrlist.m_lstGameObj[4].GetComponent<UILabel>();
        m_TimeLabel = m_attrlist.m_lstGameObj[5].GetComponent<UILabel>();
        m_AttrRoot = m_attrlist.m_lstGameObj[6].transform;
        m_leftPos1 = m_attrlist.m_lstGameObj[7].GetComponent<TweenPosition>();
        m_leftAlpha1 = m_attrlist.m_lstGameObj[7].GetComponent<TweenAlpha>();
        m_leftPos2 = m_attrlist.m_lstGameObj[8].GetComponent<TweenPosition>();
        m_leftAlpha2 = m_attrlist.m_lstGameObj[8].GetComponent<TweenAlpha>();
        m_rightPos = m_attrlist.m_lstGameObj[9].GetComponent<TweenPosition>();
        m_rightAlpha = m_attrlist.m_lstGameObj[9].GetComponent<TweenAlpha>();
        // When the right-hand attribute tween finishes, RightTweenOver starts the camera shake, so
        // the shake follows the slide-in.
        m_rightPos.SetOnFinished(RightTweenOver);
        m_combatShow = this.CheckAndAddComp<CombatPowerShow>(m_attrlist.m_lstGameObj[10]);
        
        InitAttrRoot();

        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
    }

    private void InitAttrRoot()
    {
        m_AttrRoot.gameObject.SetActive(false);
        // Each child of m_AttrRoot is an attribute-name label whose first child holds the value
        // label. The arrays are sized to the child count, which caps how many attributes can be
        // shown.
        m_AttrName = new UILabel[m_AttrRoot.childCount];
        m_AttrNum = new UILabel[m_AttrRoot.childCount];
        for (var i = 0; i < m_AttrRoot.childCount; i++)
        {
            UILabel attrname = m_AttrRoot.GetChild(i).GetComponent<UILabel>();
            m_AttrName[i] = attrname;
            UILabel attrnum = m_AttrRoot.GetChild(i).GetChild(0).GetComponent<UILabel>();
            m_AttrNum[i] = attrnum;
        }
    }

    public override void OnEnable()
    {
        UIManager.CloseAllTipUI();
        GameManager.gameManager.AutoSearch.Stop();
        CEventManager.Instance.RegisterEvent<Tab_FunctionBase>(EEventType.Event_ShowFunctionInit, Init);
        CEventManager.Instance
            .RegisterEvent<Tab_FunctionBase, int>(EEventType.Event_ShowFunctionInitStarSoul, InitSpecialStarSoul);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Tab_FunctionBase>(EEventType.Event_ShowFunctionInit, Init);
        CEventManager.Instance
            .UnRegisterEvent<Tab_FunctionBase, int>(EEventType.Event_ShowFunctionInitStarSoul, InitSpecialStarSoul);
    }

    private void InitSpecialStarSoul(Tab_FunctionBase vTab, int nStarSoulId)
    {
        vData = vTab;
        Tab_StarSoulUnitBase vStarSoulBase = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nStarSoulId);
        // Each lookup in the chain (star soul, char soul, char model) returns quietly when its row
        // is missing, and vData has already been replaced at that point.
        if (vStarSoulBase == null) return;
        Tab_CharSoul vCharSoul = DataInstance<Tab_CharSoul>.Instance.GetDataById(vStarSoulBase.CharSoulId);
        if (vCharSoul == null) return;
        Tab_CharModel vModel = Garrevex.DataInstance<Garrevex.Tab_CharModel>.Instance.GetDataById(vCharSoul.CharModelId);
        if (vModel == null) return;
        NewModel.ShowUIModel(vModel.ResPath, vCharSoul.UIModel);
        UIManager.SetLabel(GetNewName, vStarSoulBase.Name);
        // The description comes from the first unlock string id of the star soul.
        UIManager.SetLabel(GetNewDesc, StrDictionary.GetClientDictionaryString(vStarSoulBase.unlockDescStrIdList[0]));
        InitStarSoulAttr(nStarSoulId);
        AddAndProcessCoroutine(AutoClickAfterWait(10));
    }

    private void InitStarSoulAttr(int StarSoulId)
    {
        m_AttrRoot.gameObject.SetActive(true);
        Tab_StarSoulUnitLevel vStarSoulLevel =
            DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(StarSoulId * 100 + 1);
        if (vStarSoulLevel != null)
        {
            // AttrIdList is read at the same index, so it needs at least as many entries as
            // AttrValueList, and the values must not outnumber the label rows.
            for (int i = 0; i < vStarSoulLevel.AttrValueList.Count; i++)
            {
                string AttrName = UIManager.GetAttrNameById(vStarSoulLevel.AttrIdList[i]);
                UIManager.SetLabel(m_AttrName[i], AttrName);
                UITool.AdjustLabelXSpace(m_AttrName[i], "：");
                UIManager.SetLabel(m_AttrNum[i], vStarSoulLevel.AttrValueList[i].ToString());
            }

            // Rows past the last attribute are hidden. Only the name label is switched off, and
            // its value child goes with it.
            for (int j = vStarSoulLevel.AttrValueList.Count; j < m_AttrName.Length; j++)
            {
                m_AttrName[j].gameObject.SetActive(false);
            }

            m_Combat = vStarSoulLevel.CombatPower;
        }
    }

    private void Init(Tab_FunctionBase vTab)
    {
        vData = vTab;
        Tab_CharModel vModel = Garrevex.DataInstance<Garrevex.Tab_CharModel>.Instance.GetDataById(vTab.UIModelID);
        if (vModel == null)
        {
            return;
        }

        NewModel.ShowUIModel(vModel.ResPath, vTab.UIModelID);
        UIManager.SetLabel(GetNewName, vTab.SpriteName);
        UIManager.SetLabel(GetNewDesc, StrDictionary.GetClientDictionaryString(vTab.StrId));
        // The countdown starts before the ID-specific setup and runs for every function, so the
        // popup closes itself after about 10 seconds unless it is closed earlier.
        AddAndProcessCoroutine(AutoClickAfterWait(10));

        switch (vTab.ID)
        {
            // Only function ID 1 shows attributes (from star soul 1) and plays the slide-in. Other
            // IDs show only the model, name and description.
            case 1:
            {
                InitStarSoulAttr(1);
                AddAndProcessCoroutine(StartTween());
                break;
            }
        }
    }

    IEnumerator StartTween()
    {
        // The attribute rows and the combat count start one second after Init.
        yield return new WaitForSeconds(1f);
        m_leftAlpha1.PlayForward();
        m_leftAlpha2.PlayForward();
        m_leftPos1.PlayForward();
        m_leftPos2.PlayForward();
        m_rightAlpha.PlayForward();
        m_rightPos.PlayForward();
        // Counts the combat readout from 0 up to the value stored by InitStarSoulAttr.
        m_combatShow.ShowCombatPowerAnimation(0,(long)m_Combat);
    }

    public void BeginShakeCamera(int nCount, float fShakeInterval, float fPower, CameraLogic.CameraShakeMode eMode,
        float fRate, float fDelay, int nIdShake = -1)
    {
        // A CombatShakeCamera setting of 1 or more turns shaking off entirely.
        if (PlayerPreferenceData.CombatShakeCamera >= 1)
        {
            return;
        }

        if (GfxLogicBrige.Instance.IsFitting)
        {
            return;
        }

        if (nCount < 1)
        {
            return;
        }

        // While a shake runs, a weaker request is ignored, and an equal or stronger one restarts
        // with the new values.
        if (isShakeCamera && fPower < m_fShakeIntensity)
        {
            return;
        }

        m_fRate = fRate;
        isShakeCamera = true;
        m_nShakeCount = nCount;
        m_nLeftCount = nCount;
        // Total time is interval times count, e.g. 10 steps of 0.02 s give 0.2 s.
        m_fShakTotolTime = fShakeInterval * nCount;
        m_fShakeInterval = fShakeInterval;
        m_fShakeIntensity = fPower;
        m_eShakeMode = eMode;
        m_nIdShake = nIdShake;
        m_fShakeStartTime = Time.time + fDelay;
        // The per-step clock starts half an interval before the shake start, e.g. delay 0 and
        // interval 0.02 put it 0.01 s before now.
        m_fShakPerStartTime = Time.time + fDelay - fShakeInterval * 0.5f;
        m_bShakeUpLeft = true;

        switch (eMode)
        {
            case CameraLogic.CameraShakeMode.Horizontal:
                m_ShakeStartPos = new Vector2(-1f * fPower, 0f);
                m_ShakeNextPos = new Vector2(fPower, 0f);
                break;
            case CameraLogic.CameraShakeMode.Vertical:
                m_ShakeStartPos = new Vector2(0f, fPower);
                m_ShakeNextPos = new Vector2(0f, -1f * fPower);
                break;
            case CameraLogic.CameraShakeMode.Random:
                // Random mode picks 0 or 1 for each axis and scales by fPower, so each component
                // is either 0 or fPower and a point can be (0, 0).
                m_ShakeStartPos = new Vector2(UnityEngine.Random.Range(-1f, 1f) > 0f ? 1 : 0,
                    UnityEngine.Random.Range(-1f, 1f) > 0f ? 1 : 0) * fPower;
                m_ShakeNextPos = new Vector2(UnityEngine.Random.Range(-1f, 1f) > 0f ? 1 : 0,
                    UnityEngine.Random.Range(-1f, 1f) > 0f ? 1 : 0) * fPower;
                break;
        }
    }

    private void RightTweenOver()
    {
        // isShakeCamera is set before the call, so BeginShakeCamera's weaker-shake check compares
        // ShakePower with the last stored intensity, which is 0 on the first run.
        isShakeCamera = true;
        Tab_ShakeCamera vShake = DataInstance<Tab_ShakeCamera>.Instance.GetDataById(60001);
        if (vShake != null)
        {
            BeginShakeCamera(vShake.ShakeCount, vShake.ShakeInterval, vShake.ShakePower,
                (CameraLogic.CameraShakeMode)vShake.ShakeMode, vShake.ReduceFactor, vShake.Delay, 60001);
        }
    }

    IEnumerator AutoClickAfterWait(int WaitTime)
    {
        // Example with WaitTime 10: the label shows 10, then 9 down to 0 one second apart, and
        // OnClickClose runs right after 0 appears.
        m_TimeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11173, WaitTime);
        int LeftTime = WaitTime;
        for (int i = 0; i < WaitTime; i++)
        {
            yield return new WaitForSeconds(1f);
            LeftTime--;
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11173, LeftTime);
        }

        OnClickClose();
    }

    public override void Update()
    {
        if (vData != null)
        {
            // Only function ID 10 animates its model, and the check runs on every update tick.
            if (vData.ID == 10)
            {
                PlayWingAnim();
            }
        }
    }

    private void PlayWingAnim()
    {
        if (WingAnim == null)
        {
            // The Animation is searched lazily under the first child of NewModel, so it is found
            // once the model has been loaded there.
            if (NewModel.transform.childCount > 0)
            {
                Transform model = NewModel.transform.GetChild(0);
                WingAnim = model.GetComponentInChildren<Animation>();
            }
        }

        if (WingAnim != null)
        {
            if (WingAnim.isPlaying == false)
            {
                // Restarting the idle clip whenever it stops keeps it looping whatever the clip's
                // own wrap mode is.
                WingAnim.Play(WingIdleClipName);
            }
        }
    }

    public void OnClickClose()
    {
        // Closes popup 328 first. Guide functions then open UI 182 and, once it is shown, pass
        // vData through Event_OpenFuncInit; other functions resume main-mission path search.
        UIManager.CloseUI(328);
        if (vData.IsGuide)
        {
            UIManager.ShowUI(182, (bSync, vParams) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OpenFuncInit, vData);
            });
        }
        else
        {
            GameManager.gameManager.MissionManager.OnMainMissionPathSearch();
        }
    }
}
