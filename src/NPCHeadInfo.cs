using System;
using Garrevex;
using UnityEngine;

/// <summary>
/// The board over an NPC or monster: its name and, once it was hit, its HP bar.
/// </summary>
public class NPCHeadInfo : ComponentBase
{
    public UILabel m_LabelName;
    private GameObject m_Blood;

    public override void Awake()
    {
        Transform name = transform.Find("Name");
        m_LabelName = name != null ? name.GetComponent<UILabel>() : null;
        Transform blood = transform.Find("Blood");
        m_Blood = blood != null ? blood.gameObject : null;
    }

    public void ShowBlood()
    {
        if (m_Blood != null)
        {
            m_Blood.SetActive(true);
        }
    }

    /// <summary>In the Zhu Xian Tai game (its player list is filled while the game runs).</summary>
    public bool InXianTaiFuBen()
    {
        return GameManager.gameManager.PlayerDataPool.ChiJiPlayerList.Count > 0;
    }
}
