/// <summary>
/// Scene class types (Tab_SceneClass.Type) checked by the chat window.
/// </summary>
public enum SceneClassType
{
    BattleGround = 0,
}
