/*
 * Four scene kinds numbered 0 to 3; BloodyBattle, at 0, is the default value.
 */
namespace Games.GlobeDefine
{
    public enum SceneIDType
    {
        BloodyBattle = 0,
        TB1PVP = 1,
        TB2PVP = 2,
        GhostFace = 3,
    }
}
