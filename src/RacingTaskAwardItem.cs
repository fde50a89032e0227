/*
 * Shows one ticket-bonus reward entry: a description formatted with today's ticket count, the
 * reward items in a grid, and then either a got mark or a claim button, active or gray. InitInfo
 * must run after Awake, which binds the widgets and caches m_BitNum. The claim button sends a
 * reward request of type 2 with the id stored by InitInfo.
 */
using Garrevex;
using UnityEngine;
public class RacingTaskAwardItem : ComponentBase
{
    private UIGrid m_AwardList;
    private GameObject m_AwardItem;
    private UIScrollView m_AwardListPanel;
    private GameObject m_GotSprite;
    private GameObject m_GrayBtn;
    private UILabel m_DescLabel;
    private GameObject m_GetBtn;
    private int missionId;
    private int m_BitNum;

    public override void Awake()
    {
        InitInspector();
    }
    public override void OnEnable()
    {
    }
    public override void OnDisable()
    {
    }
    private void InitInspector()
    {
        AttributeList _list = GetAttrList();
        m_AwardList = _list.m_lstGameObj[0].GetComponent<UIGrid>();
        m_AwardItem = _list.m_lstGameObj[1];
        m_AwardListPanel = _list.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_GotSprite = _list.m_lstGameObj[3];
        m_GrayBtn = _list.m_lstGameObj[4];

        m_DescLabel = _list.m_lstLabel[0];

        _list.m_lstUIButton[0].onClick.Add(new EventDelegate(GetBtnClick));

        m_GetBtn = _list.m_lstUIButton[0].gameObject;
        // Looked up once here and passed to every ChangeItem call in InitInfo.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(18002);
    }

    public void InitInfo(Tab_XingYuTicketBonus _XingYuTicketBonus)
    {
        if (_XingYuTicketBonus == null)
        {
            return;
        }
        missionId = _XingYuTicketBonus.ID;
        // The same count fills the description and decides whether the claim button is enabled.
        int tickNum = GameManager.gameManager.XingYuRacingManager.DayGetMenPiao();
        m_DescLabel.text = string.Format(_XingYuTicketBonus.MissionDesc, tickNum);

        int index = 0;
        GameObject oj;
        // RewardList and NumList are read in parallel, and ids of 0 or less are skipped so the
        // grid rows stay packed. Example: ids [5, 0, 7] fill rows 0 and 1 with ids 5 and 7, and
        // index ends at 2 before it goes to SetChildActiveFalse.
        for (int i = 0; i < _XingYuTicketBonus.RewardList.Count; i++)
        {
            if (_XingYuTicketBonus.RewardList[i] > 0)
            {
                oj = UITool.GetOrCreateGo(index, m_AwardList.transform, m_AwardItem);
                UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(oj);
                Games.Item.CItem item = ctrl.Item;
                // Reuses the control's existing item when it has one, clearing it before the new
                // id and count are set.
                if (item == null)
                {
                    item = new Games.Item.CItem();
                }
                item.CleanUp();
                item.ItemId = _XingYuTicketBonus.RewardList[i];
                item.ItemCount = _XingYuTicketBonus.NumList[i];
                ctrl.ChangeItem(item, m_BitNum);
                ctrl.SetBtnOnClickNoneBtn();
                index++;
            }
        }
        UITool.SetChildActiveFalse(index, m_AwardList.transform);

        m_AwardList.Reposition();
        m_AwardListPanel.ResetPosition();

        bool isGetReward = GameManager.gameManager.XingYuRacingManager.IsGetMenPiaoRewardById(_XingYuTicketBonus.ID);

        // A claimed reward hides both buttons and leaves only the got mark.
        m_GotSprite.SetActive(isGetReward);
        if (isGetReward)
        {
            if (m_GetBtn.activeSelf)
            {
                m_GetBtn.SetActive(false);
            }

            if (m_GrayBtn.activeSelf)
            {
                m_GrayBtn.SetActive(false);
            }
        }
        else
        {
            // For an unclaimed reward exactly one button shows: the claim button once tickNum
            // reaches Limit, otherwise the gray one. Example: Limit 3 with 2 tickets shows the
            // gray button.
            m_GetBtn.SetActive(tickNum >= _XingYuTicketBonus.Limit);
            m_GrayBtn.SetActive(tickNum < _XingYuTicketBonus.Limit);
        }


    }

    private void GetBtnClick()
    {
        CG_XingYuReward_Ask ask = new CG_XingYuReward_Ask();
        ask.RewardType = 2;
        ask.Id = missionId;
        NetworkSystem.Instance.SendMessage(ask);
    }
}
