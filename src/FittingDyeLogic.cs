using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

/// <summary>
/// The wardrobe's dye page for one part of the costume being tried on (cloth or hair part of
/// the try skin): the recommended swatches or the custom colour sliders (by
/// FittingManager.CurrentPaletteStatus), the saved colours, the cost of the chosen colour and its
/// lock condition. A picked colour goes onto the part (AvatarPart) and onto the model at once;
/// saving is done by the wardrobe, which checks IsDyeItemEnough and m_nCostItemId first.
/// Children: Recommend, Custom, SavedGrid (AvatarColorItem swatches), Cost, LockText.
/// </summary>
public class FittingDyeLogic : ComponentBase
{
    /// <summary>
    /// Cost item of the chosen colour (-1: free).
    /// </summary>
    public int m_nCostItemId = -1;
    private int m_nCostNum;

    private AvatarRecommendColor m_Recommend;
    private AvatarCustomColor m_Custom;
    private Transform m_SavedGrid;
    private UILabel m_CostLabel;
    private UILabel m_LockText;
    private bool m_bInited;

    public AvatarPartUnit AvatarPart { get; private set; }

    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        m_Recommend = CheckAndAddComp<AvatarRecommendColor>(transform.Find("Recommend").gameObject);
        m_Custom = CheckAndAddComp<AvatarCustomColor>(transform.Find("Custom").gameObject);
        m_SavedGrid = transform.Find("SavedGrid");
        m_CostLabel = transform.Find("Cost").GetComponent<UILabel>();
        m_LockText = transform.Find("LockText").GetComponent<UILabel>();
    }

    public override void Awake()
    {
        InitInspector();
    }

    /// <summary>
    /// The part dyed is part eDyeType (0 cloth, 1 hair) of the skin tried on for the current
    /// wardrobe type, or its only part.
    /// </summary>
    public void Init(EDyeType eDyeType, FittingNode vNode)
    {
        InitInspector();
        AvatarPart = null;
        m_nCostItemId = -1;
        m_nCostNum = 0;
        m_CostLabel.text = "";
        SetColorLockText(-1);
        if (vNode == null)
        {
            return;
        }

        int nSkinId = FittingManager.Instance.GetTryId(FittingManager.Instance.CurrentFittingType);
        Tab_PlayerSkinBase skinBase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(nSkinId);
        if (skinBase == null || skinBase.PartColorIDList.Count == 0)
        {
            return;
        }
        int nPartIndex = (int)eDyeType < skinBase.PartColorIDList.Count ? (int)eDyeType : 0;
        AvatarPart = GameManager.gameManager.PlayerDataPool.AvatarData.GetAvatarPartUnit(nSkinId, skinBase.PartColorIDList[nPartIndex]);
        if (AvatarPart == null)
        {
            return;
        }

        bool bRecommend = FittingManager.Instance.CurrentPaletteStatus == EPaletteStatus.Status_Recommend;
        m_Recommend.gameObject.SetActive(bRecommend);
        m_Custom.gameObject.SetActive(!bRecommend);
        if (bRecommend)
        {
            m_Recommend.Init(this, AvatarPart);
        }
        else
        {
            m_Custom.Init(this, AvatarPart);
        }
        ShowSavedColors();
        if (AvatarPart.ColorId >= 0)
        {
            SetPartCost(AvatarPart.ColorId);
        }
    }

    /// <summary>
    /// The part takes colour nColor and the model shows it.
    /// </summary>
    public void SetPartColor(int nColor)
    {
        if (AvatarPart == null)
        {
            return;
        }
        AvatarPart.Color = nColor;
        FittingManager.Instance.ChangeColor();
    }

    /// <summary>
    /// Prices colour nColorId (a Tab_PlayerSkinColor row): its cost item and count, shown as
    /// "have/need", red when short.
    /// </summary>
    public void SetPartCost(int nColorId)
    {
        InitInspector();
        Tab_PlayerSkinColor colorTab = DataInstance<Tab_PlayerSkinColor>.Instance.GetDataById(nColorId);
        if (colorTab == null || colorTab.CostItemID < 0 || colorTab.CostNum <= 0)
        {
            m_nCostItemId = -1;
            m_nCostNum = 0;
            m_CostLabel.text = "";
            return;
        }
        m_nCostItemId = colorTab.CostItemID;
        m_nCostNum = colorTab.CostNum;
        int nHave = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_nCostItemId);
        m_CostLabel.text = (nHave < m_nCostNum ? "[F93F4C]" : "[FBFFFF]") + nHave + "/" + m_nCostNum;
    }

    public bool IsDyeItemEnough()
    {
        if (m_nCostItemId < 0)
        {
            return true;
        }
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_nCostItemId) >= m_nCostNum;
    }

    /// <summary>
    /// Shows the unlock value of a locked colour nColorId; -1 or a colour without a limit hides it.
    /// </summary>
    public void SetColorLockText(int nColorId)
    {
        InitInspector();
        Tab_PlayerSkinColor colorTab = nColorId >= 0 ? DataInstance<Tab_PlayerSkinColor>.Instance.GetDataById(nColorId) : null;
        bool bShow = colorTab != null && colorTab.LimitType > 0;
        m_LockText.gameObject.SetActive(bShow);
        if (bShow)
        {
            m_LockText.text = colorTab.LimitValue.ToString();
        }
    }

    /// <summary>
    /// Deselects every saved colour (a preset pick replaces a saved-colour pick).
    /// </summary>
    public void ClearColorSavedSelect()
    {
        InitInspector();
        if (m_SavedGrid == null)
        {
            return;
        }
        for (int i = 0; i < m_SavedGrid.childCount; i++)
        {
            AvatarColorItem item = ComponentFactory.Inst.GetComponent<AvatarColorItem>(m_SavedGrid.GetChild(i).gameObject);
            if (item != null)
            {
                item.SetSelect(false);
            }
        }
    }

    /// <summary>
    /// The part's saved colour slots, empty slots shown empty, the selected slot marked.
    /// </summary>
    private void ShowSavedColors()
    {
        if (m_SavedGrid == null || AvatarPart == null)
        {
            return;
        }
        for (int i = 0; i < m_SavedGrid.childCount; i++)
        {
            AvatarColorItem item = CheckAndAddComp<AvatarColorItem>(m_SavedGrid.GetChild(i).gameObject);
            if (i < AvatarPart.ColorList.Count && AvatarPart.ColorList[i].ColorId != -1)
            {
                item.SetColor(AvatarPart.ColorList[i].Color);
            }
            else
            {
                item.SetEmpty();
            }
            item.SetSelect(i == AvatarPart.SelectIndex);
        }
    }
}
