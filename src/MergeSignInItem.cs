/*
 * One row of the sign-in list. InitReward stores the award and its index, fills the item grid from
 * the Tab_SYHBonusByStage entry named by AwardIdex, then calls SetLingQu. SetLingQu shows
 * m_LingQuBtn, m_NoLingQu or m_YiLingQu, based on the current sign-in day and bit Index of
 * EMD_MergeSignInAward. Clicking the button sends CG_TimeLimitActivity_Ask for activity 10101 with
 * this row's index.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class MergeSignInItem:ComponentBase
{
    private UIGrid m_RewardGrid;
    private UILabel m_Dic;
    private GameObject m_RewardObj;
    private UIButton m_LingQuBtn;
    private GameObject m_YiLingQu;
    private GameObject m_NoLingQu;
    private GameObject m_LingQuEff; 
    private GameObject itemRoot01;

    /// <summary>
    /// Stays -1 until InitReward assigns the row's index, which is also the bit checked and the
    /// SelectIndex sent.
    /// </summary>
    private int Index = -1;
    private Tab_SYHXianYuShengHuiAward vInfo;
    private AttributeList list;
    private int m_BitNum;
    
    /// <summary>
    /// Returns false when the bit is set and true when it is clear, the same rule as the panel's
    /// GetMergeSignInRecord.
    /// </summary>
    bool GetMergeSignInRecord(int Index)
    {
        int bitindex = Index;

        if ((GameManager.gameManager.MissionManager.Missions.
                          GetMissionDataById(EMissionDataId.EMD_MergeSignInAward) &
                          1 << (bitindex)) != 0) 
        {
            return false;
        }

        return true;
    }

    public void OnClickEchange()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        CG_TimeLimitActivity_Ask ask = new CG_TimeLimitActivity_Ask();
        ask.TimeLimitActivityId = 10101;
        ask.SelectIndex = Index;
        NetworkSystem.Instance.SendMessage(ask);
    }


    /// <summary>
    /// An index above the current sign-in day shows only m_NoLingQu. Otherwise a set bit shows
    /// m_YiLingQu, and a clear bit shows the button and its effect. Example: on day 3, index 5
    /// gives m_NoLingQu, and index 2 with bit 2 set gives m_YiLingQu.
    /// </summary>
    public void SetLingQu()
    {
        UIButton lq = m_LingQuBtn;
        GameObject yLq = m_YiLingQu;
        GameObject nLq = m_NoLingQu;

        var CurIndex = GameManager.gameManager.MissionManager.Missions.
                          GetMissionDataById(EMissionDataId.EMD_MergeSignInDay);
        if (Index > CurIndex)
        {
            lq.gameObject.SetActive(false);
            nLq.SetActive(true);
            yLq.SetActive(false);
            m_LingQuEff.SetActive(false);
        }
        else
        {
            if (GetMergeSignInRecord(this.Index) == false)
            {
                yLq.SetActive(true);
                lq.gameObject.SetActive(false);
                nLq.SetActive(false);
                m_LingQuEff.SetActive(false);
            }
            else
            {
                lq.gameObject.SetActive(true);
                m_LingQuEff.SetActive(true);
                // The effect is created only while the node has no children, so repeated calls do
                // not stack copies.
                if (m_LingQuEff.transform.childCount == 0)
                {
                    EffectManager.Instance.CreateEffect(effectName, m_LingQuEff, 0, "BG_FirstEffect");
                }

                yLq.SetActive(false);
                nLq.SetActive(false);
            }
        }
    }

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(9002);

        InitAttr();
        OnEnable();
    }

    const string effectName = "WSUIeffect/WS_UI_anniutishi_01_small";
    private void InitAttr()
    {
        // The guard keeps the lookup, the node creation and the click handler from running twice.
        if (list != null)
            return;
        list = gameObject.GetComponent<AttributeList>();

        m_RewardGrid = list.m_lstGameObj[0].GetComponent<UIGrid>();
        m_Dic = list.m_lstGameObj[1].GetComponent<UILabel>();
        m_RewardObj = list.m_lstGameObj[2];
        m_YiLingQu = list.m_lstGameObj[4];
        m_NoLingQu = list.m_lstGameObj[5];
        m_LingQuEff = list.m_lstGameObj[6];
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        UIButton vBtn = list.m_lstUIButton[0];
        m_LingQuBtn = vBtn;
        vBtn.onClick.Add(new EventDelegate(OnClickEchange));
    }

    public void InitReward(Garrevex.Tab_SYHXianYuShengHuiAward vReward, int AwardIndex)
    {
        if (vReward == null)
        {
            return;
        }
        vInfo = vReward;
        Index = AwardIndex;

        m_Dic.text = StrDictionary.GetClientDictionaryString(vReward.DicId);
        int nBonusId = vReward.AwardIdex;
        var vBonus = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(nBonusId);
        if (vBonus == null)
        {
            return;
        }
        // Earlier item slots are hidden before reuse, since rows are refilled on every list
        // rebuild.
        NGUITools.HideChildren(m_RewardGrid, itemRoot01);
        
        for (int i = 0; i < vBonus.ItemIDList.Count; ++i)
        {
            // Only positive item ids are shown; zero and negative ids are skipped.
            if (vBonus.ItemIDList[i] > 0)
            {
                GameObject vGo = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot01, m_RewardObj);
                UIItemCtrl remind = this.CheckAndAddComp<UIItemCtrl>(vGo);
                CItem item = new CItem();
                item.ItemShowGetPath = false;
                item.ItemId = vBonus.ItemIDList[i];
                item.BindFlag = true;
                item.ItemCount = vBonus.ItemNumList[i];
                remind.m_IsNeedSound = true;
                remind.ChangeItem(item, m_BitNum);
                remind.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            m_RewardGrid.Reposition();
        }
        SetLingQu();
    }

    /// <summary>
    /// Copies every row of Tab_SYHXianYuShengHuiAward into a new list in table order.
    /// </summary>
    private System.Collections.Generic.List<Tab_SYHXianYuShengHuiAward> GetAwardList()
    {
        System.Collections.Generic.List<Tab_SYHXianYuShengHuiAward> awardList = new System.Collections.Generic.List<Tab_SYHXianYuShengHuiAward>();

        var datas = DataInstance<Tab_SYHXianYuShengHuiAward>.Instance.ListData;
        for (int i = 0; i < datas.Count; i++)
        {
            Tab_SYHXianYuShengHuiAward info = datas[i];
            awardList.Add(info);
        }

        return awardList;
    }
}
