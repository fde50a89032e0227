/*
 * Fills one reward row with a background chosen by the upper rank bound, the rank text, and up to
 * one item icon per existing grid child. All grid children are hidden first. Then only those whose
 * matching ItemIdList entry is positive are shown and filled, so the number of child slots sets
 * how many list entries are read.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class ZhanJiaCSRewardItem : ComponentBase
{
    private UISprite m_Bg;
    private UILabel m_Num;
    private UIGrid m_Grid;
    private int m_BitNum;

    //==========================================================================
    //基类方法
    //==========================================================================
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(13200);
        var att = GetAttrList();
        m_Bg = att.m_lstGameObj[0].GetComponent<UISprite>();
        m_Num = att.m_lstGameObj[1].GetComponent<UILabel>();
        m_Grid = att.m_lstGameObj[2].GetComponent<UIGrid>();
    }

    public void SetItem(Tab_ShenWangZhanJiaCsReward nInfo)
    {
        if (nInfo == null)
        {
            return;
        }

        // RankMax picks the background: 1 or less gives reward_0, 2 gives reward_1, 3 to 5 gives
        // reward_2, and anything higher gives reward_common.
        if (nInfo.RankMax <= 1)
        {
            m_Bg.spriteName = "reward_0";
        }
        else if (nInfo.RankMax <= 2)
        {
            m_Bg.spriteName = "reward_1";
        }
        else if (nInfo.RankMax <= 5)
        {
            m_Bg.spriteName = "reward_2";
        }
        else
        {
            m_Bg.spriteName = "reward_common";
        }

        m_Num.text = nInfo.RankNum;

        // Hiding every child first clears icons left over from the reward this row showed before.
        for (int i = 0; i < m_Grid.transform.childCount; i++)
        {
            m_Grid.transform.GetChild(i).gameObject.SetActive(false);
        }

        for (var i = 0; i < m_Grid.transform.childCount; i++)
        {
            if (nInfo.ItemIdList[i] > 0)
            {
                var itemObj = m_Grid.transform.GetChild(i).gameObject;
                itemObj.SetActive(true);
                var uiItemCtrl = CheckAndAddComp<UIItemCtrl>(itemObj);
                CItem item = new CItem();
                item.ItemId = nInfo.ItemIdList[i];
                item.ItemCount = nInfo.ItemNumList[i];
                uiItemCtrl.ChangeItem(item, m_BitNum);
                uiItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
    }
}
