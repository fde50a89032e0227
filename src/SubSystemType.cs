/// <summary>
/// Activity base ids of sub systems (Tab_ActivityBase rows).
/// </summary>
public enum SubSystemType
{
    XianshiMiaoSha = 2801,
}
