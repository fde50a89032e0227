using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// One row of the old god (古神) piece level-up list: the piece's icon and name, its strengthen
/// level (or the max-level text), a red point when it can level up; each click on it flips between
/// the selected and unselected looks.
/// </summary>
public class GuShenLevelUpInfo : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;
    private GuShenItemCtrl m_ItemCtrl;
    private GameObject m_UnActiveBg;
    private GameObject m_ActiveBg;
    private GameObject m_RedPointGo;

    private Color m_SelectColor = new Color(0.17647059f, 48f / 255f, 60f / 255f);
    private Color m_NormalColor = new Color(251f / 255f, 1f, 1f);

    private bool m_bSelectState;
    private string m_QualityStr;
    private WELTATROOldGodItemUnit m_Unit;

    public WELTATROOldGodItemUnit CurUnit
    {
        get { return m_Unit; }
    }

    public override void Awake()
    {
        InitInspector();
    }

    public override void OnDestroy()
    {
        m_NameLabel = null;
        m_LevelLabel = null;
        m_ItemCtrl = null;
        m_UnActiveBg = null;
        m_ActiveBg = null;
        m_RedPointGo = null;
    }

    /// <summary>
    /// Slot order: labels are name, level; objects are icon, unselected background, selected
    /// background, red point.
    /// </summary>
    private void InitInspector()
    {
        if (m_NameLabel != null)
        {
            return;
        }
        AttributeList attrList = GetAttrList();
        List<GameObject> lstGameObj = attrList.m_lstGameObj;
        List<UILabel> lstLabel = attrList.m_lstLabel;
        m_NameLabel = lstLabel[0];
        m_LevelLabel = lstLabel[1];
        m_ItemCtrl = CheckAndAddComp<GuShenItemCtrl>(lstGameObj[0]);
        m_UnActiveBg = lstGameObj[1];
        m_ActiveBg = lstGameObj[2];
        m_RedPointGo = lstGameObj[3];
    }

    /// <summary>
    /// A new row starts unselected, without red point; its level shows once the list refreshes it.
    /// </summary>
    public void InitData(WELTATROOldGodItemUnit vUnit)
    {
        InitInspector();
        m_Unit = vUnit;
        m_bSelectState = false;
        m_ActiveBg.SetActive(false);
        m_UnActiveBg.SetActive(true);
        m_RedPointGo.SetActive(false);
        m_LevelLabel.color = m_NormalColor;
        if (vUnit == null)
        {
            return;
        }
        Tab_OldGodItemBase itemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vUnit.Id);
        if (itemBase == null)
        {
            return;
        }
        m_NameLabel.text = itemBase.Name;
        if (itemBase.Quality >= 0 && itemBase.Quality < ColorManager.ItemQualityColor.Length)
        {
            m_QualityStr = ColorManager.ItemQualityColor[itemBase.Quality];
            UIManager.SetLabelColor(m_NameLabel, m_QualityStr);
        }
        else
        {
            m_QualityStr = null;
            m_NameLabel.color = m_NormalColor;
        }
        m_ItemCtrl.ChangeItem(vUnit);
        m_ItemCtrl.IsShowStarRoot(false);
    }

    /// <summary>
    /// Shows the strengthen level, or the max-level text once the piece can level no further.
    /// </summary>
    public void RefreshLevelLabel(int nLevel, bool bIsMaxLevel)
    {
        InitInspector();
        if (bIsMaxLevel)
        {
            m_LevelLabel.text = StrDictionary.GetClientDictionaryString(1663028);
        }
        else
        {
            m_LevelLabel.text = nLevel.ToString();
        }
    }

    /// <summary>
    /// Selection flips on every call, so each click makes exactly one call on the row it leaves
    /// and one on the row it selects.
    /// </summary>
    public void SetClickState()
    {
        InitInspector();
        m_bSelectState = !m_bSelectState;
        if (m_bSelectState)
        {
            m_NameLabel.color = m_SelectColor;
            m_LevelLabel.color = m_SelectColor;
        }
        else
        {
            if (m_QualityStr != null)
            {
                UIManager.SetLabelColor(m_NameLabel, m_QualityStr);
            }
            else
            {
                m_NameLabel.color = m_NormalColor;
            }
            m_LevelLabel.color = m_NormalColor;
        }
        m_ActiveBg.SetActive(m_bSelectState);
        m_UnActiveBg.SetActive(!m_bSelectState);
    }

    public void SetRedPoint(bool bShow)
    {
        InitInspector();
        m_RedPointGo.SetActive(bShow);
    }
}
