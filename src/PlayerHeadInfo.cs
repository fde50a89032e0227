using System;
using Garrevex;
using UnityEngine;

/// <summary>
/// The board over a player: name, guild line, title, realm, partner line and the chicken-little
/// (eagle and chick) icons with their HP bar. The board object follows its player through its
/// BillBoard.
/// </summary>
public class PlayerHeadInfo : ComponentBase
{
    public BillBoard m_BillBoard;
    public UILabel m_LabelName;
    private UILabel m_LabelGuild;
    private UILabel m_LabelTitle;
    private UILabel m_LabelJingJie;
    private UILabel m_LabelPartner;
    private GameObject m_ChickenEagleIcon;
    private GameObject m_ChickenBlood;
    private UISlider m_ChickenHp;

    public override void Awake()
    {
        m_BillBoard = gameObject.GetComponent<BillBoard>();
        m_LabelName = FindLabel("Name");
        m_LabelGuild = FindLabel("Guild");
        m_LabelTitle = FindLabel("Title");
        m_LabelJingJie = FindLabel("JingJie");
        m_LabelPartner = FindLabel("Partner");
        Transform eagle = transform.Find("ChickenLittle/Eagle");
        m_ChickenEagleIcon = eagle != null ? eagle.gameObject : null;
        Transform blood = transform.Find("ChickenLittle/Blood");
        if (blood != null)
        {
            m_ChickenBlood = blood.gameObject;
            m_ChickenHp = blood.GetComponent<UISlider>();
        }
    }

    private UILabel FindLabel(string path)
    {
        Transform child = transform.Find(path);
        return child != null ? child.GetComponent<UILabel>() : null;
    }

    private static void ShowLabel(UILabel label, string text)
    {
        if (label == null)
        {
            return;
        }
        bool bShow = !string.IsNullOrEmpty(text);
        label.gameObject.SetActive(bShow);
        if (bShow)
        {
            UIManager.SetLabel(label, text);
        }
    }

    /// <summary>Shows "[server] guild" (the server only from another world); false when there is no guild to show.</summary>
    public bool UpdateGuildName(string strGuildName, int nGuildPosition, string strServerName, bool bInOtherWorld)
    {
        if (string.IsNullOrEmpty(strGuildName))
        {
            ShowLabel(m_LabelGuild, null);
            return false;
        }
        string text = bInOtherWorld && !string.IsNullOrEmpty(strServerName) ? "[" + strServerName + "]" + strGuildName : strGuildName;
        ShowLabel(m_LabelGuild, text);
        return true;
    }

    public void UpdateTitle(Tab_TitleBase tableData, string strTitle, int nQuality)
    {
        ShowLabel(m_LabelTitle, tableData != null || !string.IsNullOrEmpty(strTitle) ? strTitle : null);
    }

    public void UpdateJingJie(string strName, eBigLevel bigLevel)
    {
        ShowLabel(m_LabelJingJie, strName);
    }

    /// <summary>The partner line (the guarded one's name); it moves up when no guild line shows.</summary>
    public void UpdatePartner(string strPartner, bool bShowGuild)
    {
        ShowLabel(m_LabelPartner, strPartner);
    }

    public void ClearPartner()
    {
        ShowLabel(m_LabelPartner, null);
    }

    public void SetChickenLittleEagleIconActive(bool bActive)
    {
        if (m_ChickenEagleIcon != null)
        {
            m_ChickenEagleIcon.SetActive(bActive);
        }
    }

    public void SetChickenLittleBloodActive(bool bActive)
    {
        if (m_ChickenBlood != null)
        {
            m_ChickenBlood.SetActive(bActive);
        }
    }

    public void FillChickenLittleHp()
    {
        if (m_ChickenHp != null)
        {
            m_ChickenHp.value = 1f;
        }
    }
}
