/*
 * Fills a currency tip with a record's name and its DictID text whenever Event_UpateTipIntegral
 * arrives while enabled. IntegralUILogic fires that event after opening UI 163, which the close
 * button shuts again.
 */
using Garrevex;
using UnityEngine;

public class TipIntegral : ComponentBase
{
    public UILabel m_NameLabel;
    public UILabel m_InfoLabel;

    #region 游戏逻辑

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<Tab_CurrencyBase>(EEventType.Event_UpateTipIntegral,InitItem);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Tab_CurrencyBase>(EEventType.Event_UpateTipIntegral,InitItem);
    }

    private void InitItem(Tab_CurrencyBase vData)
    {
        m_NameLabel.text = vData.Name;
        m_InfoLabel.text = StrDictionary.GetClientDictionaryString(vData.DictID);
    }

    #endregion

    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI(163);
    }
}
