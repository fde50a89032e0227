/// <summary>
/// Scene class types (Tab_SceneClass.Type) checked by the chat window.
/// </summary>
public enum SceneClassType
{
    // Type 0 is the normal world (NewMianUIControlLogic), 2 copy scenes, 3 and 9 global scenes,
    // 1 and 4 Tab_SceneClass.ESceneType's: a free number.
    BattleGround = 5,
}
