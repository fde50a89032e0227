/// <summary>
/// Scene class types (Tab_SceneClass.Type) checked by the chat tool.
/// </summary>
public enum SceneType
{
    CS_QINGXUAN = 0,
}
