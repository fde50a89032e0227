namespace Garrevex
{
    public enum ESceneClassType
    {
        // Type 0 is the normal world (NewMianUIControlLogic), 2 copy scenes, 3 and 9 global scenes,
        // 1 and 4 Tab_SceneClass.ESceneType's, 5 SceneClassType.BattleGround, 6 SceneType.CS_QINGXUAN:
        // a free number.
        EScene_Prison = 7,
    }
}
