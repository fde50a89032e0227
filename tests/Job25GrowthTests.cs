using System.Linq;
using Garrevex;
using Xunit;

// Job 25 growth systems, through te zhi (traits): the trait bag arrives on entering the scene, the
// trait tip's wear button calls XingHunData.EquipTeZhiItem, the server stand-in answers by
// tests/data/jobs.script and GC_TeZhiOpt_Ret_Handler moves the trait from the bag to the worn list.
public class Job25GrowthTests
{
    private const long TraitGuid = 90001;

    [Fact]
    public void WearingATraitMovesItFromTheBagToTheWornTraits()
    {
        Game.EnterScene();
        XingHunData traits = GameManager.gameManager.PlayerDataPool.XingHunData;
        Assert.True(Game.FramesUntil(() => traits.TeZhiBagList.Any(t => t.Guid == TraitGuid), 300), "the trait did not come into the bag");
        Assert.DoesNotContain(traits.TeZhiEquipList, t => t.Guid == TraitGuid);

        // As TipsBtnItem.TeZhiEnEquipBtnOnClick does for the selected trait.
        traits.EquipTeZhiItem(TraitGuid);
        Assert.True(Game.FramesUntil(() => traits.TeZhiEquipList.Any(t => t.Guid == TraitGuid), 300), "the trait was not worn");
        Assert.DoesNotContain(traits.TeZhiBagList, t => t.Guid == TraitGuid);
    }
}
