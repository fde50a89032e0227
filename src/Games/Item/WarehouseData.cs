/*
 * Wraps a warehouse item container created with 60 slots, whose size can be changed and whose
 * contents are rebuilt, added to or trimmed from server lists.
 */
using System.Collections.Generic;
using Garrevex;

namespace Games.Item
{
    public class WarehouseData
    {
        private CItemContainer m_WarehouseList;
        public CItemContainer WarehouseList
        {
            get { return m_WarehouseList; }
        }

        public WarehouseData()
        {
            m_WarehouseList = new CItemContainer(60);
        }

        public void InitWarehouseData(int nSize)
        {
            ChangeSize(nSize);
        }

        public void InitWarehouseList(List<WELTATROComItem> listItem, List<WELTATROEquipItem> listEquip)
        {
            // Clearing before adding means the result holds exactly the given common items
            // followed by the given equipment.
            m_WarehouseList.ClearItem();
            AddWarehouseItem(listItem);
            AddWarehouseEquip(listEquip);
        }

        public void AddWarehouseItem(List<WELTATROComItem> listItem)
        {
            m_WarehouseList.AddItem(listItem);
        }

        public void AddWarehouseEquip(List<WELTATROEquipItem> listEquip)
        {
            m_WarehouseList.AddItem(listEquip);
        }

        public void RemoveWarehouseItem(long lGuid)
        {
            // An unknown guid is ignored, because DeleteItem runs only for an item that was found.
            CItem item = m_WarehouseList.GetItemByGuid(lGuid);
            if (item != null)
                m_WarehouseList.DeleteItem(item);
        }

        public void ChangeSize(int nSize)
        {
            m_WarehouseList.SetContainerSize(nSize);
        }
    }
}
