/*
 * Fills a reward preview for one stage when the TianDaoShengYuan drop-box event arrives with a
 * stage index. The index selects a description row and a reward row. The grid is emptied except
 * for its template item, and one cloned item view is added per positive item ID. Widgets are
 * looked up lazily on the first event, and the item display bits are computed once in Awake.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class TianDaoShengYuanDropBox : ComponentBase
{
    private UILabel m_MiaoSuLabel;

    private UIGrid m_Grid;

    private GameObject m_Item;

    private AttributeList list;

    private UICommonTitle m_ComTitle;

    private int bitNum;

    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(10400);
        OnEnable();
    }

    public override void OnDestroy()
    {
        OnDisable();
        m_MiaoSuLabel = null;
        m_Grid = null;
        m_Item = null;
        list = null;
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_TianDaoShengYuanDropBox, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_TianDaoShengYuanDropBox, Init);
    }

    /// <summary>
    /// Runs once; the list field doubles as the already-initialised marker.
    /// </summary>
    private void InitAttr()
    {
        if (!(list != null))
        {
            list = GetAttrList();
            m_MiaoSuLabel = list.m_lstGameObj[0].GetComponent<UILabel>();
            m_Grid = list.m_lstGameObj[1].GetComponent<UIGrid>();
            m_Item = list.m_lstGameObj[2];
            m_ComTitle = this.CheckAndAddComp<UICommonTitle>(list.m_lstGameObj[3]);
            m_ComTitle.Init(376, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        }
    }

    public void Init(int nIndex)
    {
        InitAttr();
        // Reward rows are numbered stage*100 plus a slot, and slot 6 is read here; for example,
        // nIndex 3 reads row 206.
        Tab_TianDaoShengYuanReward dataById = DataInstance<Tab_TianDaoShengYuanReward>.Instance.GetDataById((nIndex - 1) * 100 + 6);
        Tab_TianDaoShengYuan dataById2 = DataInstance<Tab_TianDaoShengYuan>.Instance.GetDataById(nIndex);
        if (dataById == null || dataById2 == null)
        {
            LogModule.ErrorLog("TianDaoSHengYuanTab Error: Id =" + ((nIndex - 1) * 100 + 6).ToString());
            return;
        }
        m_MiaoSuLabel.text = StrDictionary.GetClientDictionaryString(dataById2.LabelStrId);
        // Walks backwards because children are detached while iterating. Detaching before Destroy
        // keeps the deferred-destroyed objects out of the Reposition below, and the template
        // m_Item is kept for cloning.
        for (int j = m_Grid.transform.childCount - 1; j >= 0; j--)
        {
            Transform child = m_Grid.transform.GetChild(j);
            if (child.gameObject != m_Item)
            {
                child.parent = null;
                Destroy(child.gameObject);
            }
        }
        for (int i = 0; i < dataById.ItemIDList.Count; i++)
        {
            if (dataById.ItemIDList[i] > 0)
            {
                // Adds new children for this stage; earlier ones were removed above.
                GameObject gameObject = NGUITools.AddChild(m_Grid.gameObject, m_Item);
                CItem cItem = new CItem();
                cItem.ItemId = dataById.ItemIDList[i];
                // ItemNumList is read at the same index as ItemIDList.
                cItem.ItemCount = dataById.ItemNumList[i];
                cItem.BindFlag = true;
                UIItemCtrl cComp = this.CheckAndAddComp<UIItemCtrl>(gameObject);
                cComp.gameObject.SetActive(value: true);
                cComp.ChangeItem(cItem, bitNum);
                cComp.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
        m_Grid.Reposition();
    }
}
