using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using Xunit;

// Job 26 marriage: the couple reward data arrives on entering the scene; a reward row's claim
// (MarryMissionRankItem.RewardOnClick's request) is answered by tests/data/jobs.script and
// GC_ReceiveMarryReward_RetHandler stores the claimed state the reward rows read.
public class Job26MarryTests
{
    [Fact]
    public void ClaimingACoupleRewardMarksItsRowClaimed()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => player.MarryRewardData != null && player.MarryRewardData.MarryRewardState.Count == 2, 300), "the couple reward data did not arrive");
        Assert.Equal(120, player.MarryRewardData.MarryLovePoints);
        Assert.Same(player.MarryRewardData, player.MarryBaseData.RewardData);
        Assert.Equal(0, player.MarryRewardData.MarryRewardState[0]);

        // As MarryMissionRankItem.RewardOnClick does for a claimable row (table id 1).
        CG_ReceiveMarryReward ask = new CG_ReceiveMarryReward();
        ask.RewardType = 1;
        NetworkSystem.Instance.SendMessage(ask);
        Assert.True(Game.FramesUntil(() => player.MarryRewardData.MarryRewardState[0] == 1, 300), "the claimed reward was not stored");
        Assert.Equal(0, player.MarryRewardData.MarryRewardState[1]);
    }

    /// <summary>
    /// The function menu's marriage entry (open once the marriage function is) opens the marriage
    /// window on the spouse page; its tabs show the couple's copy scene, the couple rank (board 300,
    /// whose answer fills it) and the love gift pages.
    /// </summary>
    [Fact]
    public void TheMarriageMenuEntryOpensTheWindowWithItsPages()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => BitOperator.GetBitFlag(player.FunctionOpen, (int)EFunctionOpen.FOT_Marry), 300), "the marriage function did not open");
        // The entry as the function menu panel builds it (FunctionSetLogic.UpdateGrid).
        GameObject entry = Object.Instantiate(Resources.Load<GameObject>("Prefab/UI/FunctionMenuItem"));
        FunctionMenuItem item = ComponentFactory.Inst.CheckAndCreateComponent<FunctionMenuItem>(entry);
        item.InitItem(DataInstance<Tab_BottomRightMenu>.Instance.GetDataById((int)EMenuId.EMID_Marry), 0, 0, 1);
        Game.Click(item.GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_Marry), 100), "the marriage window did not open");

        AttributeList window = UIManager.GetUIByUIInfo(EUIID.EUID_Marry).GetComponent<AttributeList>();
        Assert.True(window.m_lstGameObj[0].activeSelf);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<MarryFriendUI>(window.m_lstGameObj[0]));
        Game.Click(window.m_lstUIButton[1].gameObject);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<MarryCopySceneUILogic>(window.m_lstGameObj[1]));
        Game.Click(window.m_lstUIButton[2].gameObject);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<MarryRankPanel>(window.m_lstGameObj[2]));
        AttributeList rank = window.m_lstGameObj[2].GetComponent<AttributeList>();
        // The answer's two rows hide the empty hint and fill the player's own strip.
        Assert.True(Game.FramesUntil(() => !rank.m_lstGameObj[3].activeSelf, 300), "the couple rank answer did not show");
        Assert.Equal(Game.EnterScene().BaseAttr.RoleName, rank.m_lstLabel[3].text);
        Game.Click(window.m_lstUIButton[3].gameObject);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<MarryLoveGift>(window.m_lstGameObj[3]));
        Assert.True(window.m_lstGameObj[3].activeSelf);
        Assert.False(window.m_lstGameObj[0].activeSelf);
        UIManager.CloseUI(EUIID.EUID_Marry);
    }

    /// <summary>
    /// A proposal (arriving twice) keeps the proposer and puts the invite into the event bar's
    /// queue; the wedding then stores the partner (school read through MarryManager for the
    /// spouse panel), clears the open proposal and closes the proposal picker.
    /// </summary>
    [Fact]
    public void AProposalQueuesAnInviteAndTheWeddingStoresThePartner()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        FuncEventManager events = GameManager.gameManager.FuncEventManager;
        int invite = (int)EventType.FriendMarryInviteFuben;

        GC_RequestMarry_Ask proposal = new GC_RequestMarry_Ask();
        proposal.RequestUserName = "Suitor";
        proposal.RequestUserGuid = 10005;
        proposal.RequestMarryType = 2;
        GC_RequestMarryHandler.Execute(proposal);
        GC_RequestMarryHandler.Execute(proposal);
        Assert.Equal("Suitor", player.MemMarryName);
        Assert.Equal(2, player.MemMarryType);
        Assert.True(player.MemMarryTime > 0);
        Assert.True(events.IsContainsCurList(invite) || events.IsContainsWaitList(invite), "the invite is not in the event bar");

        bool closed = false;
        System.Action<bool> onClose = delegate(bool show) { closed = true; };
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_CloseMarryPlayer, onClose);
        try
        {
            GC_MarrySuccess wedding = new GC_MarrySuccess();
            wedding.PartnerName = "Suitor";
            wedding.PartnerGuid = 10005;
            wedding.PartnerMenPai = 20;
            wedding.PartnerHair = 3;
            GC_MarrySuccessHandler.Execute(wedding);
        }
        finally
        {
            CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_CloseMarryPlayer, onClose);
        }
        Assert.True(closed);
        Assert.Equal(-1, player.MemMarryType);
        Assert.Equal("Suitor", player.PartnerName);
        Assert.Equal(10005, player.PartnerGuid);
        Assert.Equal(20, GameManager.gameManager.MarryManager.GetParnetMenPai());
    }
    /// <summary>The couple rank page's wrap list shows a row per entry of the rank answer (two).</summary>
    [Fact]
    public void TheCoupleRankPageShowsItsRows()
    {
        Game.EnterScene();
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => BitOperator.GetBitFlag(player.FunctionOpen, (int)EFunctionOpen.FOT_Marry), 300), "the marriage function did not open");
        GameObject entry = Object.Instantiate(Resources.Load<GameObject>("Prefab/UI/FunctionMenuItem"));
        FunctionMenuItem item = ComponentFactory.Inst.CheckAndCreateComponent<FunctionMenuItem>(entry);
        item.InitItem(DataInstance<Tab_BottomRightMenu>.Instance.GetDataById((int)EMenuId.EMID_Marry), 0, 0, 1);
        Game.Click(item.GetAttrList().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_Marry), 100), "the marriage window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(EUIID.EUID_Marry).GetComponent<AttributeList>();
        Game.Click(window.m_lstUIButton[2].gameObject);
        AttributeList rank = window.m_lstGameObj[2].GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => !rank.m_lstGameObj[3].activeSelf, 300), "the couple rank answer did not show");
        Transform rows = rank.m_lstGameObj[2].transform;
        Assert.NotNull(ComponentFactory.Inst.GetComponent<MarryRankItem>(rows.GetChild(0).gameObject));
        Assert.True(rows.GetChild(1).gameObject.activeSelf);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<MarryRankItem>(rows.GetChild(1).gameObject));
        Assert.False(rows.GetChild(2).gameObject.activeSelf);
        UIManager.CloseUI(EUIID.EUID_Marry);
    }
}
