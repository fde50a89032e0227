/// <summary>
/// VIP level an artifact upgraded in the eight-trigram furnace needs.
/// </summary>
public enum ArtifactVipLimitConstant
{
    MinVipLvl = 0,
}
