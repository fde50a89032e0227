/*
 * Fills a reward tip for one server-opening ranking entry whenever the tip event carries its ID.
 * Grid child 0 holds the player's class-specific reward and children 1 onward follow RewardList by
 * index, so a reward's table position fixes its slot. Children are made on demand and reused
 * across events.
 */
using Garrevex;
using Games.Item;
using UnityEngine;

public class OpenKaiFuActivityTip : ComponentBase
{
    UICommonTitle m_title;

    UIGrid m_grid;
    GameObject m_itemPrefab;

    UILabel m_descLabel;

    /// <summary>
    /// Item show-type bit set in Awake and passed to every reward slot.
    /// </summary>
    int m_BitNum;

    void GetAttr()
    {
        var attr = GetAttrList();

        m_title = CheckAndAddComp<UICommonTitle>(attr.m_lstGameObj[0]);
        m_title.Init(511, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);

        m_grid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_itemPrefab = attr.m_lstGameObj[2];
        m_descLabel = attr.m_lstLabel[0];

        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOkBtn));
    }
    /// <summary>
    /// The listener is added in Awake and dropped only in OnDestroy, so events still arrive while
    /// the object is inactive.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11100);
        GetAttr();
        HandlerOnEnable();
    }

    void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenKaiFuActivityTip, Init);
    }
    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenKaiFuActivityTip, Init);
    }

    void Init(int index)
    {
        var data = DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(index);
        if (data == null)
            return;

        // The table day is shown plus one, e.g. OpenDay 0 reads as 1.
        m_descLabel.text = StrDictionary.GetClientDictionaryString(13000, data.OpenDay + 1);


        // Only the first type in TypeList supplies rewards.
        var data1 = DataInstance<Tab_KaiFuPaiHangType>.Instance.GetDataById(data.TypeList[0]);
        if (data1 == null)
            return;

        // Integer division maps the class value to a list index, e.g. 20 or 29 give 1 and 10 gives
        // 0; both RewardByJob lists need an entry there.
        var job = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;

        var rewardId = data1.RewardByJobList[job];
        if (rewardId > 0)
        {
            GameObject itemObj;
            if (m_grid.transform.childCount > 0)
            {
                itemObj = m_grid.transform.GetChild(0).gameObject;
            }
            else
            {
                itemObj = NGUITools.AddChild(m_grid.gameObject, m_itemPrefab);
            }


            itemObj.SetActive(true);

            var item1 = new CItem();
            item1.BindFlag = data1.IsBind;
            item1.ItemId = rewardId;
            item1.ItemCount = 1;
            var itemCtrl = CheckAndAddComp<UIItemCtrl>(itemObj);
            itemCtrl.ChangeItem(item1, m_BitNum);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

            itemCtrl.SetItemNameAndQualityColor(data1.RewardByJobNameList[job]);
        }
        else
        {
            // Child 0 must exist even without a class reward, since RewardList entries are pinned
            // to child i + 1; it is made if missing and hidden.
            if (m_grid.transform.childCount == 0)
                NGUITools.AddChild(m_grid.gameObject, m_itemPrefab);
            m_grid.transform.GetChild(0).gameObject.SetActive(false);
        }

        // Negative ids are skipped and their child slots hidden, and surplus children
        // from an earlier call are hidden.
        for (int i = 0; i < data1.RewardList.Count; i++)
        {
            if (data1.RewardList[i] >= 0)
            {
                GameObject itemObj;
                if (m_grid.transform.childCount > i + 1)
                {
                    itemObj = m_grid.transform.GetChild(i + 1).gameObject;
                }
                else
                {
                    itemObj = NGUITools.AddChild(m_grid.gameObject, m_itemPrefab);
                }

                itemObj.SetActive(true);

                var item2 = new CItem();
                item2.BindFlag = data1.IsBind;
                item2.ItemId = data1.RewardList[i];
                item2.ItemCount = data1.RewardNumList[i];
                var itemCtrl = CheckAndAddComp<UIItemCtrl>(itemObj);
                itemCtrl.ChangeItem(item2, m_BitNum);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

                // A table name overrides the item's own name only when non-empty.
                if(!string.IsNullOrEmpty(data1.RewardNameList[i]))
                {
                    itemCtrl.SetItemNameAndQualityColor(data1.RewardNameList[i]);
                }
            }
            else if (m_grid.transform.childCount > i + 1)
            {
                m_grid.transform.GetChild(i + 1).gameObject.SetActive(false);
            }
        }
        // Starts at RewardList.Count + 1 because child 0 is the class slot; with 3 rewards,
        // children 4 onward are hidden.
        for (int j = data1.RewardList.Count + 1; j < m_grid.transform.childCount; j++)
        {
            m_grid.transform.GetChild(j).gameObject.SetActive(false);
        }
    }

    void OnClickOkBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(511);
    }
}
