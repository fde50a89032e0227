using Garrevex;
using UnityEngine;

/// <summary>
/// One form in the star soul illusion (HuanHua) list: its icon and name, whether it is the form
/// in use, whether it is active or still locked, and a red point when a locked form can be
/// unlocked. A click selects the form in the panel.
/// </summary>
public class IllusionItem : ComponentBase
{
    public Tab_XingHunUnitBase vBase;

    private UISprite m_Icon;
    private UILabel m_Name;
    private GameObject m_SelectObj;
    private GameObject m_BattleObj;
    private GameObject m_LockObj;
    private GameObject m_RedObj;

    public override void Awake()
    {
        m_Icon = transform.Find("Icon").GetComponent<UISprite>();
        m_Name = transform.Find("Name").GetComponent<UILabel>();
        m_SelectObj = transform.Find("Select").gameObject;
        m_BattleObj = transform.Find("Battle").gameObject;
        m_LockObj = transform.Find("Lock").gameObject;
        m_RedObj = transform.Find("Red").gameObject;
        UIEventListener.Get(gameObject).onClick = OnItemClick;
    }

    public void InitItem(Tab_XingHunUnitBase data)
    {
        vBase = data;
        m_Icon.spriteName = data.NameIcon;
        m_Name.text = data.Name;
        setSelect(false);
        SetBattle();
        SetAct();
        SetRed();
    }

    public void setSelect(bool bSelect)
    {
        m_SelectObj.SetActive(bSelect);
    }

    /// <summary>Marks the form the player's star soul currently shows.</summary>
    public void SetBattle()
    {
        m_BattleObj.SetActive(vBase != null && GameManager.gameManager.PlayerDataPool.XingHunData.XingHunSelectId == vBase.ID);
    }

    /// <summary>Shows the lock while the form is not active.</summary>
    public void SetAct()
    {
        m_LockObj.SetActive(vBase != null && !GameManager.gameManager.PlayerDataPool.XingHunData.IsActivityStarSoul(vBase.ID));
    }

    /// <summary>A red point when the form is not active yet and all its unlock terms are met.</summary>
    public void SetRed()
    {
        bool bRed = false;
        if (vBase != null && !GameManager.gameManager.PlayerDataPool.XingHunData.IsActivityStarSoul(vBase.ID))
        {
            StartSoulIllusion panel = FindPanel();
            bRed = panel != null && panel.JugleCanAct(vBase.ID);
        }
        m_RedObj.SetActive(bRed);
    }

    private StartSoulIllusion FindPanel()
    {
        for (Transform t = transform.parent; t != null; t = t.parent)
        {
            StartSoulIllusion panel = ComponentFactory.Inst.GetComponent<StartSoulIllusion>(t.gameObject);
            if (panel != null)
            {
                return panel;
            }
        }
        return null;
    }

    private void OnItemClick(GameObject go)
    {
        if (vBase == null)
        {
            return;
        }
        setSelect(true);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdataStarSoulHuanHua, vBase.ID);
    }
}
