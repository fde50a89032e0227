using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 兽魂(魂石)数据: the level of each soul stone the player has used (PetSoulStone table rows).
/// The user base data fills it at login. A stone is unlocked by its row's UnlockLimit, read by
/// the row's Type: 2 a star soul unit that is active, 3 a TianDaoShengYuan floor that is cleared
/// (S or A flag), otherwise the mount/pet level (PetBase id). It levels up while it is unlocked,
/// below the row's top Level, and the bag holds its item.
/// </summary>
public class PetSoulStoneData
{
    private const int TypeStarSoul = 2;
    private const int TypeShengYuan = 3;

    private readonly List<WELTATROPetSoulStoneUnit> m_PetSoulStoneList = new List<WELTATROPetSoulStoneUnit>();

    public List<WELTATROPetSoulStoneUnit> PetSoulStoneList
    {
        get { return m_PetSoulStoneList; }
    }

    public void Init(List<WELTATROPetSoulStoneUnit> vList)
    {
        m_PetSoulStoneList.Clear();
        if (vList == null)
            return;
        for (int i = 0; i < vList.Count; i++)
        {
            if (vList[i] != null)
                m_PetSoulStoneList.Add(vList[i]);
        }
    }

    public int GetPetSoulStoneLevel(int nId)
    {
        for (int i = 0; i < m_PetSoulStoneList.Count; i++)
        {
            if (m_PetSoulStoneList[i].Id == nId)
                return m_PetSoulStoneList[i].Level;
        }
        return 0;
    }

    public bool IsUnLock(int nId)
    {
        Tab_PetSoulStone tab = DataInstance<Tab_PetSoulStone>.Instance.GetDataById(nId);
        if (tab == null)
            return false;
        if (tab.UnlockLimit <= 0)
            return true;
        switch (tab.Type)
        {
            case TypeStarSoul:
                return GameManager.gameManager.PlayerDataPool.StarSoulData.GetStarSoulLevel(tab.UnlockLimit) > 0;
            case TypeShengYuan:
                {
                    Tab_TianDaoShengYuan floor = DataInstance<Tab_TianDaoShengYuan>.Instance.GetDataById(tab.UnlockLimit);
                    if (floor == null)
                        return false;
                    var missions = GameManager.gameManager.MissionManager.Missions;
                    return missions.GetMissionFlagById((EMissionFlagId)floor.MFID_S) ||
                           missions.GetMissionFlagById((EMissionFlagId)floor.MFID_A);
                }
            default:
                return GameManager.gameManager.PlayerDataPool.PetData.Level >= tab.UnlockLimit;
        }
    }

    public bool CanLevelUp(int nId)
    {
        Tab_PetSoulStone tab = DataInstance<Tab_PetSoulStone>.Instance.GetDataById(nId);
        if (tab == null)
            return false;
        if (!IsUnLock(nId))
            return false;
        if (GetPetSoulStoneLevel(nId) >= tab.Level)
            return false;
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab.ItemID) > 0;
    }

    /// <summary>
    /// The first stone of table type nType that can level up; -1 when none can.
    /// </summary>
    public int GetFirstCanLevelUp(int nType)
    {
        List<Tab_PetSoulStone> list = DataInstance<Tab_PetSoulStone>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Type == nType && CanLevelUp(list[i].Id))
                return list[i].Id;
        }
        return -1;
    }

    /// <summary>Soul stones of the wing (the wing panel's type).</summary>
    private const int WingSoulStoneType = 4;

    /// <summary>
    /// Whether a soul stone of the type can level up; without a type, the wing's soul stones (the
    /// wing red point asks this way).
    /// </summary>
    public bool CanShowRedPoint(int nType = WingSoulStoneType)
    {
        return GetFirstCanLevelUp(nType) != -1;
    }

    /// <summary>True when a soul stone of any type can level up.</summary>
    public bool CanShowRedPoint()
    {
        List<Tab_PetSoulStone> list = DataInstance<Tab_PetSoulStone>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (CanLevelUp(list[i].Id))
                return true;
        }
        return false;
    }
}
