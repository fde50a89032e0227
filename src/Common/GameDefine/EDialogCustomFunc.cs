/*
 * Three dialog custom functions numbered zero to two.
 */
namespace Games.GlobeDefine
{
    public enum EDialogCustomFunc
    {
        Func_Jump_TeamPlatformUI = 0,
        Func_Jump_TowerPanel = 1,
        Func_RoundMission = 2,
    }
}
