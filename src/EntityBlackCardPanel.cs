using UnityEngine;

/// <summary>
/// Physical black card page: applying for the card needs a bound phone, so its button opens the
/// phone binding panel, which keeps this page as its parent.
/// </summary>
public class EntityBlackCardPanel : ComponentBase
{
    private AccountBindingPanel m_AccountBindingPanel;

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        m_AccountBindingPanel = CheckAndAddComp<AccountBindingPanel>(attrList.m_lstGameObj[0]);
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickBinding));
    }

    public override void Awake()
    {
        InitInspector();
    }

    private void OnClickBinding()
    {
        UIAnimationUtil.AddPopUIAnimation(2, m_AccountBindingPanel.gameObject, false);
        m_AccountBindingPanel.Init(this);
    }

    private void OnClickClose()
    {
        SetRootObjActive(false);
    }
}
