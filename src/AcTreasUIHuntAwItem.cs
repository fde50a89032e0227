using Garrevex;
using UnityEngine;

/// <summary>
/// One progress reward row of the treasure hunt page: the score it needs, its text and its state
/// (locked, claimable, claimed). Clicking a claimable row asks the server for the reward.
/// Widgets from the row's AttributeList: labels 0 score, 1 text; objects 0 claimable mark,
/// 1 claimed mark; button 0 the claim button.
/// </summary>
public class AcTreasUIHuntAwItem : ComponentBase
{
    private UILabel m_ScoreLabel;
    private UILabel m_DescLabel;
    private GameObject m_CanGetObj;
    private GameObject m_DoneObj;
    private UIButton m_GetBtn;

    private int m_TreasHuntId = -1;
    private int m_AwIndex = -1;
    private Tab_ActivityAncientSealProessReward m_AwTab;

    public override void Awake()
    {
        AttributeList attrs = GetAttrList();
        if (attrs == null)
        {
            return;
        }
        m_ScoreLabel = attrs.m_lstLabel[0];
        m_DescLabel = attrs.m_lstLabel[1];
        m_CanGetObj = attrs.m_lstGameObj[0];
        m_DoneObj = attrs.m_lstGameObj[1];
        m_GetBtn = attrs.m_lstUIButton[0];
        if (m_GetBtn != null)
        {
            m_GetBtn.onClick.Add(new EventDelegate(OnClickGet));
        }
    }

    public void Init(int nTreasHuntId, Tab_ActivityAncientSealProessReward awTab, int nAwIndex)
    {
        m_TreasHuntId = nTreasHuntId;
        m_AwTab = awTab;
        m_AwIndex = nAwIndex;
        if (awTab == null)
        {
            return;
        }
        if (m_ScoreLabel != null)
        {
            m_ScoreLabel.text = awTab.ScoreLimit.ToString();
        }
        if (m_DescLabel != null)
        {
            m_DescLabel.text = StrDictionary.GetClientDictionaryString(awTab.DicId);
        }
        AcTreasHuntAwType eType = GetAwType();
        if (m_CanGetObj != null)
        {
            m_CanGetObj.SetActive(eType == AcTreasHuntAwType.CanGet);
        }
        if (m_DoneObj != null)
        {
            m_DoneObj.SetActive(eType == AcTreasHuntAwType.Done);
        }
    }

    private AcTreasHuntAwType GetAwType()
    {
        AcTreasureHuntData huntData = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntDataById(m_TreasHuntId);
        if (huntData == null || m_AwIndex < 0)
        {
            return AcTreasHuntAwType.Invalid;
        }
        return huntData.GetAwType(m_AwIndex);
    }

    private void OnClickGet()
    {
        if (m_AwTab == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (GetAwType() != AcTreasHuntAwType.CanGet)
        {
            return;
        }
        CG_RewardAncientSeal_RetHandler.Execute(m_AwTab.ID, m_AwTab.Level);
    }
}
