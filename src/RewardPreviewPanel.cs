/*
 * Fills a reward preview from the Tab_SYHQiYuanBaoGe row whose Param matches the server's refresh
 * type. Init builds the panel once and is guarded by m_Init. The first six ids feed either a grid
 * of big rewards or a single fallback big item, and ids from index 6 onward fill a recycled
 * scrolling grid. Closing only hides the root, so the built contents persist.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class RewardPreviewPanel : ComponentBase
{
    GameObject ItemCtrlPrefab;

    UIItemCtrl m_BigRewardItem1;
    UIItemCtrl m_BigRewardItem2;

    UIGrid m_Table;

    UIScrollView m_ScrollView;

    GameObject itemRoot01;

    /// <summary>
    /// Set at the end of Init; later calls return at once, so the panel is not rebuilt if the
    /// server's refresh type changes.
    /// </summary>
    private bool m_Init = false;

    UIGrid m_bigRewardGrid;

    void InitInspector()
    {
        AttributeList m_AttrList = GetAttrList();
        m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickClose)));
        ItemCtrlPrefab = m_AttrList.m_lstGameObj[0];

        m_BigRewardItem1 = CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[1]);
        m_BigRewardItem2 = CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[2]);
        m_Table = m_AttrList.m_lstGameObj[3].GetComponent<UIGrid>();

        m_ScrollView = m_AttrList.m_lstGameObj[4].GetComponent<UIScrollView>();
        m_bigRewardGrid = m_AttrList.m_lstGameObj[5].GetComponent<UIGrid>();
    }

    /// <summary>
    /// itemRoot01 is created here after InitInspector, and Init relies on it as the parking node
    /// for recycled slots.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        OnEnable();

        Start();

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    void Start()
    {
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    void OnClickClose()
    {
        SetRootObjActive(false);
    }

    public void Init()
    {
        if (m_Init)
            return;

        // Stops at the first row whose Param matches the server refresh type; if none matches, the
        // last row read stays selected.
        Tab_SYHQiYuanBaoGe zeroArray = null;
        var mListTable = DataInstance<Tab_SYHQiYuanBaoGe>.Instance.ListData;

        for (int i = 0; i < mListTable.Count; i++)
        {
            var item = mListTable[i];
            int vID = item.ID;
            zeroArray = item;
            if (zeroArray.Param == GameManager.gameManager.ServerCfg.QiYuanBaoGeFreshType)
            {
                break;
            }
        }

        // When the second id is positive, every non-negative id among the first six fills the next
        // grid child in order and the remaining children are hidden. Example: ids a, b, -1, c, -1,
        // -1 fill three children. The grid needs at least as many children as there are such ids.
        if (zeroArray.ItemIdList[1] > 0)
        {
            int itemCount = 0;
            for (int i = 0; i < 6; i++)
            {
                if (zeroArray.ItemIdList[i] >= 0)
                {
                    GameObject trIcon = m_bigRewardGrid.transform.GetChild(itemCount).gameObject;
                    if (!trIcon.activeSelf)
                        trIcon.SetActive(true);
                    CItem mSquare = new CItem();
                    UIItemCtrl mSquareCtrl = CheckAndAddComp<UIItemCtrl>(trIcon);
                    mSquare.ItemId = zeroArray.ItemIdList[i];
                    mSquare.ItemCount = zeroArray.ItemNumList[i];
                    mSquareCtrl.ChangeItem(mSquare, Utils.GetBitNumOfItemShowTypeList((int)ItemShowPosType.QiYuanResult));
                    mSquareCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                    mSquareCtrl.SetItemQuality();
                    ++itemCount;
                }
            }
            for (int i = itemCount; i < m_bigRewardGrid.transform.childCount; i++)
            {
                m_bigRewardGrid.transform.GetChild(i).gameObject.SetActive(false);
            }
            m_bigRewardGrid.Reposition();
        }
        else
        {
            CItem mSquare = new CItem();
            mSquare.ItemId = 103055001;
            mSquare.ItemCount = zeroArray.ItemNumList[0];
            m_BigRewardItem1.ChangeItem(mSquare, Utils.GetBitNumOfItemShowTypeList((int)ItemShowPosType.QiYuanResult));
            m_BigRewardItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_BigRewardItem1.SetItemQuality();

            m_BigRewardItem1.gameObject.transform.localPosition = new Vector3(0, 156f, 0);
            m_BigRewardItem2.SetRootObjActive(false);
        }

        // Parks the table's existing children under itemRoot01 so GetChild reuses them.
        NGUITools.HideChildren(m_Table.gameObject, itemRoot01);

        // Every id from index 6 that is not -1 gets a slot, with its count at the same index of
        // ItemNumList.
        for (int i = 6; i < zeroArray.ItemIdList.Count; i++)
        {
            if (zeroArray.ItemIdList[i] != -1)
            {
                GameObject item = NGUITools.GetChild(m_Table.gameObject, itemRoot01, ItemCtrlPrefab);
                UIItemCtrl mSquareCtrl = CheckAndAddComp<UIItemCtrl>(item);
                CItem mSquare = new CItem();
                mSquare.ItemId = zeroArray.ItemIdList[i];
                mSquare.ItemCount = zeroArray.ItemNumList[i];
                mSquareCtrl.ChangeItem(mSquare, Utils.GetBitNumOfItemShowTypeList((int)ItemShowPosType.QiYuanResult));
                mSquareCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                mSquareCtrl.SetItemQuality();
            }
        }

        m_Table.Reposition();
        m_ScrollView.ResetPosition();

        m_Init = true;
    }
}
