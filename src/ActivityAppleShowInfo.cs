/*
 * Fills a grid with the reward items of one row. It sets a title chosen by the row index, then
 * takes one child of the grid, by running position, for each valid id and count pair. Children
 * from the count shown onward are then deactivated and the grid is repositioned.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActivityAppleShowInfo : ComponentBase
{
    #region BindComponent

    UIGrid m_Grid;
    GameObject m_ItemInfo;
    UILabel m_Title;

    #endregion

    #region 方法集

    public override void Awake()
    {
        InitInspector();
    }

    private void InitInspector()
    {

        m_Grid = transform.Find("Grid").GetComponent<UIGrid>();
        m_ItemInfo = transform.Find("Grid/Item").gameObject;
        m_Title = transform.Find("title").GetComponent<UILabel>();

    }

    public void OnInitData(List<int> IDList,List<int> NumList,int index)
    {
        if (IDList==null||NumList==null)
        {
            return;
        }
        // Title string ids follow the row index, so index 0, 1 and 2 give 40002212, 40002213 and
        // 40002214.
        UIManager.SetLabel(m_Title, StrDictionary.GetClientDictionaryString(40002212 + index));
        int idx = 0;
        for (int i = 0; i < IDList.Count; i++)
        {
            int itemID = IDList[i];
            // NumList is read at the same index as IDList, so it needs at least as many entries.
            // An id of 0 passes the check, but a count of 0 or less skips the pair without using a
            // slot.
            int itemCount = NumList[i];
            if (itemID >= 0 && itemCount > 0)
            {
                GameObject obj = UITool.GetOrCreateGo(idx, m_Grid.transform, m_ItemInfo);
                Games.Item.CItem item = new Games.Item.CItem();
                item.ItemId = itemID;
                item.ItemCount = itemCount;
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(obj);
                itemCtrl.ChangeItem(item);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

                idx++;
            }
        }
        UITool.SetChildActiveFalse(idx, m_Grid.transform);
        m_Grid.Reposition();
    }

    #endregion

}
