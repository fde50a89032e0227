/*
 * Shows a level reward panel. Each grid slot is filled with a reward item from the
 * Tab_LevelCompensate row whose id is held in mission data. A mission flag chooses between a claim
 * button and an already-claimed marker. Clicking claim sends CG_LevelRewardAsk to the server.
 */
using System.Collections.Generic;
using Garrevex;
using Games.Item;
using Games.Pet;
using UnityEngine;

class LevelRewardUI : ComponentBase
{
    private GameObject m_GetFlag;
    private UIButton m_LingQuBtn;
    private UIGrid m_Grid;
    private int m_BitNum;
    private UILabel m_Title;
    private UILabel m_Desc;

    public override void Awake()
    {
        // InitAttr binds the fields that InitPanel reads, so it has to run first.
        this.InitAttr();
        this.OnEnable();

        this.InitPanel();
    }


    private void InitAttr()
    {
        AttributeList attrlist = this.GetAttrList();
        m_GetFlag = attrlist.m_lstGameObj[0];
        m_Grid = attrlist.m_lstGameObj[1].GetComponent<UIGrid>();

        List<UIButton> btnlst = attrlist.m_lstUIButton;
        btnlst[0].onClick.Add(new EventDelegate(CloseUI));
        m_LingQuBtn = btnlst[1];
        m_LingQuBtn.onClick.Add(new EventDelegate(RewardBtnOnClick));

        m_Title = attrlist.m_lstLabel[0];
        m_Desc = attrlist.m_lstLabel[1];

        m_Title.text = StrDictionary.GetClientDictionaryString(2000300);
        m_Desc.text = StrDictionary.GetClientDictionaryString(2000301);


        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.EISType_LevelReward);
    }

    private void InitPanel()
    {
        int dataId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyFirstLvRewardDataId);
        Tab_LevelCompensate tData = DataInstance<Tab_LevelCompensate>.Instance.GetDataById(dataId);
        // With no table row for the stored id, the grid keeps its prefab contents and the button
        // state is not set.
        if (tData == null)
        {
            return;
        }

        // Fills one reward per grid child by index, so RewardList and RewardNumList need at least
        // as many entries as the grid has children.
        for (int i = 0; i < m_Grid.transform.childCount; i++)
        {
            GameObject obj = m_Grid.GetChild(i).gameObject;
            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(obj, true);
            CItem item = new CItem();
            item.ItemId = tData.RewardList[i];
            item.ItemCount = tData.RewardNumList[i];
            itemCtrl.ChangeItem(item, m_BitNum);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        // A set flag means the reward is already taken: the button hides and the marker shows.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_LevelRewardFLag) == true)
        {
            m_LingQuBtn.gameObject.SetActive(false);
            m_GetFlag.SetActive(true);
        }
        else
        {
            m_LingQuBtn.gameObject.SetActive(true);
            m_GetFlag.SetActive(false);
        }
    }

    private void CloseUI()
    {
        UIManager.CloseUI(505);
    }

    private void RewardBtnOnClick()
    {
        // The marker replaces the button as soon as the request is sent, without waiting for a
        // reply.
        m_LingQuBtn.gameObject.SetActive(false);
        m_GetFlag.SetActive(true);
        CG_LevelRewardAsk msg = new CG_LevelRewardAsk();
        NetworkSystem.Instance.SendMessage(msg);
    }
}
