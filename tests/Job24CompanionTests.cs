using Garrevex;
using Xunit;

// Job 24: the war-pet window opens as the function menu's war-pet entry opens it
// (FunctionMenuItem.WarPetBtnOnClick); the mount choice as the mount panel sends its request (the
// same message and fields), answered by tests/data/jobs.script and applied by the game's handler.
public class Job24CompanionTests
{
    [Fact]
    public void TheWarPetWindowOpens()
    {
        Game.EnterScene();
        UIManager.ShowUI(EUIID.EUID_WarPetUI);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(EUIID.EUID_WarPetUI), 100), "the war-pet window did not open");
        Assert.NotNull(ComponentFactory.Inst.GetComponent<CombatPetUI>(UIManager.GetUIByUIInfo(EUIID.EUID_WarPetUI)));
        UIManager.CloseUI(EUIID.EUID_WarPetUI);
    }

    [Fact]
    public void ChoosingAMountToRideStoresTheChosenMount()
    {
        Game.EnterScene();
        Games.Pet.PetData pets = GameManager.gameManager.PlayerDataPool.PetData;
        Assert.NotEqual(2, pets.SelMountIdx);
        // As PetIllusionUILogic does when the player picks another active mount.
        CG_PetSetSelMountIdx_Ask ask = new CG_PetSetSelMountIdx_Ask();
        ask.Index = 2;
        NetworkSystem.Instance.SendMessage(ask);
        Assert.True(Game.FramesUntil(() => pets.SelMountIdx == 2, 300), "the chosen mount did not change");
    }
}
