using System.Collections.Generic;
using Garrevex;

/// <summary>
/// The player's GuiZeLingYu (规则领域) suits, MaiDian system 601: the suits with their parts as the
/// suit reply sends them, the suit worn now and the one worn before (for the aura effect swap), and
/// the red point when a part can level, a suit can be activated or levelled.
/// Works like LongHunData, which holds the suits of system 605.
/// </summary>
public class GuiZeLingYuData
{
    private const int MaiDianSystem = 601;

    private int m_CurSuitId;

    public int OldSuitId { get; set; }

    private List<int> m_ActiveList = new List<int>();
    private List<WELTATROMaiDianSuit> m_SuitList = new List<WELTATROMaiDianSuit>();
    private Dictionary<int, WELTATROMaiDianSuit> m_SuitDict = new Dictionary<int, WELTATROMaiDianSuit>();

    public int CurSuitId
    {
        get { return m_CurSuitId; }
        set
        {
            OldSuitId = m_CurSuitId;
            m_CurSuitId = value;
        }
    }

    public GuiZeLingYuData()
    {
        CleanUp();
    }

    public void CleanUp()
    {
        m_CurSuitId = -1;
        m_ActiveList.Clear();
        m_SuitList.Clear();
        m_SuitDict.Clear();
    }

    public void Init(List<int> vActiveList, List<WELTATROMaiDianSuit> vSuitList)
    {
        if (vActiveList == null || vSuitList == null)
        {
            return;
        }
        m_ActiveList.Clear();
        m_SuitList.Clear();
        m_ActiveList.AddRange(vActiveList);
        m_SuitList.AddRange(vSuitList);
        m_SuitDict.Clear();
        for (int i = 0; i < m_SuitList.Count; i++)
        {
            m_SuitDict[m_SuitList[i].Id] = m_SuitList[i];
        }
    }

    // The last suit of the active list is the one worn.
    public void SetActiveId()
    {
        for (int i = 0; i < m_ActiveList.Count; i++)
        {
            if (CurSuitId != m_ActiveList[i])
            {
                CurSuitId = m_ActiveList[i];
            }
        }
    }

    public bool CanShowGuiZeLingYuRedPoint()
    {
        for (int i = 0; i < m_SuitList.Count; i++)
        {
            Tab_MaiDianSuit tabSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_SuitList[i].Id);
            if (tabSuit != null && tabSuit.System == MaiDianSystem && CanShowSuitUnitRedPoint(tabSuit.ID))
            {
                return true;
            }
        }
        return false;
    }

    private bool CanShowSuitUnitRedPoint(int vSuitId)
    {
        WELTATROMaiDianSuit suitUnit = GetSuitUnit(vSuitId);
        if (suitUnit == null)
        {
            return false;
        }

        bool allPartsActive = true;
        for (int i = 0; i < suitUnit.Parts.Count; i++)
        {
            if (CanShowPartUnitLvUpRedPoint(vSuitId, suitUnit.Parts[i].Id))
            {
                return true;
            }
            if (suitUnit.Parts[i].Level < 1)
            {
                allPartsActive = false;
            }
        }
        // Every part is active but the suit is not yet.
        if (suitUnit.Level == 0 && allPartsActive)
        {
            return true;
        }
        return CanLevelUp(suitUnit);
    }

    private bool CanShowPartUnitLvUpRedPoint(int vSuitId, int vPartId)
    {
        WELTATROMaiDianSuit suitUnit = GetSuitUnit(vSuitId);
        if (suitUnit == null)
        {
            return false;
        }
        int partLevelId = -1;
        bool found = false;
        for (int i = 0; i < suitUnit.Parts.Count; i++)
        {
            if (suitUnit.Parts[i].Id / 10 == vPartId / 10)
            {
                found = true;
            }
            if (suitUnit.Parts[i].Id / 1000 == vPartId / 1000 && partLevelId < 0)
            {
                partLevelId = vPartId / 1000 * 1000 + suitUnit.Parts[i].Level;
            }
        }
        if (!found)
        {
            return false;
        }
        Tab_MaiDianPart tabPart = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(partLevelId);
        if (tabPart == null || tabPart.PayItem < 0)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabPart.PayItemID) >= tabPart.PayItem;
    }

    // A part's next level row exists and the bag holds what it costs.
    private bool CanLevelUp(WELTATROMaiDianSuit suitUnit)
    {
        for (int i = 0; i < suitUnit.Parts.Count; i++)
        {
            Tab_MaiDianPart next = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(suitUnit.Parts[i].Id + 1);
            if (next == null)
            {
                return false;
            }
            if (next.PayItem <= GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(suitUnit.Parts[i].Id))
            {
                return true;
            }
        }
        return false;
    }

    private WELTATROMaiDianSuit GetSuitUnit(int vSuitId)
    {
        WELTATROMaiDianSuit value;
        if (m_SuitDict.TryGetValue(vSuitId, out value))
        {
            return value;
        }
        return null;
    }
}
