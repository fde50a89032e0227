/*
 * Starts hidden and, when its first AttributeList button is clicked, plays a sound and opens the
 * UI_FindExpMagicBall panel. Event_SetFindExpBallActive is routed to SetObjActive while the
 * component is enabled.
 */
using Games.LogicObj;


public class FindExpBallBtn : ComponentBase
{
    public override void Awake()
    {
        gameObject.SetActive(false);
        AttributeList cList = GetAttrList();
        cList.m_lstUIButton[0].onClick.Add(new EventDelegate(ShowPanel));
        gameObject.SetActive(false);
        SetObjActive();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetFindExpBallActive, SetObjActive);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetFindExpBallActive, SetObjActive);
    }

    void SetObjActive()
    {
    }

    private void ShowPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(MEffectID.SE_UI_Hard);
        UIManager.ShowUI(EUIID.UI_FindExpMagicBall);
    }
}
