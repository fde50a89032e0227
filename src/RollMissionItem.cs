/*
 * Represents one row of a mission reward list. InitReward takes an award row and its index, lays
 * out the bonus items in the reward grid, and calls SetLingQu. SetLingQu chooses one of three
 * states from two mission values: progress in EMD_LuckyRollShopMissionValue against the row's
 * Parm, and bit Index of the claimed bitmask EMD_LuckyRollShopMissionRecord. The claim button
 * sends the index to the server with activity id 26.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class RollMissionItem : ComponentBase
{
    private UIGrid m_RewardGrid;
    private GameObject m_RewardObj;
    private GameObject m_LingQuBtn;
    private GameObject m_YiLingQu;
    private GameObject m_NoLingQu;
    private GameObject m_LingQuEff;
    private UILabel m_Dic;

    public Tab_SYHXianYuShengHuiAward vInfo;

    /// <summary>
    /// Bit position in the claimed mask and the SelectIndex sent on claim; it stays -1 until
    /// InitReward sets it.
    /// </summary>
    int Index = -1;
    private int m_BitNum;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
        InitInspector();
    }

    /// <summary>
    /// 奖励记录
    /// </summary>
    /// <param name="Index"></param>
    /// <returns></returns>
    public bool GetTreasureRecord(int Index)
    {
        // Returns true when bit Index is clear, meaning not yet claimed: a mask of 5 (binary 101)
        // gives true for index 1 and false for index 2. C# uses only the low five bits of an int
        // shift count, so indices are meaningful from 0 to 31.
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LuckyRollShopMissionRecord) & (1 << Index)) == 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 属性初始化
    /// </summary>
    private void InitInspector()
    {
        AttributeList attr = GetAttrList();
        List<GameObject> listGobject = attr.m_lstGameObj;
        m_RewardGrid = listGobject[0].GetComponent<UIGrid>();
        m_RewardObj = listGobject[1];
        m_LingQuBtn = listGobject[2];
        m_YiLingQu = listGobject[3];
        m_NoLingQu = listGobject[4];
        m_LingQuEff = listGobject[5];

        List<UILabel> listLabel = attr.m_lstLabel;
        m_Dic = listLabel[0];

        List<UIButton> btn = attr.m_lstUIButton;
        btn[0].onClick.Add(new EventDelegate(OnClickEchange));
    }

    /// <summary>
    /// 领取
    /// </summary>
    public void OnClickEchange()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        CG_TimeLimitActivity_Ask req = new CG_TimeLimitActivity_Ask();
        req.TimeLimitActivityId = 26;
        req.ReqType = 1;
        // Sends the index stored by InitReward, so InitReward must have run before the button is
        // used.
        req.SelectIndex = Index;
        NetworkSystem.Instance.SendMessage(req);
    }

    /// <summary>
    /// 设置领取按钮状态
    /// </summary>
    public void SetLingQu()
    {
        // All three states are hidden first, so exactly one is shown below.
        m_LingQuBtn.SetActive(false);
        m_NoLingQu.SetActive(false);
        m_YiLingQu.SetActive(false);
        int Curnum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LuckyRollShopMissionValue);
        // Progress below Parm, e.g. Parm 10 with value 7, shows not-claimable. A set bit shows
        // claimed. Both of these remove the effect. Otherwise the claim button shows, and the
        // effect is created only if its holder is empty.
        if (vInfo.Parm > Curnum)
        {
            m_NoLingQu.SetActive(true);
            ComponentTools.DestroyChildrenComponents(m_LingQuEff.transform, this);
            return;
        }

        if (!GetTreasureRecord(Index))
        {
            m_YiLingQu.SetActive(true);
            ComponentTools.DestroyChildrenComponents(m_LingQuEff.transform, this);
            return;
        }

        m_LingQuBtn.SetActive(true);
        if (m_LingQuEff.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("UIEffect/BG_UI_lingqu_huodong_pop_01", m_LingQuEff, 0, "BG_FirstEffect", -1);
        }
    }

    /// <summary>
    /// 初始化奖励界面
    /// </summary>
    /// <param name="vReward"></param>
    public void InitReward(Tab_SYHXianYuShengHuiAward vReward, int AwardIndex)
    {
        // Children are hidden before the null check, so a null row leaves the grid empty. vInfo
        // and Index are set before the bonus lookup, so a missing bonus row returns without
        // calling SetLingQu.
        NGUITools.SetActiveChildren(m_RewardGrid.gameObject, false);
        if (vReward == null) return;
        vInfo = vReward;
        Index = AwardIndex;
        m_Dic.text = StrDictionary.GetClientDictionaryString(vReward.DicId);
        int BonusId = vReward.AwardIdex;
        Tab_SYHBonusByStage BonusInfo = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(BonusId);
        if (BonusInfo == null)
        {
            return;
        }

        // Counts the placed items and doubles as the next child slot to reuse.
        int index = 0;
        //显示道具
        for (int i = 0; i < BonusInfo.ItemIDList.Count; i++)
        {
            if (BonusInfo.ItemIDList[i] > 0)
            {
                // Existing children are reused in order and AddChild is only called when more are
                // needed; the loop below hides any beyond this call's count.
                GameObject rewardItem = index < m_RewardGrid.transform.childCount
                    ? m_RewardGrid.transform.GetChild(index).gameObject
                    : NGUITools.AddChild(m_RewardGrid.gameObject, m_RewardObj, false);
                rewardItem.SetActive(true);
                index++;
                UIItemCtrl comp = CheckAndAddComp<UIItemCtrl>(rewardItem);
                Games.Item.CItem item = new Games.Item.CItem();
                item.ItemId = BonusInfo.ItemIDList[i];
                item.BindFlag = true;
                item.ItemCount = BonusInfo.ItemNumList[i];
                comp.ChangeItem(item, m_BitNum);
                comp.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }

        Transform grid = m_RewardGrid.transform;
        for (int i = index; i < grid.childCount; i++)
        {
            grid.GetChild(i).gameObject.SetActive(false);
        }

        m_RewardGrid.Reposition();
        SetLingQu();
        return;
    }
    /// <summary>
    /// Copies the table list into a new list, so changes to the result leave the table list
    /// unchanged.
    /// </summary>
    private List<Tab_SYHXianYuShengHuiAward> GetAwardList()
    {
        List<Tab_SYHXianYuShengHuiAward> result = new List<Tab_SYHXianYuShengHuiAward>();
        List<Tab_SYHXianYuShengHuiAward> list = DataInstance<Tab_SYHXianYuShengHuiAward>.Instance.ListData;   //仙愿成就列表
        for (int i = 0; i < list.Count; ++i)
        {
            Tab_SYHXianYuShengHuiAward data = list[i];
            result.Add(data);

        }
        return result;
    }

}
