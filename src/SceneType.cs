/// <summary>
/// Scene class types (Tab_SceneClass.Type) checked by the chat tool.
/// </summary>
public enum SceneType
{
    // Type 0 is the normal world (NewMianUIControlLogic), 2 copy scenes, 3 and 9 global scenes,
    // 1 and 4 Tab_SceneClass.ESceneType's, 5 SceneClassType.BattleGround: a free number.
    CS_QINGXUAN = 6,
}
