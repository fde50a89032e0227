/*
 * Shows one reward page with two lists. The left grid holds reward packets filtered to the table
 * type in BaiWanHaoLiTabID and scrolls toward the first claimable one. The right list holds claim
 * records, together with a header label and a claimed-versus-total counter. Awake builds both
 * lists and then asks the server for the records. The button-update event rebuilds the right list
 * and the counters, while each packet cell refreshes itself on the same event. Cells are reused as
 * pooled children under itemRoot01.
 */
using UnityEngine;
using Garrevex;
using System.Collections.Generic;

public class BaiWanHaoLiPanel : ComponentBase
{
    private UIScrollView m_LScroll;
    private GameObject m_LItem;
    private UIGrid m_LGrid;

    private UIScrollView m_RScroll;
    private UITable m_RGrid;
    private GameObject m_RItem;

    private UILabel m_CurLevelLabel;
    private UILabel m_PacketCountLabel;

    private float m_LScrollYPos;

    /// <summary>
    /// The pool roots are created once and kept across later calls. InitAttr must run before the
    /// two list builders, which rely on the cached widgets.
    /// </summary>
    public override void Awake()
    {
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }
        InitAttr();
        InitLeft();
        InitRight();

        OnEnable();
    }

    public override void OnEnable()
    {
        GetRecord();
        CEventManager.Instance.RegisterEvent(EEventType.Event_BaiWanHaoLiBtnUpdate, InitRight);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BaiWanHaoLiBtnUpdate, InitRight);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitAttr()
    {
        AttributeList vShowList = GetAttrList();
        m_LScroll = vShowList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_LItem = vShowList.m_lstGameObj[1];
        m_LGrid = vShowList.m_lstGameObj[2].GetComponent<UIGrid>();

        m_RScroll = vShowList.m_lstGameObj[3].GetComponent<UIScrollView>();
        m_RGrid = vShowList.m_lstGameObj[4].GetComponent<UITable>();
        m_RItem = vShowList.m_lstGameObj[5];

        m_CurLevelLabel = vShowList.m_lstGameObj[6].GetComponent<UILabel>();
        m_PacketCountLabel = vShowList.m_lstGameObj[7].GetComponent<UILabel>();
    }

    private List<Tab_BaiWanHaoLi> tabList = new List<Tab_BaiWanHaoLi>();
    private GameObject itemRoot01;
    private GameObject itemRoot02;

    private void InitLeft()
    {
        // Rows whose type matches the current tab type are kept, in table order.
        List<Tab_BaiWanHaoLi> vList = DataInstance<Tab_BaiWanHaoLi>.Instance.ListData;
        tabList.Clear();
        for (int i = 0; i < vList.Count; i++)
        {
            if (vList[i].type == GameManager.gameManager.PlayerDataPool.BaiWanHaoLiTabID)
            {
                tabList.Add(vList[i]);
            }
        }

        // Existing cells are hidden and then handed back by GetChild, so a rebuild reuses objects
        // instead of growing the grid.
        NGUITools.HideChildren(m_LGrid, itemRoot01);

        int recomendIndex = -1;
        for (int i = 0; i < tabList.Count; i++)
        {
            GameObject vItem = NGUITools.GetChild(m_LGrid.gameObject, itemRoot01, m_LItem);
            BaiWanPacketLogic logic = CheckAndAddComp<BaiWanPacketLogic>(vItem);
            vItem.name = tabList[i].charLv.ToString();

            logic.IniteItem(tabList[i]);
            // Remembers the first claimable packet. An index of -1 means "none found yet"; it
            // still scrolls to the first row, since -1 / 4 is 0.
            if (logic.IsCanGet() && recomendIndex == -1)
            {
                recomendIndex = i;
            }
        }

        // Reposition and ResetPosition must run before the y position is read, so the scroll
        // target is measured from the reset top. Integer division groups indexes by four: index 9
        // gives 9 / 4 = 2, a target two cell heights past the reset y, which a spring of strength
        // 10 moves to.
        m_LGrid.Reposition();
        m_LScroll.ResetPosition();
        m_LScrollYPos = m_LScroll.transform.localPosition.y;
        Vector3 toPos = new Vector3(m_LScroll.transform.localPosition.x, recomendIndex / 4 * m_LGrid.cellHeight + m_LScrollYPos, m_LScroll.transform.localPosition.z);
        SpringPanel.Begin(m_LScroll.gameObject, toPos, 10f);
    }
    private void InitRight()
    {
        // Rebuilt from whatever record list the player data pool holds at call time; the
        // button-update event also triggers it.
        List<WELTATROBaiWanHaoLiRewardData> vList = GameManager.gameManager.PlayerDataPool.BaiWanHaoLiRecordList;
        NGUITools.HideChildren(m_RGrid, itemRoot01);
        for (int i = 0; i < vList.Count; i++)
        {
            GameObject vItem = NGUITools.GetChild(m_RGrid.gameObject, itemRoot01, m_RItem);
            UILabel vLabel = vItem.GetComponent<UILabel>();
            if (vLabel != null)
            {
                // Each line formats the record's name together with the reward text from
                // GetRecordItem.
                vLabel.text = StrDictionary.GetClientDictionaryString(30001213, vList[i].Name, GetRecordItem(vList[i]));
            }
        }

        m_RGrid.Reposition();
        m_RScroll.ResetPosition();

        SetCount();
    }

    /// <summary>
    /// Returns the first reward item's name, then "*", then its count, e.g. a row giving 5 of an
    /// item yields the name followed by *5. It returns an empty string when the record, the table
    /// row or the item is missing.
    /// </summary>
    string GetRecordItem(WELTATROBaiWanHaoLiRewardData vData)
    {
        string res = "";
        if (vData == null)
        {
            return res;
        }

        Tab_BaiWanHaoLi vTab = DataInstance<Tab_BaiWanHaoLi>.Instance.GetDataById(vData.RewardIndex);
        if (vTab != null)
        {
            Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vTab.RewardItemIdList[0]);
            if (vItem != null)
            {
                res = vItem.Name + "*" + vTab.RewardItemNumList[0];
            }
        }
        return res;
    }

    void SetCount()
    {
        // The first label shows level for type 1 and total login days for type 2; any other type
        // leaves its text unchanged. The counter sums over every table row, both types together.
        if (GameManager.gameManager.PlayerDataPool.BaiWanHaoLiTabID == 1)
        {
            m_CurLevelLabel.text = StrDictionary.GetClientDictionaryString(30001210, GameManager.gameManager.PlayerDataPool.AttrData.Level);
        }
        else if (GameManager.gameManager.PlayerDataPool.BaiWanHaoLiTabID == 2)
        {
            m_CurLevelLabel.text = StrDictionary.GetClientDictionaryString(30001211, GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalLoginDays));
        }
        m_PacketCountLabel.text = StrDictionary.GetClientDictionaryString(30001212, GetHasPacketCount(), GetAllPacketCount());
    }

    /// <summary>
    /// Sums RewardShowItemId over all rows, whatever their type or claim state.
    /// </summary>
    int GetAllPacketCount()
    {
        List<Tab_BaiWanHaoLi> vList = DataInstance<Tab_BaiWanHaoLi>.Instance.ListData;
        int res = 0;
        for (int i = 0; i < vList.Count; i++)
        {
            res += vList[i].RewardShowItemId;
        }
        return res;
    }

    /// <summary>
    /// Adds a row's RewardShowItemId once for each time its Id appears in the claimed list. Claimed
    /// rows worth 100 and 200 give 300, and a duplicated Id is counted twice.
    /// </summary>
    int GetHasPacketCount()
    {
        int res = 0;

        List<int> itemList = GameManager.gameManager.PlayerDataPool.BaiWanHaoLiRewardList;
        List<Tab_BaiWanHaoLi> vList = DataInstance<Tab_BaiWanHaoLi>.Instance.ListData;
        for (int i = 0; i < vList.Count; i++)
        {
            for (int j = 0; j < itemList.Count; j++)
            {
                if (vList[i].Id == itemList[j])
                {
                    res += vList[i].RewardShowItemId;
                }
            }
        }
        return res;
    }

    /// <summary>
    /// Uses the same request the packet button sends, but with RewardIndex 0 instead of a row Id.
    /// </summary>
    private void GetRecord()
    {
        CG_GetBaiWanHaoLiReward_Ask vReq = new CG_GetBaiWanHaoLiReward_Ask();
        vReq.RewardIndex = 0;
        NetWorkHelper.Instance.SendMessage(vReq);
    }
}
