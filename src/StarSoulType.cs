/// <summary>
/// Star soul ids with special handling.
/// </summary>
public enum StarSoulType
{
    StarSoul_ShengJi = 0,
}
