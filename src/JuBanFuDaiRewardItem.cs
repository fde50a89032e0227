/*
 * Renders one reward tier row. InitItem copies the tier's tips text and fills a grid with the
 * tier's items, showing each rate as the item count. It then picks one of three states to show:
 * the claimed marker, the claim button, or the not-yet button. SetBtnState runs again whenever
 * Event_RefreshFuDaiRewardItemBtnState fires while the row is enabled. The claim button sends a
 * lottery request with action 4 and the tier's ID.
 */
using Garrevex;
using UnityEngine;

public class JuBanFuDaiRewardItem : ComponentBase
{
    private UILabel m_TopLabel;
    private UIGrid m_Grid;
    private GameObject m_Item;
    private GameObject m_HasGetObj;
    private UIButton m_GetBtn;
    private GameObject m_NotGetBtn;

    private int m_BitNum;

    GameObject itemRoot01;

    private Tab_SYHJuBaoFuDaiReward vTab;

    /// <summary>
    /// Read on every access, so each button refresh sees the current claimed list and pay count.
    /// </summary>
    private JuBaoData mJuBaoData { get { return GameManager.gameManager.PlayerDataPool.JubaoData; } }

    public override void Awake()
    {
        InitSpector();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshFuDaiRewardItemBtnState, SetBtnState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshFuDaiRewardItemBtnState, SetBtnState);
    }
    private void InitSpector()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(22000);
        AttributeList go = GetAttrList();
        m_TopLabel = go.m_lstGameObj[0].GetComponent<UILabel>();
        m_Grid = go.m_lstGameObj[1].GetComponent<UIGrid>();
        m_Item = go.m_lstGameObj[2];
        m_HasGetObj = go.m_lstGameObj[3];
        m_GetBtn = go.m_lstGameObj[4].GetComponent<UIButton>();
        m_NotGetBtn = go.m_lstGameObj[5];

        m_GetBtn.onClick.Add(new EventDelegate(GetBtnOnClick));
    }

    public void InitItem(Tab_SYHJuBaoFuDaiReward tab)
    {
        if (tab == null)
        {
            return;
        }

        vTab = tab;

        m_TopLabel.text = tab.Tips;

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
        NGUITools.HideChildren(m_Grid, itemRoot01);

        for (int i = 0; i < tab.ItemID_List.Count; i++)
        {
            // Entries with a negative ID or a negative rate are skipped. ItemRate_List is read at
            // the same index, so it needs at least as many entries as ItemID_List.
            if (tab.ItemID_List[i] >= 0 && tab.ItemRate_List[i] >= 0)
            {
                GameObject tempItem = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
                var itemCtrl = CheckAndAddComp<UIItemCtrl>(tempItem, true);
                Games.Item.CItem cItem = new Games.Item.CItem();
                cItem.ItemId = tab.ItemID_List[i];
                cItem.ItemCount = tab.ItemRate_List[i];
                itemCtrl.ChangeItem(cItem, m_BitNum);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }

        m_Grid.Reposition();

        SetBtnState();
    }

    void UpdateRedPoint()
    {
        
    }

    void SetBtnState()
    {
        // Relies on vTab having been set by InitItem. A tier already in FuDaiRewardID shows only
        // the claimed marker. Otherwise the claim button appears once the pay count reaches
        // RechargeTimes; for example, RechargeTimes 3 with two entries in PayList shows the
        // not-yet button.
        if (mJuBaoData.FuDaiRewardID().Contains(vTab.ID))
        {
            m_HasGetObj.gameObject.SetActive(true);
            m_GetBtn.gameObject.SetActive(false);
            m_NotGetBtn.gameObject.SetActive(false);
        }
        else
        {
            m_HasGetObj.gameObject.SetActive(false);

            var flag = mJuBaoData.PayList.Count >= vTab.RechargeTimes;
            m_GetBtn.gameObject.SetActive(flag);
            m_NotGetBtn.gameObject.SetActive(!flag);
        }
    }

    private void GetBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);

        CG_JuBaoFuDaiLottery_Ask sendMessage = new CG_JuBaoFuDaiLottery_Ask();
        sendMessage.Action = 4;
        // Param carries the tier ID so the request names which tier the button belongs to.
        sendMessage.Param = vTab.ID;
        NetWorkHelper.Instance.SendMessage(sendMessage);
    }

}
