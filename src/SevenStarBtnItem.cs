/*
 * Drives one of the seven star buttons. It tints the button, shows its level or a not-activated
 * text, keeps a looping effect and a red tip in step with the player's seven star data, and
 * reports clicks. The parent screen calls InitItem with the star id. After that the item refreshes
 * itself through Event_RefreshSevenStarBtnItem, whose star id argument is ignored by any button
 * with a different m_ssID. A click fires Event_RefreshSevenStarSelectBtn with this button's id,
 * and the main screen uses it to change the selection.
 */
using Garrevex;
using System.Text;
using UnityEngine;

/// <summary>
/// 七星按钮脚本
/// </summary>
public class SevenStarBtnItem : ComponentBase
{
    private GameObject m_EffectRoot;
    private GameObject m_EffectTipRoot;
    private GameObject m_EffectDisableRoot;
    private UILabel m_LabLv;
    private UISprite m_SprItemBtn;
    private UISprite m_SelectIcon;

    /// <summary>
    /// Stays -1 until InitItem runs; it is compared with event ids so that only the matching button
    /// reacts.
    /// </summary>
    private int m_ssID = -1;

    private string m_ItemEffectName;
    private string m_ItemActiveEffectName;

    /// <summary>
    /// Group name given to every CreateEffect call, so ResetVar can remove every effect created
    /// under it in one call.
    /// </summary>
    private readonly string EFFECT_UP_WS = "SSItemEffect";

    public override void Awake()
    {
        InitInspector();
        InitVar();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_RefreshSevenStarBtnItem, RefreshSSItem);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_RefreshSevenStarBtnItem, PlaySSActiveEffect);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_RefreshSevenStarBtnItem, RefreshSSItem);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_RefreshSevenStarBtnItem, PlaySSActiveEffect);
    }
    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }
    /// <summary>
    /// 初始化对应七星
    /// </summary>
    /// <param name="sId">ssID</param>
    public void InitItem(int sId)
    {
        m_ssID = sId;
        Tab_SevenStartBase data = DataInstance<Tab_SevenStartBase>.Instance.GetDataById(sId);

        if (data == null)
        {
            return;
        }

        m_SprItemBtn.spriteName = data.NameSprite;
        // Only the Beidou button starts with its selection icon on.
        RefreshSelectIcon(sId == (int)ESevenStar.Beidou);
        RefreshSSItem(m_ssID);
    }
    /// <summary>
    /// 设置该按钮item是否为选中状态
    /// </summary>
    /// <param name="flag"></param>
    public void RefreshSelectIcon(bool flag)
    {
        if (m_SelectIcon != null && m_SelectIcon.gameObject!=null)
        {
            m_SelectIcon.enabled = flag;
        }
    }

    private void InitInspector()
    {
        AttributeList attList = GetAttrList();
       
        // Object slot 0 is the clickable button wired below, slot 1 is the effect root and slot 2
        // is the red tip root.
        m_EffectRoot = attList.m_lstGameObj[1];
        m_EffectTipRoot = attList.m_lstGameObj[2];
        //m_EffectDisableRoot可能有，可能没有
        if (attList.m_lstGameObj.Count > 3)
        {
            m_EffectDisableRoot = attList.m_lstGameObj[3];
        }

        m_SprItemBtn = attList.m_lstSprite[0];
        m_SelectIcon = attList.m_lstSprite[1];

        m_LabLv = attList.m_lstLabel[0];

        UIEventListener.Get(attList.m_lstGameObj[0]).onClick = OnBtnItemClick;
    }

    private void InitVar()
    {
        m_ItemEffectName = "WS_UI_beidouxingzhen_1_pinzhi_";
        m_ItemActiveEffectName = "WS_UI_beidouxingzhen_3_jihuo";
        m_ssID = -1;
    }

    private void ResetInspector()
    {
        m_EffectRoot = null;
        m_EffectTipRoot = null;
        m_EffectDisableRoot = null;
        m_SelectIcon = null;
        m_SprItemBtn = null;
        m_LabLv = null;
    }

    /// <summary>
    /// 重置数据
    /// </summary>
    private void ResetVar()
    {
        m_ssID = -1;
        m_ItemEffectName = "";
        m_ItemActiveEffectName = "";
        EffectManager.Instance.RemoveByGroupName(EFFECT_UP_WS);
    }

    /// <summary>
    /// 刷新七星对应item脚本的显示
    /// </summary>
    /// <param name="ssId"></param>
    private void RefreshSSItem(int ssId)
    {
        // Every button receives the event, so this filter keeps the refresh to the one whose id
        // matches.
        if (m_ssID != ssId)
        {
            return;
        }
        // Null data means this star has not been activated yet.
        WELTATROSevenStartLevelUpData data = GameManager.gameManager.SevenStarData.GetSevenDatabyId(m_ssID);
        if (data == null)
        {
            m_SprItemBtn.color = new Color(0, 1, 1, 1);
            m_LabLv.text = StrDictionary.GetClientDictionaryString(2110007);
            if (m_EffectRoot.activeSelf)
            {
                m_EffectRoot.SetActive(false);
            }
            // The extra object exists only on prefabs with a fourth object slot. It is used only
            // for YaoGuang: shown while the star is inactive and hidden once it is activated.
            if (ssId == (int)ESevenStar.YaoGuang && m_EffectDisableRoot != null && !m_EffectDisableRoot.activeSelf)
            {
                m_EffectDisableRoot.SetActive(true);
            }
        }
        else
        {
            m_SprItemBtn.color = new Color(1, 1, 1, 1);
            if (GameManager.gameManager.SevenStarData.IsSevenStarLvMaxById(m_ssID, data.Level))
            {
                m_LabLv.text = StrDictionary.GetClientDictionaryString(11729);
            }
            else
            {
                m_LabLv.text = StrDictionary.GetClientDictionaryString(2110006, data.Level);
            }

            if (!m_EffectRoot.activeSelf)
            {
                m_EffectRoot.SetActive(true);
            }
            if (ssId == (int)ESevenStar.YaoGuang && m_EffectDisableRoot != null && m_EffectDisableRoot.activeSelf)
            {
                m_EffectDisableRoot.SetActive(false);
            }
            // The looping effect is created only when the root has no children, so repeated
            // refreshes do not stack copies. YaoGuang uses suffix 2 and every other star uses
            // suffix 1.
            if (m_EffectRoot.transform.childCount == 0)
            {
                DoUpEffect(m_ItemEffectName + (m_ssID == (int)ESevenStar.YaoGuang ? 2 : 1).ToString());
            }
        }

        bool isTipActive = GameManager.gameManager.SevenStarData.IsRedCanActiveOrLvUp(m_ssID);

        // SetActive is called only when the red state actually differs from the current one.
        if (m_EffectTipRoot.activeSelf != isTipActive)
        {
            m_EffectTipRoot.SetActive(isTipActive);
        }
    }

    /// <summary>
    /// 播放激活特效
    /// </summary>
    /// <param name="ssId"></param>
    private void PlaySSActiveEffect(int ssId)
    {
        if (m_ssID != ssId)
        {
            return;
        }
        // The activation effect is created with a time argument of 1000, unlike the looping
        // effect, which uses the default of -1.
        DoUpEffect(m_ItemActiveEffectName, 1000);
    }

    private void DoUpEffect(string name, int ssTime = -1)
    {
        StringBuilder sb = new StringBuilder();
        sb.Remove(0, sb.Length);
        // Effect names are resolved under the WSUIeffect/ prefix and parented to m_EffectRoot.
        sb.Append("WSUIeffect/").Append(name);
        EffectManager.Instance.CreateEffect(sb.ToString(), m_EffectRoot, 0, EFFECT_UP_WS, ssTime);
    }

    private void OnBtnItemClick(GameObject go)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshSevenStarSelectBtn, m_ssID);
    }
}
