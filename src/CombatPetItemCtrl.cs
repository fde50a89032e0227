using System.Text;
using Garrevex;
using UnityEngine;

/// <summary>
/// Slot for one combat pet (战宠) equipment piece. It shows a config-only piece (SetItem(int)) or a
/// piece the server sent (SetItem(WELTATROWarPetEquipData)); a click stores the slot and its piece
/// in the player data pool and opens the war-pet equipment tips, with no buttons.
/// Nodes under the slot: "Icon" (UISprite), "QualityIcon" (UISprite), "Strengthen" (UILabel),
/// "Select".
/// </summary>
public class CombatPetItemCtrl : ComponentBase
{
    private UISprite m_Icon;
    private UISprite m_Quality;
    private UILabel m_Strengthen;
    private GameObject m_Select;

    private WELTATROWarPetEquipData m_Item;
    private Tab_WarPetEquip m_EquipData;

    private UIEventListener m_Listener;

    public Tab_WarPetEquip EquipData
    {
        get { return m_EquipData; }
    }

    public override void Awake()
    {
        InitBind();
    }

    private void InitBind()
    {
        if (m_Listener != null)
            return;
        m_Icon = FindComp<UISprite>("Icon");
        m_Quality = FindComp<UISprite>("QualityIcon");
        m_Strengthen = FindComp<UILabel>("Strengthen");
        Transform trans = transform.Find("Select");
        m_Select = trans != null ? trans.gameObject : null;
        m_Listener = UIEventListener.Get(gameObject);
        m_Listener.onClick = OnBtnClick;
    }

    private T FindComp<T>(string strName) where T : Component
    {
        Transform trans = transform.Find(strName);
        return trans != null ? trans.GetComponent<T>() : null;
    }

    /// <summary>
    /// Shows a config-only piece (no owned instance).
    /// </summary>
    public void SetItem(int nTabId)
    {
        InitBind();
        m_Item = null;
        m_EquipData = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(nTabId);
        UpdateAll();
    }

    /// <summary>
    /// Shows an owned piece; its strengthen level shows as "+N".
    /// </summary>
    public void SetItem(WELTATROWarPetEquipData vItem)
    {
        InitBind();
        m_Item = vItem;
        m_EquipData = vItem != null ? DataInstance<Tab_WarPetEquip>.Instance.GetDataById(vItem.TabId) : null;
        UpdateAll();
    }

    private void UpdateAll()
    {
        if (m_Icon != null)
        {
            m_Icon.enabled = m_EquipData != null;
            UIManager.SetSprite(m_Icon, m_EquipData != null ? m_EquipData.Icon : "");
        }
        if (m_Quality != null)
        {
            m_Quality.enabled = m_EquipData != null;
            if (m_EquipData != null)
                UIManager.SetItemQualityIcon(m_Quality, m_EquipData.Quality);
        }
        UpdateStrengthen();
        SetSelect(false);
    }

    private void UpdateStrengthen()
    {
        if (m_Strengthen == null)
            return;
        if (m_Item == null || m_Item.StrengthenLevel <= 0)
        {
            UIManager.SetLabel(m_Strengthen, "");
            return;
        }
        StringBuilder sb = MyStrBuilder.Get();
        sb.Append("+");
        sb.Append(m_Item.StrengthenLevel);
        string str = sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(m_Strengthen, str);
    }

    public void SetSelect(bool bSelect)
    {
        if (m_Select != null)
            m_Select.SetActive(bSelect && m_EquipData != null);
    }

    private void OnBtnClick(GameObject go)
    {
        if (m_EquipData == null)
            return;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        if (pool.CombatPetEquipItemCtrl != null && pool.CombatPetEquipItemCtrl != this)
            pool.CombatPetEquipItemCtrl.SetSelect(false);
        pool.CombatPetEquipItemCtrl = this;
        pool.TipCombatPetEquipItem = m_Item;
        pool.m_WarPetEquipId = m_EquipData.ID;
        SetSelect(true);

        // A slot on the right half of the screen shows the tips to its left.
        bool isLeftShow = true;
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
        float fHalfWidth = m_Quality != null ? m_Quality.width / 2f : 0f;
        float fHalfHeight = m_Quality != null ? m_Quality.height / 2f : 0f;
        if (pos.x > 0)
        {
            pos.x -= fHalfWidth;
            isLeftShow = false;
        }
        else
        {
            pos.x += fHalfWidth;
        }
        pos.y += fHalfHeight;
        Singleton<TipsManager>.Instance.ShowWarPetEquipTips(pos, isLeftShow, false, false, -1);
    }
}
