/*
 * Shows the reward popup for the mission section whose reward has not yet been taken, reading that
 * section id once in Awake. Start fills the title digits, name and grid items from the section
 * reward table, keeping the items hidden. When the panel's scale tween ends, the items, their
 * fade-in effects and the claim button appear. Claiming closes the panel and sends the receive
 * request unless the section's bit is already set.
 */
using System.Collections.Generic;
using Games.LogicObj;
using Games.Item;
using UnityEngine;
using Garrevex;
using Games.GlobeDefine;

public class SectionRewardPanel : ComponentBase
{
    public UILabel m_sectionNameLabel;
    public GameObject m_lessTitle;
    public GameObject m_moreTitle;
    public UISprite m_lessNumber;
    public UISprite m_moreNumber;
    public UIGrid m_grid;

    public GameObject m_complete;
    public GameObject m_getBtn;

    public GameObject m_ItemShowEffect;

	private List<SectionRewardItem> m_lstRewardItem;
    private int m_showIndex;

    int m_nMissionSectionIdOfUnGetReward = 0;
	public override void Awake()
	{
		SetAttributes();
		m_getBtn.SetActive(false);

        // The section id is read before Start, which is called directly here and depends on this
        // id for the table lookup.
        m_nMissionSectionIdOfUnGetReward = GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionIdOfUnGetReward;
        OnEnable();
		Start ();
	}

	private void Start()
	{
        Garrevex.Tab_MissionSectionReward data = DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(m_nMissionSectionIdOfUnGetReward);
        
        if (data == null)
        {
            return;
        }

		// Ids below 10 use the single-digit title with sprite "number"+ID. Ids of 10 or more use
		// the other title with only the last digit, so 13 gives "number3".
		m_lessTitle.SetActive(data.ID < 10);
		m_moreTitle.SetActive(data.ID >= 10);
		
		UIManager.SetSprite(m_lessNumber, "number" + data.ID);
		UIManager.SetSprite(m_moreNumber, "number" + data.ID % 10);
		
		m_sectionNameLabel.text = data.Name;

        m_lstRewardItem = new List<SectionRewardItem>();
        int childCount = m_grid.transform.childCount;
        // Grid children are paired with the reward lists by index, so each list needs at least as
        // many entries as the grid has children.
        for (int i = 0; i < childCount; i++)
        {
            GameObject tempGb = m_grid.transform.GetChild(i).gameObject;
            tempGb.SetActive(false);

            SectionRewardItem temp = CheckAndAddComp<SectionRewardItem>(tempGb);

            CItem item = new CItem();
            item.ItemId = data.RewardItemIDList[i];
            item.ItemCount = data.RewardItemNumList[i];

            temp.Init(item, true);
            // Every item except the last child gets its count rewritten in big-value form. The
            // last child keeps the count text set by Init.
            if (i != childCount - 1)
            {
                temp.m_itemCtrl.m_ItemCount.text = Utils.GetBigValueString(item.ItemCount);
            }

            temp.m_itemCtrl.SetShowGetWay(false);

            m_lstRewardItem.Add(temp);
		}

        m_showIndex = 0;
        // The reward items are revealed only when this tween finishes.
        this.gameObject.GetComponent<TweenScale>().SetOnFinished(OnPanelScaleOver);
    }

	private void SetAttributes()
	{
        AttributeList tempList = GetAttrList();
        m_sectionNameLabel = tempList.m_lstGameObj[0].GetComponent<UILabel>();
        m_grid = tempList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_lessTitle = tempList.m_lstGameObj[2];
        m_moreTitle = tempList.m_lstGameObj[3];
        m_lessNumber = tempList.m_lstGameObj[4].GetComponent<UISprite>();
        m_moreNumber = tempList.m_lstGameObj[5].GetComponent<UISprite>();
        m_complete = tempList.m_lstGameObj[6];
        m_getBtn = tempList.m_lstGameObj[7];
        m_ItemShowEffect = tempList.m_lstGameObj[9];

        // Index 8 is not read, and index 10 is the button wired to the claim handler.
        tempList.m_lstGameObj[10].GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(GetBtnOnClick)));

        NGUITools.AddChild(this.gameObject, tempList.m_lstGameObj[11], true);

	}

    private void OnPanelScaleOver()
    {
        for (int i = 0; i < m_lstRewardItem.Count; i++)
        {
            m_lstRewardItem[i].gameObject.SetActive(true);
            NGUITools.AddChild(m_lstRewardItem[i].m_fadeInEffectPoint, m_ItemShowEffect, false);
        }

        m_getBtn.SetActive(true);
        // The button effect is created under group "BG_ui_zhangjiedacheng", which OnDisable
        // removes as a group.
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_pop", m_getBtn.gameObject, 0, "BG_ui_zhangjiedacheng");
    }

	public void GetBtnOnClick()
	{
        UIManager.CloseUI(UIWindowType.SECTIONREWARDPANEL);

        // The reward bit index is the section id minus one, so section 3 checks bit 2. When that
        // bit is set, a tip is shown and no request is sent.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionReward, m_nMissionSectionIdOfUnGetReward -1))
        {
            MessageTipManager.ShowTips(11420);
            return;
        }

        CG_ReceiveMissionSectionReward_Ask msg = new CG_ReceiveMissionSectionReward_Ask();
        NetworkSystem.Instance.SendMessage(msg);
	}

    public override void OnDisable()
    {
        EffectManager.Instance.RemoveByGroupName("BG_ui_zhangjiedacheng");
    }

    public override void OnDestroy()
    {
        OnDisable();
    }
}
