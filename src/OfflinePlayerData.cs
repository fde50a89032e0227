using System.Collections.Generic;
using Garrevex;

/// <summary>
/// Look of a player who is shown but not in the scene (rank list, shared star map): face data,
/// dye colours and the cloth, weapon and hair models that the model preview is dressed with.
/// </summary>
public class OfflinePlayerData
{
    public WELTATROKneadFaceFinalData kneadFaceFinalData;
    public List<AvatarColorInfo> avatarColorInfos = new List<AvatarColorInfo>();
    public int ClothModelID = -1;
    public int WeaponModelID = -1;
    public int HairModelID = -1;
}
