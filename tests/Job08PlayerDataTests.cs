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
        // A sync that carries the ZaldaRa balance stores it, as it does the others.
        GCSyncCoinHandler.Execute(new GC_Sync_Coin { ZaldaRaMoney = 88, m_IsNoTip = true });
        Assert.Equal(88, data.Money.GetMoney_ZaldaRa());
    }

    /// <summary>
    /// The role window as the main UI's portrait opens it (PlayerInfoBoardLogic.OnClick), for a role
    /// the server has levelled to 20: the attribute page's labels (StandardAttributeLogic) show the
    /// level's experience limit (LevelExp 10020, 20000: StrDictionary 2003285's ten-thousands format) and the
    /// attributes, each label a value, and its world level button the world level tip; the window shows its three tabs (UIInfo 6002: attributes, achievements, titles), the title the coins,
    /// whose bound coins' slot opens their item tip.
    /// </summary>
    [Fact]
    public void TheRoleWindowOfALevel20RoleShowsItsAttributesAndCoins()
    {
        Game.EnterScene();
        PlayerData data = GameManager.gameManager.PlayerDataPool;
        Assert.True(Game.FramesUntil(() => data.Money.GetMoney_BindMoney() == 2500 && data.AttrData.CombatValue == 12345, 300), "the coins and attributes did not arrive");
        GCUserLevelUpHandler.Execute(new GC_UserLevelUp { ObjId = 1, Level = 20 });
        try
        {
            Game.Click("BaseUIRoot/NewMainUI/GameObj2/PlayerInfoBoard/Button3");
            StandardAttributeLogic page = null;
            Assert.True(Game.FramesUntil(() => (page = AttributePage()) != null, 300), "the role window's attribute page did not open");
            string[] labels = page.GetAttrList().m_lstLabel.Take(12).Select(l => l.text).ToArray();
            Assert.Equal("2.00W", labels[4]);
            Assert.Equal("5000", labels[5]);
            Assert.Equal("321", labels[6]);
            Assert.Equal("77", labels[9]);
            // Every label of the page shows its value (the page has one a StandardLabelType; SetLabelNum fills them all).
            Assert.All(page.GetAttrList().m_lstLabel, l => Assert.False(string.IsNullOrEmpty(l.text), "a label of the attribute page shows nothing"));
            Assert.Equal("Equipped", Game.Find("PopUIRoot/PlayerAttrUI/MainPlayer/MainPlayerShowRoot(Clone)/GameObj12/Label0").GetComponent<UILabel>().text);

            // The world level button loads the page's world level tip (sub panel 611), whose close button hides it.
            const string Tip = "PopUIRoot/PlayerAttrUI/AtrBagPanel/WorldLevelInfoTips(Clone)/";
            Game.Click(page.GetAttrList().m_lstGameObj[17]);
            Assert.True(Game.FramesUntil(() => Game.Find(Tip + "UICommonTitle4/Name") != null, 100), "the world level tip did not open");
            Assert.Equal("World level", Game.Find(Tip + "UICommonTitle4/Name").GetComponent<UILabel>().text);
            // The world level the server sent on entering (GC_SyncAttr's ServerLevel 30); below 150 no exp bonus.
            Assert.Equal("30 lv", Game.Find(Tip + "MessageBg/Tips3/Label").GetComponent<UILabel>().text);
            Assert.Equal("0%", Game.Find(Tip + "MessageBg/Tips4/Label").GetComponent<UILabel>().text);
            Game.Click(Tip + "UICommonTitle4/Close");
            Assert.True(Game.FramesUntil(() => Game.Find(Tip + "UICommonTitle4/Name") == null, 100), "the world level tip did not close");

            // The advanced and special tabs list their attributes (PropertyIntro rows of type 1 and 2), each row its name and value.
            AttributeList group = page.gameObject.transform.parent.GetComponent<AttributeList>();
            Game.Click(group.m_lstGameObj[1].transform.Find("InactiveBtn").gameObject);
            Assert.Equal(new[] { "Critical Resistance", "Penetration" }, Rows(group.m_lstGameObj[5]));
            Game.Click(group.m_lstGameObj[2].transform.Find("InactiveBtn").gameObject);
            Assert.Equal(new[] { "Xuan Ming Attack" }, Rows(group.m_lstGameObj[6]));
            Game.Click(group.m_lstGameObj[0].transform.Find("InactiveBtn").gameObject);

            GameObject window = UIManager.GetUIByUIInfo(EUIID.UI_RoleCheck);
            Assert.Equal("Attributes", window.transform.Find("GameObj1").GetComponent<UILabel>().text);
            Assert.Equal(3, window.GetComponentsInChildren<Transform>().Count(t => ComponentFactory.Inst.GetComponent<UICommonRightDiamondTabItem>(t.gameObject) != null));
            GameObject money = window.GetComponentsInChildren<Transform>(true).Select(t => t.gameObject)
                .First(go => ComponentFactory.Inst.GetComponent<UIMoneyOpt>(go) != null);
            string[] shown = money.GetComponentsInChildren<UILabel>(true).Select(l => l.text).ToArray();
            Assert.Contains("2500", shown);
            Assert.Contains("30", shown);
            // The bound coins' slot opens their item tip (CommonItem 107000059).
            Game.Click(money.GetComponent<AttributeList>().m_lstGameObj[0]);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.CommonItemTipPanel), 100), "the coins' tip did not open");
            Assert.Equal("Bound Coins", UIManager.GetUIByUIInfo(UIInfo.CommonItemTipPanel).GetComponent<AttributeList>().m_lstLabel[0].text);
            UIManager.CloseUI(UIInfo.CommonItemTipPanel);
            Game.Click("PopUIRoot/PlayerAttrUI/GameObj4/GameObj2");
            Assert.True(Game.FramesUntil(() => !Game.IsOpen(EUIID.UI_RoleCheck), 100), "the role window did not close");
        }
        finally
        {
            GCUserLevelUpHandler.Execute(new GC_UserLevelUp { ObjId = 1, Level = 1 });
        }
    }

    /// <summary>
    /// The role window's rename: a typed name, OK and the box's OK ask the server (CG_ChangeName_Ask,
    /// answered by tests/data/jobs.script with the name); the answer renames the player, closes the
    /// rename window (TipChangeName, the id the answer's handler closes) and shows the new name on the
    /// main UI's portrait.
    /// </summary>
    [Fact]
    public void TheRenameAnswerRenamesThePlayerAndClosesTheRenameWindow()
    {
        Game.EnterScene();
        PlayerData data = GameManager.gameManager.PlayerDataPool;
        string name = data.MainPlayerBaseAttr.RoleName;
        try
        {
            Game.Click("BaseUIRoot/NewMainUI/GameObj2/PlayerInfoBoard/Button3");
            StandardAttributeLogic page = null;
            Assert.True(Game.FramesUntil(() => (page = AttributePage()) != null, 300), "the role window's attribute page did not open");
            Game.Click(page.GetAttrList().m_lstGameObj[16]);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(UIConfig.RenovateNamePanel), 100), "the rename window did not open");
            AttributeList window = UIManager.GetUIByUIInfo(UIConfig.RenovateNamePanel).GetComponent<AttributeList>();
            window.m_lstGameObj[3].GetComponent<UIInput>().value = "Renamed";
            Game.Click(window.m_lstGameObj[5]);
            Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MessageBoxBasic), 100), "OK asked nothing");
            Game.Click("MessageUIRoot/MessageBox/OKButton");
            Assert.True(Game.FramesUntil(() => data.MainPlayerBaseAttr.RoleName == "Renamed", 300), "the rename was not answered");
            Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIConfig.RenovateNamePanel), 100), "the rename window did not close on its answer");
            Assert.Equal("Renamed", Game.Find("BaseUIRoot/NewMainUI/GameObj2/PlayerInfoBoard/GameObj3").GetComponent<UILabel>().text);
        }
        finally
        {
            GC_ChangeName_RetHandler.Execute(new GC_ChangeName_Ret { Name = name });
            UIManager.CloseUI(EUIID.UI_RoleCheck);
        }
    }

    /// <summary>
    /// The role window's customize button (the bottom-left button that function 193's new icon marks) opens the
    /// accessories window (PeiShiUI, 427) on its head frame tab, its words shown, whose title's close button closes it.
    /// </summary>
    [Fact]
    public void TheRoleWindowsCustomizeButtonOpensTheAccessoriesWindow()
    {
        Game.EnterScene();
        Game.Click("BaseUIRoot/NewMainUI/GameObj2/PlayerInfoBoard/Button3");
        Assert.True(Game.FramesUntil(() => AttributePage() != null, 300), "the role window's attribute page did not open");
        Game.Click("PopUIRoot/PlayerAttrUI/MainPlayer/MainPlayerShowRoot(Clone)/Player/Container/bottomLeftButtons/2");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIID.UI_DEVELOPMENT), 100), "the customize button did not open the accessories window");
        GameObject window = UIManager.GetUIByUIInfo(UIID.UI_DEVELOPMENT);
        Assert.Equal("Head frame preview", window.GetComponent<AttributeList>().m_lstGameObj[1].GetComponent<UILabel>().text);
        Game.Click(window.transform.Find("UICommonTitle9").GetComponent<AttributeList>().m_lstGameObj[2]);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(UIID.UI_DEVELOPMENT), 100), "the accessories window's close button left it open");
        UIManager.CloseUI(EUIID.UI_RoleCheck);
    }

    /// <summary>The names of a shown attribute tab's rows, each row checked to show a value.</summary>
    private static string[] Rows(GameObject tab)
    {
        Transform[] rows = tab.GetComponentsInChildren<Transform>()
            .Where(t => ComponentFactory.Inst.GetComponent<PropertyIntroItem>(t.gameObject) != null).ToArray();
        Assert.All(rows, row => Assert.False(string.IsNullOrEmpty(row.Find("Value").GetComponent<UILabel>().text), "a row shows no value"));
        return rows.Select(row => row.Find("Name").GetComponent<UILabel>().text).ToArray();
    }

    private static StandardAttributeLogic AttributePage()
    {
        GameObject window = UIManager.GetUIByUIInfo(EUIID.UI_RoleCheck);
        return window == null ? null : window.GetComponentsInChildren<Transform>()
            .Select(t => ComponentFactory.Inst.GetComponent<StandardAttributeLogic>(t.gameObject))
            .FirstOrDefault(c => c != null);
    }
}
