using UnityEngine;
using Garrevex;

/// <summary>
/// One star-soul unit in the level-up panel's list: icon, name in its quality colour, level (or a
/// locked mark), the in-battle mark, the select frame and a red point when it can be unlocked or
/// levelled. Nodes: "Icon", "Quality", "Name", "Level", "Lock", "Battle", "Select", "RedPoint".
/// A click hands the unit's id to the panel's callback.
/// </summary>
public class StarSoulLvlItem : ComponentBase
{
    public delegate void OnStarSoulClick(int nId);

    private UISprite m_Icon;
    private UISprite m_Quality;
    private UILabel m_Name;
    private UILabel m_Level;
    private GameObject m_Lock;
    private GameObject m_Battle;
    private GameObject m_Select;
    private GameObject m_RedPoint;

    private Tab_StarSoulUnitBase m_Data;
    private OnStarSoulClick m_OnClick;

    private StarSoulData StarSoulData
    {
        get { return GameManager.gameManager.PlayerDataPool.StarSoulData; }
    }

    public override void Awake()
    {
        m_Icon = FindComp<UISprite>("Icon");
        m_Quality = FindComp<UISprite>("Quality");
        m_Name = FindComp<UILabel>("Name");
        m_Level = FindComp<UILabel>("Level");
        m_Lock = FindObj("Lock");
        m_Battle = FindObj("Battle");
        m_Select = FindObj("Select");
        m_RedPoint = FindObj("RedPoint");
        UIEventListener.Get(gameObject).onClick = OnItemClick;
    }

    private T FindComp<T>(string path) where T : Component
    {
        Transform tr = transform.Find(path);
        return tr != null ? tr.GetComponent<T>() : null;
    }

    private GameObject FindObj(string path)
    {
        Transform tr = transform.Find(path);
        return tr != null ? tr.gameObject : null;
    }

    /// <summary>
    /// -1 before SetData.
    /// </summary>
    public int GetID()
    {
        return m_Data != null ? m_Data.ID : -1;
    }

    public void SetData(Tab_StarSoulUnitBase vData, OnStarSoulClick onClick)
    {
        m_Data = vData;
        m_OnClick = onClick;
    }

    /// <summary>
    /// Redraws the unit from its table row and the player's star-soul data.
    /// </summary>
    public void UpdateInfo()
    {
        if (m_Data == null)
        {
            return;
        }
        UIManager.SetSprite(m_Icon, m_Data.ItemIcon);
        UIManager.SetItemQualityIcon(m_Quality, m_Data.Quality);
        UIManager.SetLabel(m_Name, m_Data.Name);
        UIManager.SetLabelColorByQuality(m_Name, m_Data.Quality);

        // A level below 0 means the unit is still locked.
        int nLevel = StarSoulData.GetStarSoulLevel(m_Data.ID);
        if (m_Lock != null)
        {
            m_Lock.SetActive(nLevel < 0);
        }
        if (m_Level != null)
        {
            m_Level.gameObject.SetActive(nLevel >= 0);
            UIManager.SetLabel(m_Level, nLevel >= 0 ? "Lv." + nLevel : "");
        }
        SetBattleStarSoul(StarSoulData.SelectId);
        UpdateRedPoint();
    }

    /// <summary>
    /// Shows the in-battle mark when nSelectId, the unit the player has out, is this unit.
    /// </summary>
    public void SetBattleStarSoul(int nSelectId)
    {
        if (m_Battle != null)
        {
            m_Battle.SetActive(m_Data != null && m_Data.ID == nSelectId);
        }
    }

    public void SetItemSelectStatus(int nCurId)
    {
        if (m_Select != null)
        {
            m_Select.SetActive(m_Data != null && m_Data.ID == nCurId);
        }
    }

    /// <summary>
    /// Red point: a locked unit that can be unlocked, or an unlocked one that can level up.
    /// </summary>
    public void UpdateRedPoint()
    {
        if (m_RedPoint == null || m_Data == null)
        {
            return;
        }
        bool bShow;
        if (StarSoulData.GetStarSoulLevel(m_Data.ID) < 0)
        {
            bShow = StarSoulData.CanStarSoulUnLock(m_Data.ID);
        }
        else
        {
            bShow = StarSoulData.CanStarSoulUnitLevelUp(m_Data.ID);
        }
        m_RedPoint.SetActive(bShow);
    }

    private void OnItemClick(GameObject go)
    {
        if (m_Data != null && m_OnClick != null)
        {
            m_OnClick(m_Data.ID);
        }
    }
}
