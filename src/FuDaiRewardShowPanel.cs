/*
 * Shows the items handed over with Event_InitFuDaiShowPanel one at a time. Init turns the incoming
 * ID list into CItem objects whose count is the row's ItemRate, keeps those rates in the parallel
 * list vStrNum, and starts a repeating 0.2-second timer. On each tick ShowItem takes the next
 * pooled grid child, fills it, plays a sound and advances nIndex; once the list is used up, it
 * removes the timer. The event listener is added while the component is enabled and dropped on
 * disable or destroy, and the OK button closes the UI.
 */
using UnityEngine;
using System.Collections.Generic;
using Garrevex;
using Games.Item;
public class FuDaiRewardShowPanel : ComponentBase
{
    //用于放置宝箱道具的Grid
    private UIGrid m_Grid;

    private UIGrid m_BottleGrid;
    private GameObject m_BottlePreb;

    private GameObject m_normalBtnGroup;//可重置的按钮组
    private GameObject m_selectBtnGroup;//道具抽奖按钮组

    //宝箱道具模板
    private GameObject m_TreasureShowItem;

    /// <summary>
    /// Position in vItemList of the next item ShowItem will reveal; Init resets it to 0.
    /// </summary>
    int nIndex;
    List<CItem> vItemList;

    /// <summary>
    /// Rate shown beside each item, kept index-aligned with vItemList.
    /// </summary>
    List<int> vStrNum;

    GameObject itemRoot01;
    GameObject itemRoot02;

    public override void Awake()
    {
        vItemList = new List<CItem>();
        vStrNum = new List<int>();

        AttributeList go = GetAttrList();
        //获取脚本组件
        m_Grid = go.m_lstGameObj[0].GetComponent<UIGrid>();
        m_TreasureShowItem = go.m_lstGameObj[1];
        m_BottleGrid = go.m_lstGameObj[2].GetComponent<UIGrid>();
        m_BottlePreb = go.m_lstGameObj[3];
        m_normalBtnGroup = go.m_lstGameObj[4];
        m_selectBtnGroup = go.m_lstGameObj[5];
        go.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickOk));

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        // Awake registers the Init handler straight away by calling OnEnable itself.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<int>>(EEventType.Event_InitFuDaiShowPanel, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<int>>(EEventType.Event_InitFuDaiShowPanel, Init);
    }

    public override void OnDestroy()
    {
        AttributeList go = transform.GetComponent<AttributeList>();

        for (int i = 0; i < 3; i++)
        {
            // Clears the click handlers of the first three buttons in the attribute list, then
            // drops the event listener before the references are released.
            Utils.RemoveButtonOnClickEnvent(go.m_lstUIButton[i]);
        }

        OnDisable();

        m_Grid = null;
        m_TreasureShowItem = null;
        vItemList = null;
        vStrNum = null;
    }


    //整理数据，读出道具及其概率显示，并且逐个显示列表。
    public void Init(List<int> ItemList)
    {
        vItemList.Clear();
        vStrNum.Clear();
        // Hides the grid's children from an earlier list, and resetting nIndex makes the reveal
        // start again from the first item.
        NGUITools.HideChildren(m_Grid,itemRoot01 ,0);
        nIndex = 0;

        if (ItemList == null)
        {
            LogModule.DebugLog("后端传过来的道具为空。");
            return;
        }

        for (int i = 0; i < ItemList.Count; i++)
        {
            var cItem = new CItem();
            cItem.ItemId = ItemList[i];

            // Items with no table row are still shown, with a rate entry of 0, so vStrNum stays as
            // long as vItemList for ShowItem's index into it.
            var row = DataInstance<Tab_SYHJuBaoFuDaiItem>.Instance.GetDataById(ItemList[i]);
            if (row != null)
            {
                cItem.ItemCount = row.ItemRate;
            }
            vStrNum.Add(cItem.ItemCount);

            vItemList.Add(cItem);
        }

        // A list that is empty but not null closes UI 562 without starting the timer. A null list
        // only logs and leaves the panel as it is.
        if (vItemList.Count == 0)
        {
            UIManager.CloseUI(562);
            return;
        }

        // A single item sits at the grid origin. Two or more items start from the fixed offset,
        // and the grid lays them out from there.
        if (vItemList.Count == 1)
        {
            m_Grid.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            m_Grid.transform.localPosition = new Vector3(-288, 82, 0);
        }

        // Stops any reveal still running from a previous Init before starting a new one, so an
        // earlier timer does not keep advancing nIndex.
        RemoveTimer(m_TimerNum);
        m_TimerNum = CreateAndAddTimer(0.0f, 0.2f, -1, false, this.ShowItem);

        m_normalBtnGroup.SetActive(false);
    }

    /// <summary>
    /// Insertion sort that orders idList ascending and moves each rate together with its ID,
    /// keeping equal IDs in their input order. For example, ids [30, 10, 20] with rates [3, 1, 2]
    /// become [10, 20, 30] and [1, 2, 3]. rateList must be at least as long as idList, and an empty
    /// list is returned untouched.
    /// </summary>
    void SortList(ref List<int>idList, ref List<int>rateList)
    {
        if (idList.Count < 1 || rateList.Count < 1)
        {
            return;
        }
        for (int i = 1; i < idList.Count; i++)
        {
            int value = idList[i]; // 当前待插入的gid
            int value2= rateList[i];
            int j = i - 1;

            while (j >= 0 && idList[j] > value)
            {
                idList[j + 1] = idList[j]; // 将大于value的元素向后移动
                rateList[j + 1] = rateList[j];
                j--;
            }

            idList[j + 1] = value; // 插入value到正确的位置
            rateList[j+1] = value2;
        }
    }
    //逐个显示道具
    public void ShowItem(object o)
    {
        // Once every item is shown, the following tick removes the timer, so the last item appears
        // one interval before the timer stops.
        if (nIndex >= vItemList.Count)
        {
            RemoveTimer(m_TimerNum);
            return;
        }

        GameObject tempItem = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_TreasureShowItem);
        var treasureShowItem = CheckAndAddComp<TreasureShowItem>(tempItem, true);
        treasureShowItem.Init(vItemList[nIndex], vStrNum[nIndex]);

        m_Grid.Reposition();

        nIndex = nIndex + 1;

        // The effect is created only when EffectPoint has no children, so a pooled item reused by
        // a later Init does not receive a second copy.
        var Kongjian = tempItem.transform.Find("EffectPoint").gameObject;
        if (Kongjian.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_tip", Kongjian, 0, "BG_UI_baoxiang_03", 5000, null, false);
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22013, 1);
    }

    public void OnClickOk()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1);
        UIManager.CloseUI(840);
    }

    private int m_TimerNum = -1;
}
