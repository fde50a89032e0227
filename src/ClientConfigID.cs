/// <summary>
/// Tab_ClientConfig row ids.
/// </summary>
public enum ClientConfigID
{
    ClientConfig_YuanShenServerLvlOpen = 0,
}
