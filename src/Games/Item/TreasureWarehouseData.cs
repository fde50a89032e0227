/*
 * Holds treasure-warehouse items in one container with capacity 100 and rebuilds it from server
 * records, sorting it with ItemTool.ItemSort when IsSort is set.
 */
using System.Collections.Generic;
using Garrevex;

namespace Games.Item
{
    public class TreasureWarehouseData
    {
        public CItemContainer m_WarehouseList = new CItemContainer(100);

        public bool IsSort = true;

        public void InitWarehouseList(List<WELTATROTreasureWarehouse> vTreasureWarehouse)
        {
            // Clears the container first, then adds every record's equipment before any record's
            // common item in two passes. When IsSort is true, ItemSort regroups the list that
            // GetList returns.
            m_WarehouseList.ClearItem();
            for (int i = 0; i < vTreasureWarehouse.Count; ++i)
            {
                if (vTreasureWarehouse[i].EquipItem != null)
                    m_WarehouseList.AddItem(vTreasureWarehouse[i].EquipItem);
            }
            for (int i = 0; i < vTreasureWarehouse.Count; ++i)
            {
                if (vTreasureWarehouse[i].ComItem != null)
                    m_WarehouseList.AddItem(vTreasureWarehouse[i].ComItem);
            }
            if (IsSort)
            {
                ItemTool.ItemSort(GetItemList());
            }
        }

        public List<CItem> GetItemList()
        {
            return m_WarehouseList.GetList();
        }
    }
}
