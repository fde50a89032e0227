using Garrevex;

/// <summary>
/// The proposal window (UIInfo.MarryFubenInviteUI), opened by the proposal's event icon
/// (EventItem, EventType.FriendMarryInviteFuben): it shows who proposed (GC_RequestMarryHandler
/// keeps the proposer in PlayerData) and answers with CG_RequestMarry_Ret; the answered proposal
/// leaves PlayerData and the event bar, as a timed out one does in EventItem.
/// AttributeList: label 0 the proposer's name; buttons 0 agree, 1 refuse.
/// </summary>
public class MarryFubenInviteUI : ComponentBase
{
    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        attr.m_lstLabel[0].text = GameManager.gameManager.PlayerDataPool.MemMarryName;
        EventDelegate.Set(attr.m_lstUIButton[0].onClick, OnAgreeClick);
        EventDelegate.Set(attr.m_lstUIButton[1].onClick, OnRefuseClick);
    }

    private void OnAgreeClick()
    {
        Answer(MarryOpt.EAgree);
    }

    private void OnRefuseClick()
    {
        Answer(MarryOpt.ERefuse);
    }

    private void Answer(MarryOpt opt)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CG_RequestMarry_Ret vNetMsg = new CG_RequestMarry_Ret();
        vNetMsg.RetType = (int)opt;
        NetworkSystem.Instance.SendMessage(vNetMsg);

        GameManager.gameManager.PlayerDataPool.MemMarryType = -1;
        GameManager.gameManager.PlayerDataPool.MemMarryTime = 0;
        GameManager.gameManager.PlayerDataPool.MemMarryName = "";
        CEventManager.Instance.FireEvent<int>(EEventType.Event_FindEventUnit, (int)EventType.FriendMarryInviteFuben);
        UIManager.CloseUI(UIInfo.MarryFubenInviteUI);
    }
}
