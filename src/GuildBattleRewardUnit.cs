/*
 * Shows the reward for one war-flag win count. Awake binds two item cells and a label from the
 * AttributeList, and SetGuildBattleReward fills them from the ActivityBonus row for the current
 * server level.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

//工会战战旗奖励     组合
public class GuildBattleRewardUnit : ComponentBase
{
    public GameObject m_Reward1;
    public GameObject m_Reward2;

    public UIItemCtrl m_itemCtrl1;
    public UIItemCtrl m_itemCtrl2;

    public UILabel m_WSLabel;//X战旗奖励

    int m_BitNum01;

    public override void Awake()
    {
        AttributeList AttributeList = transform.GetComponent<AttributeList>();
        m_Reward1 = AttributeList.m_lstGameObj[0];
        m_Reward2 = AttributeList.m_lstGameObj[1];
        m_WSLabel = AttributeList.m_lstGameObj[2].GetComponent<UILabel>();
        m_itemCtrl1 = CheckAndAddComp<UIItemCtrl>(AttributeList.m_lstGameObj[0]);
        m_itemCtrl2 = CheckAndAddComp<UIItemCtrl>(AttributeList.m_lstGameObj[1]);
        AttributeList.m_lstGameObj[2].GetComponent<UILabel>();
        m_BitNum01 = Utils.GetBitNumOfItemShowTypeList(4708);
    }

    public void SetGuildBattleReward(int wsCount)
    {
        Tab_ActivityBonus tab = DataInstance<Tab_ActivityBonus>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.ServerLevel);

        // With no row for the server level nothing is changed, so the cells and the label keep
        // whatever state they had.
        if (tab != null)
        {
            m_Reward1.SetActive(true);
            var citem = new CItem();
            citem.ItemId = (int)tab.ParamList[24];
            citem.ItemCount = 1;
            m_itemCtrl1.ChangeItem(citem, m_BitNum01);
            m_itemCtrl1.SetBtnOnClickNoneBtnAndNoneGetPath();

            //需要判断是否显示的第二个奖励
            if (wsCount % 3 == 0)
            {
                m_Reward2.SetActive(true);
                var citem1 = new CItem();
                citem1.ItemId = (int)tab.ParamList[25];
                citem1.ItemCount = 1;
                m_itemCtrl2.ChangeItem(citem1, m_BitNum01);
                m_itemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
            }

            // The label is the two dictionary strings joined around the count: with a count of 5
            // it reads the first string, then 5, then the second.
            m_WSLabel.text = StrDictionary.GetClientDictionaryString(1663071) + wsCount.ToString() + StrDictionary.GetClientDictionaryString(1663072);
        }
    }
}
