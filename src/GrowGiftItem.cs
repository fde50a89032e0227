/*
 * Shows one reward row of the grow gift list. The row has a day label, a set of item slots filled
 * from the row's ItemIDList and ItemNumList, and one of three status widgets chosen by the state
 * code. Awake caches the widgets by their AttributeList index. After that, Init may be called
 * again and again on a reused row. The claim button sends the ID stored by the last Init call.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class GrowGiftItem : ComponentBase
{
    private Transform m_itemShowRoot;
    private UILabel m_dayDescLabel;
    private UIButton m_lingQuBtn;
    private GameObject m_alreadyGetBtn;
    private GameObject m_canNotGetBtn;
    /// <summary>
    /// Computed once in Awake and passed to every ChangeItem call, so all slots use the same
    /// show-type bits.
    /// </summary>
    int bitNum;
    /// <summary>
    /// Set only by Init. Before the first Init it holds the int default 0, and that is the value a
    /// claim click would send.
    /// </summary>
    private int m_id;

    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(16000);
        InitInspector();
        OnEnable();
    }

    void InitInspector()
    {
        AttributeList attrList = GetAttrList();

        // These indexes follow the order of the prefab's AttributeList, so reordering the prefab's
        // lists changes which widget each field gets.
        m_itemShowRoot = attrList.m_lstGameObj[0].transform;
        m_alreadyGetBtn = attrList.m_lstGameObj[1];
        m_canNotGetBtn = attrList.m_lstGameObj[2];

        m_dayDescLabel = attrList.m_lstLabel[0];

        m_lingQuBtn = attrList.m_lstUIButton[0];
        m_lingQuBtn.onClick.Add(new EventDelegate(OnLingQuBtnClick));
    }

    public void Init(Tab_GrowUpBag data, int state)
    {
        m_id = data.ID;
        m_dayDescLabel.text = StrDictionary.GetClientDictionaryString(30030204, data.Days);
        for (int i = 0; i < m_itemShowRoot.childCount; ++i)
        {
            Transform child = m_itemShowRoot.GetChild(i);
            // Slots past the item count are hidden. For example, with 5 children and 3 items,
            // slots 3 and 4 are turned off. ItemNumList is read at the same index, so it must be
            // at least as long as ItemIDList wherever an ID is positive.
            if (i + 1 > data.ItemIDList.Count)
            {
                child.gameObject.SetActive(false);
            }
            else if (data.ItemIDList[i] > 0)
            {
                if (!child.gameObject.activeSelf)
                {
                    child.gameObject.SetActive(true);
                }
                // Reuses the UIItemCtrl already on the slot, or adds one, so a row refilled by
                // Init does not stack components.
                UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(child.gameObject);
                CItem item = new CItem();
                item.ItemId = data.ItemIDList[i];
                item.ItemCount = data.ItemNumList[i];
                itemCtrl.ChangeItem(item, bitNum);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }

        // A state outside 0 to 2 leaves all three widgets as the previous Init call set them.
        switch (state)
        {
            case 0://不可领取 //0-未达到领取条件 1-可领取 2-已领取
                m_lingQuBtn.gameObject.SetActive(false);
                m_alreadyGetBtn.SetActive(false);
                m_canNotGetBtn.SetActive(true);
                break;
            case 1:
                m_lingQuBtn.gameObject.SetActive(true);
                m_alreadyGetBtn.SetActive(false);
                m_canNotGetBtn.SetActive(false);
                break;
            case 2:
                m_lingQuBtn.gameObject.SetActive(false);
                m_alreadyGetBtn.SetActive(true);
                m_canNotGetBtn.SetActive(false);
                break;
            default:
                break;
        }
    }

    void OnLingQuBtnClick()
    {
        // Nothing in the row changes here. Its widgets change only when GrowGiftPanel calls Init
        // on it again.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_ChengZhangLibao_Ask msg = new CG_ChengZhangLibao_Ask();
        msg.IdData = m_id;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
