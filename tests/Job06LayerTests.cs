using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using Xunit;

public class Job06LayerTests
{
    /// <summary>
    /// After entering the scene, a window of each layer that has window logic (pop, tip,
    /// message, top; the base layer holds the main UI, job 5) opens by its UIInfo row with the logic registered under its name, and
    /// closes; that logic throws nothing on the way.
    /// </summary>
    [Theory]
    [InlineData(107, typeof(NewAuctionUIControl))]
    [InlineData(UIInfo.GuildChangeNamePanel, typeof(TipChangeGuildName))]
    [InlineData(1196, typeof(MessageBoxLogic))]
    [InlineData(UIInfo.GuidePanel, typeof(GuideLogic))]
    public void AWindowOfEachLayerOpensWithItsLogic(int uiId, Type logic)
    {
        Game.EnterScene();
        var thrown = new List<string>();
        Application.LogCallback onLog = (text, stack, type) =>
        {
            if (type == LogType.Exception && (text + stack).Contains("at " + logic.Name + "."))
            {
                thrown.Add(text + "\n" + stack);
            }
        };
        Application.logMessageReceived += onLog;
        try
        {
            Assert.True(UIManager.ShowUI(uiId));
            Assert.True(Game.FramesUntil(() => Game.IsOpen(uiId), 100), "window " + uiId + " did not open");
            Assert.NotNull(ComponentFactory.Inst.GetComponent(UIManager.GetUIByUIInfo(uiId), logic.Name));
            UIManager.CloseUI(uiId);
            Assert.True(Game.FramesUntil(() => !Game.IsOpen(uiId), 100), "window " + uiId + " did not close");
        }
        finally
        {
            Application.logMessageReceived -= onLog;
        }
        Assert.Empty(thrown);
    }
}
