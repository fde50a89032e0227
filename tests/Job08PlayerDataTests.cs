using System.Linq;
using Garrevex;
using UnityEngine;
using Xunit;

public class Job08PlayerDataTests
{
    [Fact]
    public void AttributesAndCoinsTheServerSendsOnEnteringLandInPlayerData()
    {
        Game.EnterScene();
        PlayerData data = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => data.AttrData.CombatValue == 12345, 100), "the detail attributes did not arrive");
        Assert.Equal(5000, data.AttrData.MaxHP);
        Assert.Equal(4200, data.AttrData.CurHp);
        Assert.Equal(321, data.AttrData.PAttack);
        Assert.Equal(77, data.AttrData.Hit);
        Assert.Equal(1500, data.Money.GetMoney_Money());
        Assert.Equal(2500, data.Money.GetMoney_BindMoney());
        Assert.Equal(30, data.Money.GetMoney_YuanBao());
    }

    [Fact]
    public void TheAttributePanelsTitleShowsTheCoinsInPlayerData()
    {
        Game.EnterScene();
        PlayerData data = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => data.Money.GetMoney_BindMoney() == 2500, 100), "the coins did not arrive");
        Assert.True(UIManager.ShowUI(UIID.UI_PLAYER_ATTR));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIID.UI_PLAYER_ATTR), 100), "the attribute panel did not open");
        // PlayerAttrUILogic inits its UICommonTitle with bind money, bind yuanbao and yuanbao; the
        // title's money display (UIMoneyOpt) writes each balance into its slot's label.
        GameObject panel = UIManager.GetUIByUIInfo(UIID.UI_PLAYER_ATTR);
        GameObject money = panel.GetComponentsInChildren<Transform>(true).Select(t => t.gameObject)
            .FirstOrDefault(go => ComponentFactory.Inst.GetComponent<UIMoneyOpt>(go) != null);
        Assert.NotNull(money);
        string[] shown = money.GetComponentsInChildren<UILabel>(true).Select(l => l.text).ToArray();
        Assert.Contains("2500", shown);
        Assert.Contains("30", shown);
        UIManager.CloseUI(UIID.UI_PLAYER_ATTR);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIID.UI_PLAYER_ATTR), 100), "the attribute panel did not close");
    }
}
