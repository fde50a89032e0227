/*
 * Tracks the player's owned PeiShi units and the equipped head and chat ids, and sends
 * CG_Peishi_Ask requests to add, change, discharge or level them up. FillPeiShiData loads a full
 * snapshot. The request methods only check the id against Tab_PeiShiCompoundBase before sending,
 * and change no local state. Local state changes through FillPeiShiData, UpdatePeiShiLevel and the
 * On* methods, which fire CEventManager events afterwards. Most queries take a row's category as
 * Type / 100 and filter the owned list by it. Two static helpers apply a row's Icon to a UISprite.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

public class PeiShiDatacs
{

    public int CurHeadPeiShiID
    {
        get { return m_CurHeadPeiShiID; }
    }

    public int CurChatPeiShiID
    {
        get { return m_CurChatPeiShiID; }
    }

    public PeiShiDatacs()
    {
        // -1 means nothing is equipped in that slot; FillPeiShiData, OnAddPeiShiUnit,
        // OnChangePeiShiUnit and OnDischargePeiShiUnit set these fields.
        m_CurHeadPeiShiID = -1;
        m_CurChatPeiShiID = -1;
        m_PeiShiList = new List<WELTATROPeiShiUnitData>();
    }

    /// <summary>
    /// Replaces the whole state with the given ids and units; the passed list's elements are copied
    /// into m_PeiShiList, so the caller's list object is not kept.
    /// </summary>
    public void FillPeiShiData(int nHeadId, int nChatId, List<WELTATROPeiShiUnitData> vList)
    {
        m_CurHeadPeiShiID = nHeadId;
        m_CurChatPeiShiID = nChatId;
        m_PeiShiList.Clear();
        // A null or empty vList leaves the owned list empty rather than failing.
        if (vList != null && vList.Count > 0)
        {
            m_PeiShiList.AddRange(vList);
        }
    }

    /// <summary>
    /// Returns the internal list itself, so changes made by the caller alter this object's state.
    /// </summary>
    public List<WELTATROPeiShiUnitData> GetPeiShiList()
    {
        return this.m_PeiShiList;
    }

    /// <summary>
    /// Returns the shared buffer vWELTATROPeiShiDataLst; GetChatList refills that same list, so any
    /// later call to either method overwrites what an earlier caller holds.
    /// </summary>
    public List<WELTATROPeiShiUnitData> GetHeadList()
    {
        if (vWELTATROPeiShiDataLst == null)
        {
            vWELTATROPeiShiDataLst = new List<WELTATROPeiShiUnitData>();
        }

        vWELTATROPeiShiDataLst.Clear();

        for (int i = 0; i < m_PeiShiList.Count; ++i)
        {
            WELTATROPeiShiUnitData data = m_PeiShiList[i];
            Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(data.Id);
            // Integer division takes the category from Type, e.g. Type 105 / 100 = 1; units with
            // no table row are skipped.
            if (vTab != null && vTab.Type / 100 == (int)EPeiShiType.Type_Head)
            {
                vWELTATROPeiShiDataLst.Add(data);
            }
        }

        return vWELTATROPeiShiDataLst;
    }

    /// <summary>
    /// Mirrors GetHeadList for the chat category and reuses the same buffer, clearing any head
    /// results still held by a caller.
    /// </summary>
    public List<WELTATROPeiShiUnitData> GetChatList()
    {

        if (vWELTATROPeiShiDataLst == null)
        {
            vWELTATROPeiShiDataLst = new List<WELTATROPeiShiUnitData>();
        }

        vWELTATROPeiShiDataLst.Clear();
        for (int i = 0; i < m_PeiShiList.Count; ++i)
        {
            WELTATROPeiShiUnitData data = m_PeiShiList[i];
            Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(data.Id);
            if (vTab != null && vTab.Type / 100 == (int)EPeiShiType.Type_Chat)
            {
                vWELTATROPeiShiDataLst.Add(data);
            }
        }

        return vWELTATROPeiShiDataLst;
    }

    /// <summary>
    /// OptType 0 with the item guid; the owned list is updated later in OnAddPeiShiUnit, not here.
    /// </summary>
    public void AddNewPeiShiUnit(int nId, long lItemGuid)
    {
        Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        // Ids without a table row are dropped silently, so no request is sent.
        if (vTab == null)
        {
            return;
        }

        CG_Peishi_Ask vNetPacket = new CG_Peishi_Ask();
        vNetPacket.OptType = 0;
        vNetPacket.ID = nId;
        vNetPacket.ItemGuid = lItemGuid;

        Garrevex.NetworkSystem.Instance.SendMessage(vNetPacket);
    }

    /// <summary>
    /// OptType 1 with no item guid; the equipped id changes only in OnChangePeiShiUnit.
    /// </summary>
    public void ChangePeiShiUnit(int nId)
    {
        Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vTab == null)
        {
            return;
        }

        CG_Peishi_Ask vNetPacket = new CG_Peishi_Ask();
        vNetPacket.OptType = 1;
        vNetPacket.ID = nId;

        Garrevex.NetworkSystem.Instance.SendMessage(vNetPacket);
    }

    /// <summary>
    /// OptType 2; the slot is cleared only in OnDischargePeiShiUnit.
    /// </summary>
    public void DischargePeiShiUnit(int nId)
    {
        Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vTab == null)
        {
            return;
        }
        
        CG_Peishi_Ask vNetPacket = new CG_Peishi_Ask();
        vNetPacket.OptType = 2;
        vNetPacket.ID = nId;

        Garrevex.NetworkSystem.Instance.SendMessage(vNetPacket);
    }

    /// <summary>
    /// OptType 3 with the item guid; the new level arrives through UpdatePeiShiLevel.
    /// </summary>
    public void PeiShiLvUp(int nId, long lItemGuid)
    {
        Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vTab == null)
        {
            return;
        }

        CG_Peishi_Ask vNetPacket = new CG_Peishi_Ask();
        vNetPacket.OptType = 3;
        vNetPacket.ID = nId;
        vNetPacket.ItemGuid = lItemGuid;

        Garrevex.NetworkSystem.Instance.SendMessage(vNetPacket);
    }

    /// <summary>
    /// Returns -1 for an unknown id; otherwise the backpack is searched by the row's LimitValue as
    /// an item data id.
    /// </summary>
    public long GetPeiShiItemGuidById(int nId)
    {
        Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vTab == null)
        {
            return -1;
        }

        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemGuidByDataID(vTab.LimitValue);
    }

    /// <summary>
    /// True when the backpack holds at least one item of LimitValue and the level is under 999; an
    /// unowned id gives level -1, which also passes the cap check.
    /// </summary>
    public bool PeiShiCanLvUp(int nId)
    {
        Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vTab == null)
        {
            return false;
        }
        else
        {
            return (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vTab.LimitValue) > 0) 
                && GetPeiShiLevel(nId) < 999;
        }
    }

    /// <summary>
    /// Returns -1 for an unknown id, for a category other than head or chat, or when the unit is
    /// not owned.
    /// </summary>
    public int GetPeiShiLevel(int nId)
    {
        Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vTab == null)
        {
            return -1;
        }

        List<WELTATROPeiShiUnitData> vPeiShiList = null;
        EPeiShiType ePeiShiType = (EPeiShiType)(vTab.Type / 100);
        switch (ePeiShiType)
        {
            case EPeiShiType.Type_Head:
                {
                    // Calling GetHeadList or GetChatList refills the shared buffer, replacing
                    // contents an outside caller may still hold.
                    vPeiShiList = GetHeadList();
                }
                break;
            case EPeiShiType.Type_Chat:
                {
                    vPeiShiList = GetChatList();
                }
                break;
            default:
                return -1;
        }

        for (int i = 0; i < vPeiShiList.Count; i++)
        {
            if (vPeiShiList[i].Id == nId)
            {
                return vPeiShiList[i].Level;
            }
        }

        return -1;
    }

    public bool PeiShiRedPoint()
    {
        {
            // Below player level 100 the check always reports false, without scanning the table.
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 100)
            {
                return false;
            }

            List<Tab_PeiShiCompoundBase> vPeiShiList = DataInstance<Tab_PeiShiCompoundBase>.Instance.ListData;
            int nItemCount = 0;
            for (int i = 0; i < vPeiShiList.Count; i++)
            {
                // A row whose LimitValue has no Tab_CommonItem keeps the previous count, but that
                // count is always 0 here, since any positive count has already returned true.
                Tab_CommonItem vItemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(vPeiShiList[i].LimitValue);
                if (vItemTab != null)
                {
                    nItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vItemTab.Id);
                }
                if (nItemCount > 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Reports whether the player owns the unit by searching the category list; like
    /// GetPeiShiLevel, it refills the shared buffer.
    /// </summary>
    public bool PeiShiHasActivity(int nId)
    {
        Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vTab == null)
        {
            return false;
        }


        List<WELTATROPeiShiUnitData> vPeiShiList = null;
        EPeiShiType ePeiShiType = (EPeiShiType)(vTab.Type / 100);
        switch (ePeiShiType)
        {
            case EPeiShiType.Type_Head:
                {
                    vPeiShiList = GetHeadList();
                }
                break;
            case EPeiShiType.Type_Chat:
                {
                    vPeiShiList = GetChatList();
                }
                break;
            default:
                return false;
        }

        for (int i = 0; i < vPeiShiList.Count; i++)
        {
            if (vPeiShiList[i].Id == vTab.ID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Reads the equipped ids from GameManager.gameManager.PlayerDataPool.PeiShiData, not from this
    /// instance's fields. Categories are matched as literal 1 (head) and 2 (chat).
    /// </summary>
    public bool CurrentHasEquip(int nId)
    {
        Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vTab == null)
        {
            return false;
        }

        bool bIsEquiped = false;
        switch (vTab.Type / 100)
        {
            case 1:
                if (GameManager.gameManager.PlayerDataPool.PeiShiData.CurHeadPeiShiID == vTab.ID)
                {
                    bIsEquiped = true;
                }
                break;
            case 2:
                if (GameManager.gameManager.PlayerDataPool.PeiShiData.CurChatPeiShiID == vTab.ID)
                    bIsEquiped = true;
                break;
            default:
                break;
        }
        return bIsEquiped;

    }

    /// <summary>
    /// Replaces every owned entry with a matching Id by peishiUnit. If none matches, nothing is
    /// added, but the event still fires.
    /// </summary>
    public void UpdatePeiShiLevel(int nId, WELTATROPeiShiUnitData peishiUnit)
    {
        Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vTab == null)
        {
            return;
        }

        for (int i = 0; i < m_PeiShiList.Count; i++)
        {
            if (m_PeiShiList[i].Id == vTab.ID)
            {
                m_PeiShiList[i] = peishiUnit;
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_OnPeiShiLvUpUpstae);
    }

    /// <summary>
    /// Sorts the shared table list ListData in place by ascending Sort, so other readers of
    /// ListData see the new order. It returns the first row of eType for which the backpack holds
    /// its LimitValue item, or null.
    /// </summary>
    public Tab_PeiShiCompoundBase GetSortCanID(EPeiShiType eType)
    {
        List<Tab_PeiShiCompoundBase> vList = DataInstance<Tab_PeiShiCompoundBase>.Instance.ListData;
        vList.Sort(delegate (Tab_PeiShiCompoundBase tab1, Tab_PeiShiCompoundBase tab2)
        {
            // Subtraction comparator: Sort 3 against 7 gives -4, so the row with Sort 3 comes
            // first.
            return (tab1.Sort - tab2.Sort);
        });

        for (int i = 0; i < vList.Count; i++)
        {
            Tab_PeiShiCompoundBase tabBase = vList[i];
            EPeiShiType type = (EPeiShiType)(tabBase.Type / 100);
            int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vList[i].LimitValue);
            if (type == eType && itemCount > 0)
            {
                return tabBase;
            }
        }

        return null;
    }

    /// <summary>
    /// Same in-place sort as GetSortCanID, but returns the first row of eType whether or not any
    /// item is held.
    /// </summary>
    public Tab_PeiShiCompoundBase GetFirstTab(EPeiShiType eType)
    {
        List<Tab_PeiShiCompoundBase> vList = DataInstance<Tab_PeiShiCompoundBase>.Instance.ListData;
        vList.Sort(delegate (Tab_PeiShiCompoundBase tab1, Tab_PeiShiCompoundBase tab2)
        {
            return (tab1.Sort - tab2.Sort);
        });

        for (int i = 0; i < vList.Count; i++)
        {
            Tab_PeiShiCompoundBase tabBase = vList[i];
            EPeiShiType type = (EPeiShiType)(tabBase.Type / 100);
            if (type == eType)
            {
                return tabBase;
            }
        }

        return null;
    }

    public void OnAddPeiShiUnit(int nId, WELTATROPeiShiUnitData vUnit)
    {

        Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vTab == null)
        {
            return;
        }

        // The slot is set to nId before ownership is checked, and its change event fires even when
        // the unit was already owned.
        switch (vTab.Type / 100)
        {
            case 1:
                m_CurHeadPeiShiID = nId;
                OnHeadUpdateEvent();
                break;

            case 2:
                m_CurChatPeiShiID = nId;
                OnChatUpdateEvent();
                break;
            default:
                break;
        }

        // The unit is appended only when its id is not already owned, so repeated adds leave no
        // duplicates.
        if (!IsContains(nId))
        {
            m_PeiShiList.Add(vUnit);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_OnPeiShiLvUpUpstae);
    }

    public void OnChangePeiShiUnit(int nId)
    {
        Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vTab == null)
        {
            return;
        }

        // Only an owned unit can become current; for an unowned id only the general event fires.
        if (IsContains(nId))
        {
            switch (vTab.Type / 100)
            {
                case 1:
                    m_CurHeadPeiShiID = nId;
                    OnHeadUpdateEvent();
                    break;

                case 2:
                    m_CurChatPeiShiID = nId;
                    OnChatUpdateEvent();
                    break;
                default:
                    break;
            }
        }

        CEventManager.Instance.FireEvent(EEventType.Event_OnPeiShiLvUpUpstae);
    }

    public void OnDischargePeiShiUnit(int nId)
    {
        Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vTab == null)
        {
            return;
        }

        // The slot is cleared to -1 when the unit is owned, even if nId is not the id now equipped
        // there.
        if (IsContains(nId))
        {
            switch (vTab.Type / 100)
            {
                case 1:
                    m_CurHeadPeiShiID = -1;
                    OnHeadUpdateEvent();
                    break;

                case 2:
                    m_CurChatPeiShiID = -1;
                    OnChatUpdateEvent();
                    break;
                default:
                    break;
            }
        }

        CEventManager.Instance.FireEvent(EEventType.Event_OnPeiShiLvUpUpstae);
    }

    /// <summary>
    /// Linear search of the owned list by unit Id.
    /// </summary>
    public bool IsContains(int nId)
    {
        for (int i = 0; i < m_PeiShiList.Count; i++)
        {
            if (m_PeiShiList[i].Id == nId)
            {
                return true;
            }
        }
        return false;
    }

    //头像配饰
    public static void SetPeiShi_Head(UISprite vIcon, int nId)
    {
        // An unknown id hides the icon; the activeSelf checks avoid redundant SetActive calls.
        Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vTab == null)
        {
            if (vIcon.gameObject.activeSelf)
            {
                vIcon.gameObject.SetActive(false);
            }
            return;
        }
        else
        {
            if (!vIcon.gameObject.activeSelf)
            {
                vIcon.gameObject.SetActive(true);
            }
            vIcon.spriteName = vTab.Icon;
        }
    }

    //气泡配饰
    public static void SetPeiShi_Chat(UISprite vIcon, int nId, bool bIsRight)
    {
        // The chat icon is always shown. An unknown id falls back to a fixed sprite chosen by
        // bIsRight.
        if (!vIcon.gameObject.activeSelf)
        {
            vIcon.gameObject.SetActive(true);
        }

        Tab_PeiShiCompoundBase vTab = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vTab == null)
        {
            if (bIsRight)
            {
                vIcon.spriteName = "Chat_01";
            }
            else
            {
                vIcon.spriteName = "Chat_00";
            }

            return;
        }

        vIcon.spriteName = vTab.Icon;
    }

    /// <summary>
    /// The head and chat events are fired only by the On* handlers above.
    /// </summary>
    public void OnHeadUpdateEvent()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_OnPeiShiHeadChange);
    }

    public void OnChatUpdateEvent()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_OnPeiShiChatChange);
    }

    private int m_CurHeadPeiShiID;
    private int m_CurChatPeiShiID;
    private List<WELTATROPeiShiUnitData> m_PeiShiList;
    /// <summary>
    /// Shared result buffer for GetHeadList and GetChatList, created on first use.
    /// </summary>
    private List<WELTATROPeiShiUnitData> vWELTATROPeiShiDataLst;
}
