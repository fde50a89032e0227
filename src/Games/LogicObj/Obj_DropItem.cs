using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using UnityEngine;

namespace Games.LogicObj
{
    /// <summary>
    /// A drop on the ground: one or more sub items the main player walks to and picks up. It can
    /// be picked while it belongs to the player; once the server deletes it and it can be
    /// deleted, it leaves the scene and the pick list.
    /// </summary>
    public class Obj_DropItem : Obj
    {
        public Obj_DropItem()
        {
            m_ObjType = GameDefine_Globe.OBJ_TYPE.OBJ_DROP_ITEM;
        }

        public Obj_SubDropItem[] SubDropItems;
        public bool CanDelete;

        private bool m_IsCanPick = true;
        public bool IsCanPick
        {
            get { return m_IsCanPick; }
            set { m_IsCanPick = value; }
        }

        /// <summary>Takes the sub items under the drop's object (each child carries one).</summary>
        public void InitSubDropItems()
        {
            if (gameObject == null)
            {
                SubDropItems = null;
                return;
            }
            Transform root = gameObject.transform;
            List<Obj_SubDropItem> items = new List<Obj_SubDropItem>();
            for (int i = 0; i < root.childCount; i++)
            {
                Obj_SubDropItem item = CheckAndAddComp<Obj_SubDropItem>(this, root.GetChild(i).gameObject);
                if (item != null)
                {
                    items.Add(item);
                }
            }
            SubDropItems = items.ToArray();
            if (m_IsCanPick)
            {
                Singleton<DropItemManager>.Instance.AddDropItemCanPickup(this);
            }
        }

        /// <summary>
        /// The server's update: the owners (pickable by the main player when there are none or it
        /// is one of them) and the positions of the sub items that were picked, which are hidden;
        /// those picked by the main player (pickupGuid) went into its bag.
        /// </summary>
        public void UpdateDropItem(List<long> ownerList, List<int> delIndexs, long pickupGuid)
        {
            Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
            if (ownerList != null)
            {
                m_IsCanPick = ownerList.Count == 0 || (mainPlayer != null && ownerList.Contains(mainPlayer.GUID));
            }
            if (delIndexs == null || SubDropItems == null)
            {
                return;
            }
            bool bByMainPlayer = mainPlayer != null && pickupGuid != -1 && pickupGuid == mainPlayer.GUID;
            for (int i = 0; i < delIndexs.Count; i++)
            {
                int nIndex = delIndexs[i];
                if (nIndex < 0 || nIndex >= SubDropItems.Length || SubDropItems[nIndex] == null)
                {
                    continue;
                }
                Obj_SubDropItem item = SubDropItems[nIndex];
                item.IsSendMsg = false;
                if (bByMainPlayer)
                {
                    item.IsEnterBag = true;
                }
                if (item.gameObject != null)
                {
                    item.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>Leaves the pick list and the scene, once the drop may be deleted.</summary>
        public void Delete()
        {
            if (!CanDelete)
            {
                return;
            }
            Singleton<DropItemManager>.Instance.RemoveDropItem(ServerID);
            Singleton<ObjManager>.Instance.RemoveObj(ServerID);
        }
    }
}
