using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the shared item cell prefabs (square and circle, in three and two sizes) that lists
/// instantiate for their items. Init loads them once when the main UI opens; a type asked for
/// before Init is loaded on demand.
/// </summary>
public class CommonItemManager
{
    private static CommonItemManager m_Instance;
    public static CommonItemManager Instacne
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new CommonItemManager();
            }
            return m_Instance;
        }
    }

    private const string PREFAB_PATH = "UI/CommonItem/";

    private readonly Dictionary<CommonItemType, GameObject> m_dicPrefab = new Dictionary<CommonItemType, GameObject>();

    public void Init()
    {
        foreach (CommonItemType type in System.Enum.GetValues(typeof(CommonItemType)))
        {
            GetCommonItemByCommonItemType(type);
        }
    }

    public GameObject GetCommonItemByCommonItemType(CommonItemType type)
    {
        GameObject prefab;
        if (m_dicPrefab.TryGetValue(type, out prefab) && prefab != null)
        {
            return prefab;
        }
        prefab = ResourceManager.LoadResource(PREFAB_PATH + GetPrefabName(type)) as GameObject;
        if (prefab == null)
        {
            LogModule.ErrorLog("CommonItemManager: no prefab for " + type);
            return null;
        }
        m_dicPrefab[type] = prefab;
        return prefab;
    }

    private static string GetPrefabName(CommonItemType type)
    {
        switch (type)
        {
            case CommonItemType.Square_Big:
                return "SquareItemBig";
            case CommonItemType.Square_Small:
                return "SquareItemSmall";
            case CommonItemType.Square_Least:
                return "SquareItemLeast";
            case CommonItemType.Circle_Big:
                return "CircleItemBig";
            default:
                return "CircleItemSmall";
        }
    }
}
