using Garrevex;
using UnityEngine;

/// <summary>
/// Prison page of the mission/team short-cut panel (prison scenes): shows the player's PK value,
/// which has to come down before the player is let out, and follows its updates.
/// </summary>
public class PrisonSceneStageLogic : ComponentBase
{
    private UILabel m_PkValueLabel;

    public override void Awake()
    {
        // Label 0 of the AttributeList shows the PK value.
        AttributeList attr = GetAttrList();
        m_PkValueLabel = attr.m_lstLabel[0];
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePkState, UpdatePkValue);
        UpdatePkValue();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePkState, UpdatePkValue);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void UpdatePkValue()
    {
        m_PkValueLabel.text = StrDictionary.GetClientDictionaryString(12102, GameManager.gameManager.PlayerDataPool.PkValue);
    }
}
