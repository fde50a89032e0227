/*
 * Shows the details popup for the activity selected in the player data pool: its name, its join
 * requirement coloured by whether the player meets it, its time text, its introduction and its
 * rewards. Awake binds the widgets, and InitItem then fills them and passes the reward list to
 * UpdateGiftList. UpdateGiftList builds one gift item for each shown reward under a shared empty
 * node. Rewards with id -1, or rejected by CheckShowHuaShenExp, are left out of both the name list
 * and the gift grid.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public class PopTipActivity : ComponentBase
{
    private UILabel m_ActivityName;
    private UILabel m_JoinLimit;
    private UILabel m_TimeLimit;
    private UILabel m_Introduce;
    private UILabel m_GiftInfo;
    private GameObject m_GiftItemObj;
    private UIScrollView m_GiftScrollView;
    private UIGrid m_GiftGrid;
    private string[] m_WeekDay =
    {
        StrDictionary.GetClientDictionaryString(1662012),
        StrDictionary.GetClientDictionaryString(1662013),
        StrDictionary.GetClientDictionaryString(1662014),
        StrDictionary.GetClientDictionaryString(1662015),
        StrDictionary.GetClientDictionaryString(1662016),
        StrDictionary.GetClientDictionaryString(1662017),
        StrDictionary.GetClientDictionaryString(1662018),
        StrDictionary.GetClientDictionaryString(1662012)
    };

    GameObject itemRoot01;

    void InitInspector()
    {
        AttributeList tab = transform.GetComponent<AttributeList>();

        // Widgets are bound by index, so the attribute list must keep this order.
        List<GameObject> go = tab.m_lstGameObj;
        m_ActivityName = go[0].GetComponent<UILabel>();
        m_JoinLimit = go[1].GetComponent<UILabel>();
        m_TimeLimit = go[2].GetComponent<UILabel>();
        m_Introduce = go[3].GetComponent<UILabel>();
        m_GiftInfo = go[4].GetComponent<UILabel>();
        m_GiftItemObj = go[5];
        m_GiftScrollView = go[6].GetComponent<UIScrollView>();
        m_GiftGrid = go[7].GetComponent<UIGrid>();


        //活动奖励
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        //关闭
        tab.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseBtnOnClcik));
    }

    public override void Awake()
    {
        // InitInspector must run first so that InitItem has its widgets.
        InitInspector();
        InitItem();
        OnEnable();
    }
    /// <summary>
    /// 初始化界面
    /// </summary>
    public void InitItem()
    {
        Tab_ActivityBase activity = GameManager.gameManager.PlayerDataPool.SelectActivityItem;
        // With no selected activity, the popup keeps whatever text it already had.
        if (activity == null)
            return;

        m_ActivityName.text = activity.Name;
        bool isReach = false;
        // Each limit type sets the requirement text and whether the player meets it; any other
        // type leaves isReach false, so the text turns red.
        switch ((JOIN_LIMIT_TYPE)activity.JoinLimitType)
        {
            case JOIN_LIMIT_TYPE.JOIN_LIMIT_TYPE_LEVEL:
                m_JoinLimit.text = Utils.GetLvlString(activity.JoinLimit) + Utils.Ji;
                isReach = GameManager.gameManager.PlayerDataPool.AttrData.Level >= activity.JoinLimit;
                break;
            case JOIN_LIMIT_TYPE.JOIN_LIMIT_TYPE_ADVANCED:
                Tab_AdvancedBase realmData = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(activity.JoinLimit);
                m_JoinLimit.text = realmData.Name;
                isReach = GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID >= activity.JoinLimit;
                break;
            case JOIN_LIMIT_TYPE.JOIN_LIMIT_TYPE_SORCERERCAREER:
                // Compares the last digit of ChangeJobId, for example 3 for 23.
                isReach = GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= activity.JoinLimit;
                m_JoinLimit.text = Utils.GetAdvancedNameByChangeJob(activity.JoinLimit) + StrDictionary.GetClientDictionaryString(1662024);
                break;
            case JOIN_LIMIT_TYPE.JOIN_LIMIT_TYPE_LOWERLIMIT:
                isReach = GameManager.gameManager.MissionManager.IsMissionHaveDone(activity.JoinLimit);
                Tab_MissionLimit limitData = DataInstance<Tab_MissionLimit>.Instance.GetDataById(activity.JoinLimit);
                // Without a matching limit row, the requirement text is left unchanged.
                if (limitData != null)
                {
                    m_JoinLimit.text = StrDictionary.GetClientDictionaryString(1661999, limitData.LowLevel);
                }

                break;
            default:
                break;
        }
        if (isReach)
        {
            m_JoinLimit.color = Utils.GetColorByString("34BA45");
        }
        else
        {
            m_JoinLimit.color = Utils.GetColorByString("F93F4C"); 
        }
        m_TimeLimit.text = activity.TimeDesc;
        // Strips every bracketed run without nested brackets, such as [34BA45] or [-], from the
        // introduction.
        Regex regex = new Regex(@"\[[^\[\]]+\]", RegexOptions.IgnoreCase);
        var introduce = StrDictionary.GetClientDictionaryString(activity.IntroduceId);
        m_Introduce.text = regex.Replace(introduce, "");

        List<int> rewards = activity.RewardIDList;
        // The builder comes from a pool and is returned right after ToString.
        StringBuilder sb1 = MyStrBuilder.Get();
        for (int i = 0; i < rewards.Count; i++)
        {
            if (rewards[i] != -1)
            {
                Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(rewards[i]);
                if (item != null && GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp(rewards[i]))
                {
                    // The comma is added only when a name has already been written.
                    if (sb1.Length == 0)
                    {
                        sb1.Append(item.Name);
                    }
                    else
                    {
                        sb1.Append(",");
                        sb1.Append(item.Name);
                    }
                }
            }
        }
        var rewardStr = sb1.ToString();
        MyStrBuilder.Recycle(sb1);

        // The Unity bool check skips a missing or destroyed label.
        if (m_GiftInfo)
        {
            m_GiftInfo.text = rewardStr;
        }

        UpdateGiftList(rewards);
    }

    /// <summary>
    /// 更新礼物界面
    /// </summary>
    private void UpdateGiftList(List<int> vList)
    {
        // A null or empty list leaves the old gift items as they were.
        if (vList != null && vList.Count > 0)
        {
            // Old gift objects are hidden before the loop fills items in again.
            NGUITools.HideChildren(m_GiftGrid, itemRoot01);
            for (int i = 0; i < vList.Count; i++)
            {
                if (vList[i] != -1 && GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp(vList[i]))
                {
                    GameObject go = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftItemObj);
                    ActivityGiftItem activityGiftItem = this.CheckAndAddComp<ActivityGiftItem>(go);
                    activityGiftItem.InitItem(vList[i]);
                }
            }
            // Reposition and the scroll reset run after the loop so that the grid and scroll view
            // match the shown items.
            m_GiftGrid.Reposition();
            m_GiftScrollView.ResetPosition();

        }
    }

    // 关闭活动提示界面
    public void CloseBtnOnClcik()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        UIManager.CloseUI((int)UIID.UI_ActivityTip);
    }
}
