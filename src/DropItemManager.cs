/*
 * Picks up items dropped on the ground, one sub-item at a time. Pickable drops are registered by
 * server ID. BeginPickDropItem copies them into PickingItems, sorted by 2D distance to the main
 * player with the nearest first. Two cursors then walk the items and their sub-items, and the main
 * player is asked to move to the first sub-item that is still eligible. IsPicking becomes true
 * once the player is moving. PickNextDropItem resumes the walk from the saved cursors, and running
 * off the end of the list calls StopPick.
 */
using System.Collections.Generic;
using Games.LogicObj;
using UnityEngine;

public class DropItemManager : Singleton<DropItemManager>
{
    public bool IsPicking { get; set; }

    public void AddDropItemCanPickup(Obj_DropItem vObjDropItem)
    {
        // A null drop, one that cannot be picked, or a server ID already present is ignored, so
        // the first registration for an ID wins.
        if (vObjDropItem != null
            && vObjDropItem.IsCanPick
            && !DropItemsCanPickup.ContainsKey(vObjDropItem.ServerID))
        {
            DropItemsCanPickup.Add(vObjDropItem.ServerID, vObjDropItem);
        }
    }

    public void RemoveDropItem(int nServerId)
    {
        // Removing an unknown ID does nothing; an item already copied into PickingItems stays
        // there until the next BeginPickDropItem.
        if (DropItemsCanPickup.ContainsKey(nServerId))
        {
            DropItemsCanPickup.Remove(nServerId);
        }
    }

    /// <summary>
    /// 尝试拾取地上物品
    /// </summary>
    public bool BeginPickDropItem()
    {
        // Both cursors restart at zero so the walk begins again from the nearest drop.
        m_nCurrentDropIndex = 0;
        m_nCurrentSubDropIndex = 0;
        PickingItems.Clear();
        foreach (int nItemId in DropItemsCanPickup.Keys)
        {
            Obj_DropItem vDropItem = DropItemsCanPickup[nItemId];
            if (vDropItem != null)
            {
                PickingItems.Add(vDropItem);
            }
        }
        // The list is sorted in place with DropComparer, so index 0 is the drop closest to the
        // main player at sort time.
        PickingItems.Sort((x, y) => { return DropComparer(x, y); });
        return FindDropItemToPick();
    }

    private bool FindDropItemToPick()
    {
        if (PickingItems != null && PickingItems.Count > 0)
            while (m_nCurrentDropIndex < PickingItems.Count)
            {
                Obj_DropItem vCurDropItem = PickingItems[m_nCurrentDropIndex];
                // The sub-item search moves the sub cursor itself; a failure means this drop has
                // nothing left, so the sub cursor resets and the next drop is tried.
                if (FindSubDropItemToPick(vCurDropItem))
                {
                    return true;
                }
                else
                {
                    m_nCurrentSubDropIndex = 0;
                    m_nCurrentDropIndex ++;
                }
            }

        if (PickingItems == null || m_nCurrentDropIndex >= PickingItems.Count)
        {
            StopPick();
        }
        return false;
    }

    private bool FindSubDropItemToPick(Obj_DropItem vDropItem)
    {
        if (vDropItem != null && vDropItem.SubDropItems != null)
            while (m_nCurrentSubDropIndex < vDropItem.SubDropItems.Length)
            {
                Obj_SubDropItem vSubDropItem = vDropItem.SubDropItems[m_nCurrentSubDropIndex];
                // A sub-item qualifies only if it still exists, is not already in the bag, has had
                // no message sent and is active in the scene.
                if (vSubDropItem != null && vSubDropItem.gameObject != null && vSubDropItem.IsEnterBag == false && vSubDropItem.IsSendMsg == false && vSubDropItem.gameObject.activeSelf)
                {
                    Obj_MainPlayer vMainPlayer = ObjManager.Instance.MainPlayer;
                    if (vMainPlayer != null)
                    {
                        vMainPlayer.RequestMoveTo(vSubDropItem.transform.position);
                        // If the move request does not leave the player moving, this sub-item is
                        // passed over and the scan goes on to the next one.
                        if (vMainPlayer.IsMoving)
                        {
                            IsPicking = true;
                            return true;
                        }
                    }
                }
                m_nCurrentSubDropIndex++;
            }
        return false;
    }

    public void PickNextDropItem()
    {
        // The cursors are not advanced first, so the sub-item targeted last is checked again; it
        // is skipped once it has entered the bag, had its message sent or been deactivated.
        FindDropItemToPick();
    }

    private System.Collections.IEnumerator PickOnNextFrame()
    {
        yield return new WaitForSeconds(0.2f);

        LogModule.ErrorLog("pick next", new object[0]);
        if (this.IsPicking)
        {
            m_nCurrentSubDropIndex++;
            FindDropItemToPick();
        }
    }

    public void StopPick()
    {
        IsPicking = false;
    }

    /// <summary>
    /// 拾取距离最近的物品
    /// </summary>
    public int DropComparer(Obj_DropItem x, Obj_DropItem y)
    {
        // If the player or either item is null, the pair counts as equal (0) and keeps no
        // particular order.
        Obj_MainPlayer vMainPlayer = ObjManager.Instance.MainPlayer;
        if (vMainPlayer != null
            && x != null
            && y != null)
        {
            float fDistance0 = Garrevex.MyUtility.GetDistance2D(x.Position, vMainPlayer.Position);
            float fDistance1 = Garrevex.MyUtility.GetDistance2D(y.Position, vMainPlayer.Position);
            // The distances are compared directly, so any difference orders the items; for
            // example 3.2 sorts before 3.9.
            return fDistance0.CompareTo(fDistance1);
        }
        return 0;
    }

	#region    //--Field----------------
	/// <summary>
	/// This cursor and the sub-item cursor below are shared state between FindDropItemToPick and
	/// FindSubDropItemToPick and persist between calls.
	/// </summary>
	private int							m_nCurrentDropIndex = 0;			//当前拾取物品的索引
	private int							m_nCurrentSubDropIndex = 0;			//当前拾取物品组件的索引																 
	/// <summary>
	/// Keyed by ServerID, and filled only through AddDropItemCanPickup.
	/// </summary>
	public Dictionary<int, Obj_DropItem> DropItemsCanPickup = new Dictionary<int, Obj_DropItem>();
	public List<Obj_DropItem>			 PickingItems = new List<Obj_DropItem>();
	#endregion
}
