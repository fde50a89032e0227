/*
 * Collects the direct child GameObjects of NGUI layout containers into new lists, in transform
 * order. The scroll-view variant first finds a UITable or UIGrid anywhere under the view,
 * preferring the table. It then reads that container's children the same way the table and grid
 * variants do.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LantaDor
{
    public class RandyLNGUITools
    {
        //获取滚动表格的所有节点对象
        public static List<GameObject> GetScrollViewAllChildObjList(UIScrollView scroll_view)
        {
            GameObject scrollViewGo = scroll_view.gameObject;

            object tableOrGrid = null;
            // When the view holds neither a table nor a grid, this returns null rather than an
            // empty list, so callers must check for null.
            if (null == scrollViewGo.GetComponentInChildren<UITable>() &&
                null == scrollViewGo.GetComponentInChildren<UIGrid>())
            {
                return null;
            }

            tableOrGrid = scrollViewGo.GetComponentInChildren<UITable>();

            if (tableOrGrid == null)
            {
                tableOrGrid = scrollViewGo.GetComponentInChildren<UIGrid>();
            }

            List<GameObject> childObjList = new List<GameObject>();
            // The variable is typed object, so it is cast to MonoBehaviour to reach the
            // container's transform.
            Transform tmpTableOrGridTransform = (tableOrGrid as MonoBehaviour).transform;

            for (int i = 0; i < tmpTableOrGridTransform.childCount; i++)
            {
                Transform tmpTransform = tmpTableOrGridTransform.GetChild(i);
                childObjList.Add(tmpTransform.gameObject);
            }

            return childObjList;
        }


        //获取表格的所有节点对象
        public static List<GameObject> GetTableAllChildObjList(UITable table)
        {
            // Unlike the scroll-view variant, this never returns null; a table with no children
            // gives an empty list.
            List<GameObject> childObjList = new List<GameObject>();

            Transform tranTable = table.transform;
            for (int i = 0; i < tranTable.childCount; i++)
            {
                Transform tmp_tran = tranTable.GetChild(i);
                childObjList.Add(tmp_tran.gameObject);
            }

            return childObjList;
        }

        //获取格子的所有节点对象
        public static List<GameObject> GetGridAllChildObjList(UIGrid grid)
        {
            List<GameObject> childObjList = new List<GameObject>();
            Transform tranGrid = grid.transform;

            for (int i = 0; i < tranGrid.childCount; i++)
            {
                Transform tmpTran = tranGrid.GetChild(i);
                childObjList.Add(tmpTran.gameObject);
            }

            return childObjList;
        }
    }
}
