/*
 * Displays one skill tip with a name, description, condition text and icon, positioned by Init.
 * Awake binds the widgets and the close button, then calls OnEnable to subscribe Init to
 * Event_ChangeJobSkillTip, so each firing of that event refills the tip. OnDestroy removes the
 * subscription. Closing goes through UIManager rather than by disabling the object directly.
 */
using UnityEngine;

public class ChangeJobSkillTip : ComponentBase
{
    public UILabel m_SkillName;
    public UILabel m_SkillDesc;
    public UILabel m_Condition;
    public UISprite m_Icon;

    public override void Awake()
    {
        var attrs = GetAttrList();
        m_SkillName = attrs.m_lstLabel[0];
        m_SkillDesc = attrs.m_lstLabel[1];
        m_Condition = attrs.m_lstLabel[2];
        m_Icon = attrs.m_lstSprite[0];

        attrs.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseTip));

        // Called here so the subscription exists from Awake onward, before any event is fired.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<string, string, string, string, Vector3>(EEventType.Event_ChangeJobSkillTip, Init);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<string, string, string, string, Vector3>(EEventType.Event_ChangeJobSkillTip, Init);
    }

    void CloseTip()
    {
        UIManager.CloseUI((int)EWindow.eWindow_ChangeJobSkillTip);
    }

    public void Init(string vSkillName, string vDesc, string vCondition, string vIcon, Vector3 pos)
    {
        m_SkillName.text = vSkillName;
        m_SkillDesc.text = vDesc;
        m_Condition.text = vCondition;
        m_Icon.spriteName = vIcon;
        // The position is applied in world space, so callers must pass a position in the same
        // space this transform uses.
        transform.position = pos;
    }
}
