using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;

/// <summary>
/// Photo mode effects: which effects each tab type offers (from the photo tab table) and the effect
/// chosen per type while the free view camera is open. A type with nothing chosen reads -1;
/// InvaildID marks a type whose list was opened with no effect applied.
/// </summary>
public class PhotoEffectManager
{
    public const int InvaildID = 0;

    private readonly Dictionary<PhotoEffectType, int> m_CacheEffectId = new Dictionary<PhotoEffectType, int>();

    public void Init()
    {
        m_CacheEffectId.Clear();
    }

    public void Reset()
    {
        m_CacheEffectId.Clear();
    }

    public int GetCaheEffectID(PhotoEffectType eType)
    {
        int nId;
        if (m_CacheEffectId.TryGetValue(eType, out nId))
        {
            return nId;
        }
        return -1;
    }

    public void SetCaheEffectID(PhotoEffectType eType, int nId)
    {
        m_CacheEffectId[eType] = nId;
    }

    /// <summary>
    /// The effect ids that the tabs of this type list, each once, skipping ids with no effect row.
    /// </summary>
    public List<int> GetEffectListId(PhotoEffectType eType)
    {
        List<int> result = new List<int>();
        foreach (Tab_PhotoTabEffect tab in DataInstance<Tab_PhotoTabEffect>.Instance.GetData().Values)
        {
            if (tab.Type != (int)eType)
            {
                continue;
            }
            for (int i = 0; i < tab.PhotoEffectIdList.Count; i++)
            {
                int nId = tab.PhotoEffectIdList[i];
                if (nId > 0 && !result.Contains(nId) && DataInstance<Tab_PhotoEffect>.Instance.GetDataById(nId) != null)
                {
                    result.Add(nId);
                }
            }
        }
        return result;
    }
}
