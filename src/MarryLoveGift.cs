/*
 * Shows a close button and a grid of items from row 5 of Tab_MarryShowItem. Each id other than -1
 * goes into the next grid child in order, leftover children are hidden, and the grid is
 * repositioned. Awake binds the widgets and fills the grid once.
 */
using UnityEngine;
using Garrevex;
using Games.Item;

public class MarryLoveGift : ComponentBase
{
    private UIGrid m_Gird;
    private int m_BitNum;
    public UILabel m_TimeLabel;


    public override void Awake()
    {
        this.InitAttr();
        this.InitItemList();
    }

    private void InitAttr()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.EISType_AwardText);
        AttributeList temAttrList = GetAttrList();
        m_Gird = temAttrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_TimeLabel = temAttrList.m_lstLabel[0];
        temAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(ClosePanel));
    }

    void ClosePanel()
    {
        // Closing only deactivates the root object; nothing is sent.
        SetRootObjActive(false);
    }

    private void InitItemList()
    {
        Tab_MarryShowItem showItem = DataInstance<Tab_MarryShowItem>.Instance.GetDataById(5);
        if (showItem != null)
        {
            int tempItemCount = 0;
            Transform tran = m_Gird.transform;
            // The loop runs over every entry of the item id list.
            for (int i = 0; i < showItem.ItemIDList.Count; i++)
            {
                // An id of -1 is skipped without using a slot, so shown items stay packed from the
                // first child. The grid needs at least as many children as there are non -1 ids.
                if (showItem.ItemIDList[i] != -1)
                {
                    GameObject obj = tran.GetChild(tempItemCount).gameObject;
                    obj.SetActive(true);
                    UIItemCtrl tempCtrl = CheckAndAddComp<UIItemCtrl>(obj);
                    CItem tempItem = new CItem();
                    tempItem.ItemId = showItem.ItemIDList[i];
                    // The count is read at the same index i as the id, not at the slot index
                    // tempItemCount.
                    tempItem.ItemCount = showItem.ItemCountList[i];
                    tempCtrl.ChangeItem(tempItem, m_BitNum);
                    tempCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                    tempItemCount++;
                }
            }
            // Hides children past the last filled slot. For example, 3 valid ids in a grid of 5
            // children hide children 3 and 4.
            for (int i = tempItemCount; i < tran.childCount; i++)
            {
                tran.GetChild(i).gameObject.SetActive(false);
            }
            m_Gird.Reposition();
        }
    }
}
