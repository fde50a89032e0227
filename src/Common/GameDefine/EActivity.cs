/*
 * Activity ids fixed by number rather than by order: 1 to 7, then 37, 39, and FuLiDaTing at 56.
 */
namespace Games.GlobeDefine
{
    public enum EActivity
    {
        FuLiDaTing = 56,
        FriedChicken = 1,
        OceanMonster = 2,
        FirstDemonStep = 3,
        HighLoolInvasion = 4,
        OceanMonsterOpenSvr = 5,
        FirstDemonStepOpenSvr = 6,
        HigLoolInvasionOpenSvr = 7,
        ExpDungeon = 37,
        TaiGuJiTanXu = 39,
    }
}
