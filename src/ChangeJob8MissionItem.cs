/*
 * Displays one mission row. InitItem looks up the table row for the bound data and shows its
 * reward, description and progress. It then sets which of three buttons is visible and a sort key
 * that the parent grid compares. The get button sends a reward request only while the state is 1.
 */
using UnityEngine;
using Games.Item;
using Garrevex;
public class ChangeJob8MissionItem : ComponentBase
{
    UIItemCtrl m_MssionCtrl;
    UILabel m_MissionType;
    UILabel m_MissionLimit;
    UIProgressBar m_Bar;
    UILabel m_BarLabel;
    GameObject m_DoneBtn;
    GameObject m_GetBtn;
    GameObject m_NoOpenBtn;
    GameObject m_BarEffect;
    private int m_bitNum;
    /// <summary>
    /// The sort key read by the parent grid's comparer; InitItem overwrites it from the mission
    /// state.
    /// </summary>
    public int m_SortId = -1;
    private WELTATROChangeJobEightMissionData m_Data;
    /// <summary>
    /// Set to the table's MissionId so the comparer can break ties; it stays at its previous value
    /// if no table row is found.
    /// </summary>
    public int tableId = -1;

    public override void Awake()
    {
        InitInspector();
    }

    private void InitInspector()
    {
        m_bitNum = Utils.GetBitNumOfItemShowTypeList(13300);
        var vShowList = GetAttrList().m_lstGameObj;
        m_MssionCtrl = CheckAndAddComp<UIItemCtrl>(vShowList[0]);
        m_MissionType = vShowList[1].GetComponent<UILabel>();
        m_MissionLimit = vShowList[2].GetComponent<UILabel>();
        m_Bar = vShowList[3].GetComponent<UIProgressBar>();
        m_BarLabel = vShowList[4].GetComponent<UILabel>();
        m_DoneBtn = vShowList[5];
        m_GetBtn = vShowList[6];
        m_NoOpenBtn = vShowList[7];
        m_BarEffect = vShowList[8];

        m_Bar.thumb = m_BarEffect.transform;
        UIEventListener.Get(m_GetBtn).onClick = GetBtnOnClick;
    }

    public void InitItem(WELTATROChangeJobEightMissionData vData)
    {
        m_Data = vData;
        Tab_ChangeJob8Mission vTable = DataInstance<Tab_ChangeJob8Mission>.Instance.GetDataById(m_Data.MissionId);
        // When the table row is missing, nothing on the cell is updated, the sort key and tableId
        // included.
        if (vTable != null)
        {
            tableId = vTable.MissionId;
            CItem CItem_Reward = new CItem();
            CItem_Reward.ItemId = vTable.RewardId;
            CItem_Reward.ItemCount = vTable.RewardNum;
            m_MssionCtrl.ChangeItem(CItem_Reward, m_bitNum);
            m_MssionCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            //---任务描述
            m_MissionLimit.text = StrDictionary.GetClientDictionaryString(vTable.MissionDesc, vTable.MissionTargetNum);
            //---进度条
            float value = (float)m_Data.CurProgress / (float)vTable.MissionTargetNum;
            // Progress is the float ratio of current to target, e.g. 3 of 10 gives 0.3 and the
            // label 3/10. The thumb effect shows only above zero.
            m_Bar.value = value;
            m_BarEffect.SetActive(m_Bar.value > 0);
            m_BarLabel.text = m_Data.CurProgress.ToString() + "/" + vTable.MissionTargetNum.ToString();
            UpdateState();

            SetSortId();
        }
    }

    public void UpdateState()
    {
        // Exactly one button is shown for states 0, 1 and 2; any other state hides all three.
        m_DoneBtn.SetActive(m_Data.IsFinishState == 2);
        m_GetBtn.SetActive(m_Data.IsFinishState == 1);
        m_NoOpenBtn.SetActive(m_Data.IsFinishState == 0);
    }

    private void SetSortId()
    {
        // State 1 gets the lowest key so it sorts first; any other state keeps the previous key.
        switch (m_Data.IsFinishState)
        {
            case 0:
                m_SortId = 0;
                break;
            case 1:
                m_SortId = -1;
                break;
            case 2:
                m_SortId = 1;
                break;
        }
    }

    /// <summary>
    /// The sound plays on every click, but the request is sent only in state 1.
    /// </summary>
    public void GetBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        if (m_Data.IsFinishState == 1)
        {
            CG_GetChangeJob8MissionRewared_Ask vReq = new CG_GetChangeJob8MissionRewared_Ask();
            vReq.MissionId = m_Data.MissionId;
            NetworkSystem.Instance.SendMessage(vReq);
        }
    }
}
