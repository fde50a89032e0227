/*
 * Shows one heaven-sent red envelope as a button. Init binds the envelope data and toggles the
 * looping skin effect. Clicking opens the tip UI and hands it this envelope through the shared
 * AcRedBagData. The Event_PlayAcRedBagBtnItemBaoDian event plays a burst effect. Awake runs
 * InitVar before InitInspector because InitInspector creates the skin effect from the path InitVar
 * sets.
 */
using Garrevex;
using UnityEngine;

/// <summary>
/// 天赐红包的按钮组件
/// </summary>
public class AcRedBagBtnItem : ComponentBase
{
    private GameObject m_EffectRoot;

    private GameObject m_EffectRootBaoDian;

    private WELTATROTianCiHongFuData mRedData;

    private string mEffectName;     //红包皮肤礼物特效
    private string mEffectGroupName;    //红包皮肤礼物特效的组名
    
    private string m_EffectBaoDian; //爆点特效路径
    private string m_EffectGroupBaoDian;//爆点特效的组名

    public override void Awake()
    {
        InitVar();
        InitInspector();
        // Awake calls OnEnable itself, so the burst listener is registered from creation;
        // OnDisable removes it again.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PlayAcRedBagBtnItemBaoDian, PlayBaoDian);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_PlayAcRedBagBtnItemBaoDian, PlayBaoDian);
    }

    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }

    /// <summary>
    /// 初始化Item
    /// </summary>
    /// <param name="m_RedBag"></param>
    public void Init(WELTATROTianCiHongFuData m_RedBag)
    {
        mRedData = m_RedBag;
        // The looping effect shows only for an envelope with status 0; a null envelope or any
        // other status hides it, and the activeSelf check skips a redundant SetActive.
        bool mActive = m_RedBag!=null && m_RedBag.RedPackageStatu == 0;
        if (m_EffectRoot.activeSelf != mActive)
        {
            m_EffectRoot.SetActive(mActive);    
        }
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        m_EffectRoot = attrList.m_lstGameObj[0];
        m_EffectRootBaoDian = attrList.m_lstGameObj[1];
        EffectManager.Instance.CreateEffect(mEffectName, m_EffectRoot, 0, mEffectGroupName);

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnAcRedBagItemClick));
    }

    private void InitVar()
    {
        mEffectName = "WSUIeffect/WS_UI_kaihongbao_02";
        mEffectGroupName = "AcRedBagBtnItemEffect";  
        
        m_EffectBaoDian = "WSUIeffect/WS_UI_TCHF_bd_01";
        m_EffectGroupBaoDian="AcRedBagBaoDian";
        mRedData = null;
    }

    private void ResetInspector()
    {
        m_EffectRoot = null;
        m_EffectRootBaoDian = null;
    }

    private void ResetVar()
    {
        mEffectName = "";
        mEffectGroupName = "";
        m_EffectBaoDian = "";
        m_EffectGroupBaoDian = "";
        mRedData = null;
    }

    private void OnBtnAcRedBagItemClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(Sound_UI.Sound_Jinliang_19,
            SoundParam.s_SoundEffectRateDefault);
        // mRedData is read only when the tip UI's callback runs, so whichever envelope this item
        // holds at that moment becomes the current one before the tip is told to show.
        UIManager.ShowUI(UIInfo.AcRedBagTipRoot, (bSync, vParam) =>
        {
            GameManager.gameManager.PlayerDataPool.AcRedBagData.CurAcRedbagData = mRedData;
            CEventManager.Instance.FireEvent(EEventType.Event_ShowTipAcRedBag, true);
        });
    }

    private void PlayBaoDian(int mIndex)
    {
        // With no bound envelope the burst plays on every event; otherwise it plays only when the
        // event's index equals this envelope's package index.
        if (mRedData != null && mRedData.GetRedPackageIndex != mIndex)
        {
            return;
        }
        // Removing the group first stops a burst still playing in the same group before a new one
        // is created.
        EffectManager.Instance.RemoveByGroupName(m_EffectGroupBaoDian);
        //爆点
        EffectManager.Instance.CreateEffect(m_EffectBaoDian, m_EffectRootBaoDian, 0, m_EffectGroupBaoDian,2000);
    }
}
