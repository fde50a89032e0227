using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 29, level-2 password: a protected step (the VIP window's month card activate button, unlock type
/// UI_YueKaTouZi) asks the server, which asks for the password; the password window (UI 1094)
/// opens, the typed password goes to the server from its confirm button, and the window closes on
/// the server's answer.
/// </summary>
public class Job29Level2PwdTests
{
    private const string VipButton = "BaseUIRoot/NewMainUI/GameObj2/PlayerInfoBoard/Button0";

    [Fact]
    public void ThePasswordTypedInItsWindowGoesToTheServerAndTheWindowClosesOnTheAnswer()
    {
        Game.EnterScene();
        Assert.True(Game.FramesUntil(() => Game.Find(VipButton) != null, 300), "the main UI did not open");
        Game.Click(VipButton);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.VIPPanel), 100), "the VIP window did not open");
        VIPMainPanel vip = ComponentFactory.Inst.GetComponent<VIPMainPanel>(UIManager.GetUIByUIInfo(UIInfo.VIPPanel));
        // The month card tab of the window's tab column shows the month card page.
        Game.Click(vip.RightTabBtns.transform.Find("YueKaTag/InactiveBtn").gameObject);
        const string activate = "PopUIRoot/VIPMainPanel/PanelContainer/YueKaPanel(Clone)/GameObj0/Bg";
        Assert.True(Game.FramesUntil(() => Game.Find(activate) != null, 100), "the month card page was not made");
        int asks = ServerLog.Printed("recv CG_Level2PwdShow {\"type\":" + (int)ELevel2PwdUnLockType.UI_YueKaTouZi + "}");
        Game.Click(activate);

        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.Level2PwdUI), 200), "the password window did not open");
        // The activate button asks with the unlock type the password window carries back for it.
        Assert.Equal(asks + 1, ServerLog.Printed("recv CG_Level2PwdShow {\"type\":" + (int)ELevel2PwdUnLockType.UI_YueKaTouZi + "}"));
        AttributeList widgets = UIManager.GetUIByUIInfo(UIInfo.Level2PwdUI).GetComponent<AttributeList>();
        widgets.m_lstGameObj[0].GetComponent<UIInput>().value = "135790";
        Game.Click(widgets.m_lstUIButton[0].gameObject);

        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.Level2PwdUI), 200), "the password window stayed open");
        // The accepted password goes on to the month card's buy box, which Cancel closes (billing answers unpaid).
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MessageBoxBasic), 100), "the accepted password opened no buy box");
        Game.Click("MessageUIRoot/MessageBox/CancelButton");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.MessageBoxBasic), 100), "the buy box did not close");
        Assert.Equal(4102444800000L, GameManager.gameManager.PlayerDataPool.Level2PwdForceCancelTime);
        // Opened a second time, its confirm button sends once (a kept window bound it again in Awake).
        int sets = ServerLog.Count("CG_SetLevel2Pwd_Ask");
        Game.Click(activate);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.Level2PwdUI), 200), "the password window did not open again");
        Game.Click(UIManager.GetUIByUIInfo(UIInfo.Level2PwdUI).GetComponent<AttributeList>().m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.Level2PwdUI), 200), "the password window stayed open again");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MessageBoxBasic), 100), "the second password opened no buy box");
        Game.Click("MessageUIRoot/MessageBox/CancelButton");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIInfo.MessageBoxBasic), 100), "the buy box did not close");
        Assert.Equal(sets + 1, ServerLog.Count("CG_SetLevel2Pwd_Ask"));
        Game.Click(vip.m_CloseBtn);
        Assert.False(Game.IsOpen(UIInfo.VIPPanel));
    }
}
