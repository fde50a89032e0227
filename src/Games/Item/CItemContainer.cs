/*
 * Holds a set of game items as an ordered list plus two indexes kept beside it: one maps an item
 * guid to its entry, and the other maps an item id to every entry with that id, using lists taken
 * from MyListPool. Most additions first look up the guid and refresh an existing entry in place;
 * otherwise they append it to the list and register it through AddToDic. Removals take the entry
 * out of the list and then out of both indexes through RemveFromDict. Count and lookup queries by
 * item id read the id index, while class, bind, equipment and ring queries scan the list in order.
 * Most additions and removals raise Event_ShowRedPointOnBlood after they change the contents.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Games.Item
{
    public class CItemContainer
    {
        /// <summary>
        /// Keeps the order that slot access, the ring order and SortTmpItem work on. It is public,
        /// so changes made to it directly skip both indexes.
        /// </summary>
        public List<CItem> m_Items = new List<CItem>();

        /// <summary>
        /// Capacity limit. Only GetCanContainerSize reads it, and nothing here enforces it when
        /// items are added.
        /// </summary>
        private int m_ContainerSize = 0;
        public List<CItem> ItemList
        {
            get
            {
                return m_Items;
            }

            set
            {
                // A null value empties the current list and both indexes. A non-null list is taken
                // as it is, and its entries are added to the indexes without first clearing them.
                if (value == null)
                {
                    m_Items.Clear();
                    ClearDict();
                }
                else
                {
                    m_Items = value;

                    for (int i = 0; i < m_Items.Count; i++)
                    {
                        AddToDic(m_Items[i]);
                    }
                }
            }
        }

        public int ContainerSize
        {
            get { return m_ContainerSize; }
        }

        /// <summary>
        /// Guid index. Each guid maps to one entry, and a later AddToDic with the same guid
        /// replaces the earlier mapping.
        /// </summary>
        Dictionary<long, CItem> m_itemguidDict = new Dictionary<long, CItem>();
        /// <summary>
        /// Item id index. Each id maps to a pooled list with every entry of that id, in insertion
        /// order. RemveFromDict removes the key and returns its list to the pool once the list is
        /// empty.
        /// </summary>
        Dictionary<int, List<CItem>> mDict = new Dictionary<int, List<CItem>>();

        /// <summary>
        /// The field initializers have already created the collections. The constructor stores the
        /// capacity and makes sure all three start empty.
        /// </summary>
        public CItemContainer(int nSize)
        {
            m_ContainerSize = nSize;

            if (m_Items == null)
            {
                m_Items = new List<CItem>();
            }
            m_Items.Clear();


            if (m_itemguidDict == null)
            {
                m_itemguidDict = new Dictionary<long, CItem>();
            }
            m_itemguidDict.Clear();

            if (mDict == null)
            {
                mDict = new Dictionary<int, List<CItem>>();
            }
            mDict.Clear();
        }

        public void SetContainerSize(int nSize)
        {
            m_ContainerSize = nSize;
        }

        /// <summary>
        /// Free capacity is the size minus every list entry, invalid ones included. It goes
        /// negative when the list holds more than the size, for example 24 items in a container of
        /// 20 gives -4.
        /// </summary>
        public int GetCanContainerSize()
        {
            return m_ContainerSize - m_Items.Count;
        }

        /// <summary>
        /// Returns null instead of throwing for any slot outside 0..Count-1.
        /// </summary>
        public CItem GetItem(int slot)
        {
            if (slot >= 0 && slot < m_Items.Count)
            {
                return m_Items[slot];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the first entry stored under the id, which is the earliest one still indexed. It
        /// returns null when the id is unknown or its list is empty.
        /// </summary>
        public CItem GetItemByItemId(int itemId)
        {
            CItem ret = null;
            ProfilerUtil.BeginSample("### GetItemByItemId");
            List<CItem> lstItem;
            if (mDict.TryGetValue(itemId, out lstItem) && lstItem.Count > 0)
            {
                ret = lstItem[0];
            }
            ProfilerUtil.EndSample();
            return ret;
        }

        // 获取背包内某个物品中绑定的那个
        public CItem GetBindItemByItemId(int itemId)
        {
            CItem ret = null;
            List<CItem> lstItem;
            if (mDict.TryGetValue(itemId, out lstItem))
            {
                // The profiler sample is opened only when the id exists, so it always gets its
                // matching EndSample inside the same block.
                ProfilerUtil.BeginSample("### GetBindItemByItemId");
                for (int i = 0; i < lstItem.Count; i++)
                {
                    CItem c = lstItem[i];
                    if (c.BindFlag)
                    {
                        ret = c;
                        break;
                    }
                }
                ProfilerUtil.EndSample();
            }
            return ret;
        }

        public CItem GetItemByGuid(long guid)
        {
            // A guid of -1 means no item and returns null without a dictionary lookup.
            if (guid == -1)
            {
                return null;
            }

            CItem item;
            if (m_itemguidDict.TryGetValue(guid, out item))
            {
                return item;
            }
            return null;
        }

        /// <summary>
        /// Builds a new CItem from the equipment data and puts it in place of the old object in the
        /// list, the guid index and the id list. It does nothing when the guid is unknown. The id
        /// list is looked up under the old entry's ItemId.
        /// </summary>
        public void UpdateItem(WELTATROEquipItem vEquip)
        {

            CItem newItem = new CItem(vEquip);
            CItem item;
            if (m_itemguidDict.TryGetValue(vEquip.ItemGuid, out item))
            {
                // 更新长度列表
                for (int i = 0; i < m_Items.Count; i++)
                {
                    if (m_Items[i].ItemGuid == vEquip.ItemGuid)
                    {
                        m_Items[i] = newItem;
                        break;
                    }
                }

                // 更新ID覆盖字典
                m_itemguidDict[vEquip.ItemGuid] = newItem;

                // 更新ID列表字典
                List<CItem> lstItem;
                if (mDict.TryGetValue(item.ItemId, out lstItem))
                {
                    for (int i = 0; i < lstItem.Count; i++)
                    {
                        if (lstItem[i].m_nItemGuid == vEquip.ItemGuid)
                        {
                            lstItem[i] = newItem;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces only the list slot. Neither index is touched, so guid and id lookups still
        /// return the object that was there before.
        /// </summary>
        public bool UpdateItem(int slot, CItem item)
        {
            bool flag = false;
            if (slot >= 0 && slot < m_Items.Count)
            {
                m_Items[slot] = item;
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// Counts only entries whose IsValid is true, so it can be lower than m_Items.Count.
        /// </summary>
        public int GetItemCount()
        {
            int count = 0;
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (!m_Items[i].IsValid())
                {
                    continue;
                }
                else
                {
                    count++;
                }
            }

            return count;
        }
        /// <summary>
        /// Sums the stack sizes, not the number of entries. For example, two stacks of 3 and 7 with
        /// the same id give 10. A negative id returns 0 without a lookup.
        /// </summary>
        public int GetItemCountByDataId(int dataid)
        {
            int count = 0;

            if (dataid >= 0)
            {
                ProfilerUtil.BeginSample("### GetItemCountByDataId");
                List<CItem> lstItem;
                if (mDict.TryGetValue(dataid, out lstItem))
                {
                    for (int i = 0; i < lstItem.Count; i++)
                    {
                        count += lstItem[i].m_nItemCount;
                    }
                }
                ProfilerUtil.EndSample();
            }

            return count;
        }
        /// <summary>
        /// Same sum as GetItemCountByDataId, but only over entries whose BindFlag is set.
        /// </summary>
        public int GetBindItemCountByDataId(int dataid)
        {
            int count = 0;

            if (dataid >= 0)
            {
                ProfilerUtil.BeginSample("### GetBindItemCountByDataId");
                List<CItem> lstItem;
                if (mDict.TryGetValue(dataid, out lstItem))
                {
                    for (int i = 0; i < lstItem.Count; i++)
                    {
                        CItem c = lstItem[i];
                        if (c.BindFlag)
                        {
                            count += c.m_nItemCount;
                        }
                    }
                }
                ProfilerUtil.EndSample();
            }

            return count;
        }

        /// <summary>
        /// Sums the stacks of this id whose CuiLianLevel is above 0.
        /// </summary>
        public int GetCuiLianDiaByDataId(int dataid)
        {
            int count = 0;

            if (dataid >= 0)
            {
                ProfilerUtil.BeginSample("### GetCuiLianDiaByDataId");
                List<CItem> lstItem;
                if (mDict.TryGetValue(dataid, out lstItem))
                {
                    for (int i = 0; i < lstItem.Count; i++)
                    {
                        CItem item = lstItem[i];
                        if (item.CuiLianLevel > 0)
                        {
                            count += item.m_nItemCount;
                        }
                    }
                }
                ProfilerUtil.EndSample();
            }
            return count;
        }

        /// <summary>
        /// Scans the whole list because the indexes are keyed by id, not by class. Entries without
        /// a common item table are skipped.
        /// </summary>
        public int GetItemCountByClass(int nClassId, int nSubClassId)
        {
            int count = 0;

            for (int i = 0, num = m_Items.Count; i < num; ++i)
            {
                Tab_CommonItem tItem = m_Items[i].GetCommonItemTab;
                if (tItem != null && tItem.ClassID == nClassId && tItem.SubClassID == nSubClassId)
                    count += m_Items[i].ItemCount;
            }

            return count;
        }

        /// <summary>
        /// True only when the id has an indexed list that still holds at least one entry.
        /// </summary>
        public bool IsHaveItem(int dataid)
        {
            if (dataid >= 0)
            {
                List<CItem> lstItem;
                if (mDict.TryGetValue(dataid, out lstItem))
                {
                    return lstItem.Count > 0;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the guid index. Negative guids always give false.
        /// </summary>
        public bool IsHavaItem(long lGuid)
        {
            if (lGuid >= 0)
            {
                return m_itemguidDict.ContainsKey(lGuid);
            }
            return false;
        }

        /// <summary>
        /// Scans the list instead of the id index. It counts unbound stacks of the id and leaves
        /// out entries whose ItemDealCD is -1.
        /// </summary>
        public int GetUnBindItemCountByDataId(int dataid)
        {
            int count = 0;

            if (dataid >= 0)
            {
                for (int i = 0, num = m_Items.Count; i < num; ++i)
                {
                    if (m_Items[i].ItemId == dataid && !m_Items[i].BindFlag && m_Items[i].ItemDealCD != -1)
                        count += m_Items[i].ItemCount;
                }
            }

            return count;
        }

        /// <summary>
        /// Changes the flag on the indexed object in place. The list and the id index hold the same
        /// reference, so they see the change too. It returns false if the guid is unknown.
        /// </summary>
        public bool SetBindItemFlagByGuidId(long guidId, bool flag)
        {
            bool ret = false;
            CItem c;
            if (m_itemguidDict.TryGetValue(guidId, out c))
            {
                c.BindFlag = flag;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Counts valid, unequipped equipment that has a Tab_EquipAttr row. The id's digits are
        /// split into fields: for id 123456, tmpPart = 23456 / 1000 = 23, tmpJie = 456 / 10 = 45
        /// and tmpQuality = 6. Part values 2, 8, 9 and 10 are never counted.
        /// </summary>
        public int GetEquipCountByJieAndQuality(int nJieLvl, int nQuality)
        {
            int count = 0;
            for (int i = 0, num = m_Items.Count; i < num; ++i)
            {
                if (m_Items[i].IsValid() && m_Items[i].IsEquipMent() && !m_Items[i].IsPlayerEquiped())
                {
                    if (DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_Items[i].ItemId) != null)
                    {
                        int tmpJie = (m_Items[i].ItemId % 1000) / 10;
                        int tmpQuality = m_Items[i].ItemId % 10;

                        int tmpPart = (m_Items[i].ItemId % 100000) / 1000;
                        if (tmpPart != 8 &&
                            tmpPart != 9 &&
                            tmpPart != 10 &&
                            tmpPart != 2 &&
                            tmpJie == nJieLvl &&
                            nQuality == tmpQuality)
                        {
                            ++count;
                        }
                    }
                }
            }

            return count;
        }
        
        /// <summary>
        /// Returns the guid of the first entry in list order with this id, or -1 when there is none
        /// or the id is negative.
        /// </summary>
        public long GetItemGuidByDataID(int dataID)
        {
            if (dataID >= 0)
            {
                for (int i = 0, num = m_Items.Count; i < num; ++i)
                {
                    if (m_Items[i].ItemId == dataID)
                        return m_Items[i].ItemGuid;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the live list itself, so changes made by a caller affect this container.
        /// </summary>
        public List<CItem> GetList()
        {
            return m_Items;
        }

        /// <summary>
        /// Empties the list and both indexes together so they stay consistent.
        /// </summary>
        public void ClearItem()
        {
            m_Items.Clear();
            ClearDict();
        }

        public void AddItem(List<WELTATROComItem> lstItem)
        {
            for (int i = 0; i < lstItem.Count; i++)
            {
                AddItem(lstItem[i]);
            }
        }

        public void AddItem(List<WELTATROEquipItem> lstEquip)
        {
            for (int i = 0; i < lstEquip.Count; i++)
            {
                AddItem(lstEquip[i]);
            }
        }

        /// <summary>
        /// Works like AddItem(WELTATROComItem) but also reports the stack size before the refresh
        /// through orginCount. That value is 0 when the item is new.
        /// </summary>
        public CItem AddItem(WELTATROComItem item, out int orginCount)
        {
            orginCount = 0;
            // An existing entry is cleaned up and initialised again in place, so every reference
            // held elsewhere sees the new data and the indexes need no update.
            CItem citem = GetItemByGuid(item.ItemGuid);

            if (citem != null)
            {
                orginCount = citem.ItemCount;
                citem.CleanUp();
                citem.InitComItem(item);
            }
            else
            {
                citem = new CItem(item);
                m_Items.Add(citem);
                AddToDic(citem);
            }

            //送礼需要检查
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
            return citem;
        }

        /// <summary>
        /// The equipment variant of the refresh-or-append logic. Unlike the other add paths, it
        /// does not raise the red point event.
        /// </summary>
        public CItem AddEquip(WELTATROEquipItem equip)
        {
            CItem citem = GetItemByGuid(equip.ItemGuid);
            if (citem != null)
            {
                citem.CleanUp();
                citem.InitEquipItem(equip);
            }
            else
            {
                citem = new CItem(equip);
                m_Items.Add(citem);
                AddToDic(citem);
            }
            return citem;
        }

        public void AddItem(WELTATROComItem item)
        {
            CItem citem = GetItemByGuid(item.ItemGuid);

            if (citem != null)
            {
                citem.CleanUp();
                citem.InitComItem(item);
            }
            else
            {
                citem = new CItem(item);
                m_Items.Add(citem);
                AddToDic(citem);
            }

            //送礼需要检查
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
        }

        public void AddItem(WELTATROEquipItem equip)
        {

            CItem citem = GetItemByGuid(equip.ItemGuid);
            if (citem != null)
            {
                citem.CleanUp();
                citem.InitEquipItem(equip);
            }
            else
            {
                citem = new CItem(equip);
                m_Items.Add(citem);
                AddToDic(citem);
            }
            //送礼需要检查
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
        }

        /// <summary>
        /// Adds every entry as new, with no guid check. The limit of 20 is checked once before the
        /// loop, so with 19 items and 5 incoming the list ends at 24.
        /// </summary>
        public void AddTmpComItem(List<WELTATROComItem> lstItem)
        {
            int nMaxSize = 20;

            if (m_Items.Count >= nMaxSize)
            {
                return;
            }

            for (int i = 0; i < lstItem.Count; i++)
            {
                CItem tmpItem = new CItem(lstItem[i]);
                m_Items.Add(tmpItem);
                AddToDic(tmpItem);
            }
        }

        /// <summary>
        /// Same rule as AddTmpComItem, applied to equipment data.
        /// </summary>
        public void AddTmpEquipItem(List<WELTATROEquipItem> lstItem)
        {
            int nMaxSize = 20;

            if (m_Items.Count >= nMaxSize)
            {
                return;
            }

            for (int i = 0; i < lstItem.Count; i++)
            {
                CItem tmpItem = new CItem(lstItem[i]);
                m_Items.Add(tmpItem);
                AddToDic(tmpItem);
            }
        }

        /// <summary>
        /// Removes the whole entry when the requested count covers the stack; otherwise it only
        /// reduces the stack. For example, a stack of 5 minus 2 leaves 3, while minus 5 or more
        /// removes it. It returns the entry in both cases, or null for an unknown guid, and it
        /// raises no event.
        /// </summary>
        public CItem DeleteItem(long nItemGuid, int nCount = 1)
        {
            CItem itemRemove = GetItemByGuid(nItemGuid);
            if (itemRemove != null)
            {
                if (itemRemove.ItemCount <= nCount)
                {
                    m_Items.Remove(itemRemove);
                    RemveFromDict(itemRemove.ItemGuid);
                }
                else
                {
                    itemRemove.ItemCount -= nCount;
                }
            }
            return itemRemove;
        }

        /// <summary>
        /// Acts on the first indexed entry with this id, as GetItemByItemId picks it. It never
        /// spreads the count across several stacks.
        /// </summary>
        public CItem DeleteItem(int nItemId, int nCount = 1)
        {
            CItem itemRemove = GetItemByItemId(nItemId);
            if (itemRemove != null)
            {
                if (itemRemove.ItemCount <= nCount)
                {
                    m_Items.Remove(itemRemove);
                    RemveFromDict(itemRemove.ItemGuid);
                }
                else
                {
                    itemRemove.ItemCount -= nCount;
                }
                //送礼需要检查
                CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
            }
            return itemRemove;
        }

        /// <summary>
        /// Removes by reference. The indexes and the event are touched only when the object was
        /// actually in the list; otherwise it returns null.
        /// </summary>
        public CItem DeleteItem(CItem nItem)
        {
            if (m_Items.Remove(nItem))
            {
                RemveFromDict(nItem.ItemGuid);
                //送礼需要检查
                CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
                return nItem;
            }

            return null;
        }

        /// <summary>
        /// When the guid already exists, the stored entry takes the incoming id and grows by
        /// nCount. The method still returns the argument, not the stored entry. The id index is not
        /// moved to the new id.
        /// </summary>
        public CItem AddItem(CItem item, int nCount = 1)
        {
            if (item == null)
            {
                return null;
            }

            CItem oldItem = GetItemByGuid(item.ItemGuid);
            if (oldItem != null)
            {
                oldItem.ItemId = item.ItemId;
                oldItem.ItemCount += nCount;
            }
            else
            {
                m_Items.Add(item);
                AddToDic(item);
            }
            //送礼需要检查
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
            return item;
        }

        /// <summary>
        /// A new item is inserted at index without being added to either index, so guid and id
        /// lookups will not find it. A known guid only adds 1 to the stored count.
        /// </summary>
        public void Insert2List(int index, CItem nCItem)
        {
            if(nCItem == null)
            {
                return;
            }

            CItem oldItem = GetItemByGuid(nCItem.ItemGuid);

            if (oldItem != null)
            {
                oldItem.ItemId = nCItem.ItemId;
                oldItem.ItemCount += 1;
            }
            else
            {
                m_Items.Insert(index, nCItem);
            }
        }

        /// <summary>
        /// Returns a pooled list with at most one entry, because the loop stops at the first match.
        /// It reads the list through the ItemList getter.
        /// </summary>
        public List<CItem> GetEquipedListByComponent(int nComponent)
        {
            List<CItem> equipItemList = MyListPool<CItem>.Get();

            for (int i = 0; i < ItemList.Count; i++)
            {
                CItem tmpItem = ItemList[i];
                if (tmpItem.GetEquipAttrTab != null && tmpItem.GetEquipAttrTab.Component == nComponent)
                {
                    equipItemList.Add(tmpItem);
                    break;
                }
            }

            return equipItemList;
        }

        /// <summary>
        /// Returns the first entry whose component equals index. For index 9, once an item with
        /// component 8 has been seen, the next component-8 item is returned instead. For example,
        /// with [ring A, helmet, ring B] and index 9, A sets the flag, the helmet is skipped and B
        /// is returned.
        /// </summary>
        public CItem GetEquipedItemByComponent(int index)
        {
            CItem citem = null;
            bool flag = false;
            Tab_EquipAttr tab = null;

            for (int i = 0; i < m_Items.Count; i++)
            {
                CItem item = m_Items[i];
                // The equipment info held on the entry takes priority. The table lookup is used
                // only when that info is null.
                if (item.m_vEquipInfo == null)
                {
                    tab = item.GetEquipAttrTab;
                }
                else
                {
                    tab = item.m_vEquipInfo;
                }
                if (tab != null)
                {
                    if (tab.Component == index)
                    {
                        citem = item;
                        break;
                    }
                    else if (flag)
                    {
                        if (index == 9 && tab.Component == 8)
                        {
                            citem = item;
                            break;
                        }
                    }
                    else
                    {
                        flag = tab.Component == 8;
                    }
                }
            }

            return citem;
        }

        /// <summary>
        /// 获取装备的戒指的位置，0代表左边戒指，1代表右边戒指
        /// </summary>
        public int GetEquipRingIdx(CItem vItem)
        {
            // Finds the item by reference among the equipped rings in list order. The value is
            // also 0 when the item is not a ring at all.
            int idx = 0;
            List<CItem> tmpRings = GetEquipedRings();
            for (int i = 0; i < tmpRings.Count; i++)
            {
                if (tmpRings[i] == vItem)
                {
                    idx = i;
                    break;
                }
            }
            MyListPool<CItem>.Recycle(tmpRings);

            return idx;
        }

        /// <summary>
        /// Collects every entry whose attribute data, from the entry or from the table, has
        /// component 8, in list order. The caller owns the pooled list and must recycle it, as
        /// GetEquipRingIdx does.
        /// </summary>
        public List<CItem> GetEquipedRings()
        {
            List<CItem> rings = MyListPool<CItem>.Get();
            bool flag = false;
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (m_Items[i].m_vEquipInfo == null)
                {
                    flag = m_Items[i].GetEquipAttrTab != null;
                }
                else
                {
                    flag = true;
                }
                if (flag && (m_Items[i].m_vEquipInfo ?? m_Items[i].GetEquipAttrTab).Component == 8)
                {
                    rings.Add(m_Items[i]);
                }
            }
            return rings;
        }

        /// <summary>
        /// For a non-ring item it returns the item's component. For a ring it returns 8 or 9 based
        /// on its position among the equipped rings. It returns -1 when the guid is not an
        /// equipment entry.
        /// </summary>
        public int GetEquipComponetByGuId(long lGuid)
        {
            bool flag = false;
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (m_Items[i].m_vEquipInfo == null)
                {
                    flag = m_Items[i].GetEquipAttrTab != null;
                }
                else
                {
                    flag = true;
                }
                if (flag && m_Items[i].m_nItemGuid == lGuid)
                {
                    if ((m_Items[i].m_vEquipInfo ?? m_Items[i].GetEquipAttrTab).Component == 8)
                    {
                        List<CItem> rings = GetEquipedRings();
                        // The finally block returns the ring list to the pool on every path,
                        // including the early returns. With three or more rings nothing is
                        // returned here, and the outer scan goes on.
                        try
                        {
                            //只有1枚戒指
                            if (rings.Count == 1)
                            {
                                return 8;
                            }
                            else if (rings.Count == 2)
                            {
                                for (int j = 0; j < rings.Count; j++)
                                {
                                    if (rings[j].m_nItemGuid == lGuid)
                                    {
                                        //左边戒指
                                        if (j == 0)
                                        {
                                            return 8;
                                        }
                                        else
                                        {
                                            //右边戒指
                                            return 9;
                                        }
                                    }
                                }
                            }
                        }
                        finally
                        {
                            MyListPool<CItem>.Recycle(rings);
                        }
                    }
                    else
                    {
                        return (m_Items[i].m_vEquipInfo ?? m_Items[i].GetEquipAttrTab).Component;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Adds up StartCount over every list entry, valid or not.
        /// </summary>
        public int GetEquipStarCount()
        {
            int nCount = 0;
            for (int i = 0; i < m_Items.Count; i++)
            {
                nCount = nCount + m_Items[i].StartCount;
            }

            return nCount;
        }

        /// <summary>
        /// Exchange sort by remaining time, shortest first, done in place on the list. The indexes
        /// hold references and not positions, so they need no update.
        /// </summary>
        public void SortTmpItem()
        {
            CItem tmpItem = null;

            for (int i = 0; i < m_Items.Count; i++)
            {
                for (int j = i + 1; j < m_Items.Count; j++)
                {
                    if (m_Items[j].GetTmpItemRemainTime() < m_Items[i].GetTmpItemRemainTime())
                    {
                        tmpItem = m_Items[j];
                        m_Items[j] = m_Items[i];
                        m_Items[i] = tmpItem;
                    }
                }
            }
        }

        /// <summary>
        /// Updates the indexed object in place. An unknown guid is ignored.
        /// </summary>
        public void UpdateItemUseCount(long vGuid, int vCount)
        {
            CItem tmp = GetItemByGuid(vGuid);
            if (tmp != null)
            {
                tmp.ItemUseCount = vCount;
            }
        }

        public void SyncDiamondCuiLianLevel(long lGuid, int nLevel)
        {
            CItem vTmpItem = GetItemByGuid(lGuid);

            if (vTmpItem != null)
            {
                vTmpItem.CuiLianLevel = nLevel;
            }
        }

        /// <summary>
        /// Builds a new list that is not pooled, holding the entries whose common table allows
        /// batch use and sending.
        /// </summary>
        public List<CItem> GetBagGiftItemList()
        {
            List<CItem> tmpList = new List<CItem>();

            for (int i = 0; i < m_Items.Count; i++)
            {
                if (m_Items[i].GetCommonItemTab != null &&
                    m_Items[i].GetCommonItemTab.IsCanBatchUse  &&
                    m_Items[i].GetCommonItemTab.SendLicense)
                {
                    tmpList.Add(m_Items[i]);
                }
            }

            return tmpList;
        }

        /// <summary>
        /// Every entry that is added must pass through here so that id lookups and counts see it. A
        /// missing id gets a fresh pooled list. The same entry added twice appears twice in its id
        /// list.
        /// </summary>
        void AddToDic(CItem item)
        {
            m_itemguidDict[item.ItemGuid] = item;
            if (!mDict.ContainsKey(item.ItemId))
            {
                mDict[item.ItemId] = MyListPool<CItem>.Get();
            }
            mDict[item.ItemId].Add(item);
        }

        /// <summary>
        /// Finds the entry through the guid index to get its id. It removes the first matching guid
        /// from that id's list, and recycles the list and drops the key once the list is empty. The
        /// guid key is removed in every case.
        /// </summary>
        void RemveFromDict(long itemGuid)
        {
            CItem item;
            if (m_itemguidDict.TryGetValue(itemGuid, out item))
            {
                List<CItem> lst;
                if (mDict.TryGetValue(item.ItemId, out lst))
                {
                    int removeIdx = -1;
                    for (int i = 0; i < lst.Count; i++)
                    {
                        if (lst[i].m_nItemGuid == itemGuid)
                        {
                            removeIdx = i;
                            break;
                        }
                    }
                    if (removeIdx != -1)
                    {
                        lst.Remove(lst[removeIdx]);
                    }
                    if (lst.Count <= 0)
                    {
                        mDict.Remove(item.ItemId);
                        MyListPool<CItem>.Recycle(lst);
                    }
                }
            }
            m_itemguidDict.Remove(itemGuid);
        }

        /// <summary>
        /// Empties both indexes but leaves m_Items unchanged, so callers clear the list alongside
        /// it.
        /// </summary>
        void ClearDict()
        {
            m_itemguidDict.Clear();
            mDict.Clear();
        }
    }
}
