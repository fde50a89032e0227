using System;

/// <summary>
/// Base of the boards over scene objects: Event_BigSkillShowTime says whether boards show
/// (false while a big skill is shown, true again after it). Subclasses say what hiding means.
/// </summary>
public class BaseHeadInfo : ComponentBase
{
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_BigSkillShowTime, new Action<bool>(OnBigSkillShowTime));
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_BigSkillShowTime, new Action<bool>(OnBigSkillShowTime));
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void OnBigSkillShowTime(bool bShow)
    {
        SetHeadInfoState(bShow);
    }

    protected virtual void SetHeadInfoState(bool bShow)
    {
        if (gameObject != null && gameObject.activeSelf != bShow)
        {
            gameObject.SetActive(bShow);
        }
    }
}
