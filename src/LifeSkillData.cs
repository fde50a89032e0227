/*
 * Keeps the player's life-skill ids, one slot per skill type, plus the panel's selected index, and
 * turns server replies for learning and making into UI events and vitality updates. CleanUp must
 * run before InitData, because CleanUp creates the list that InitData appends to.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// 生活技能
/// </summary>
public class LifeSkillData
{
    public List<int> m_skillIds { get; set; }
    //合成和学习，当前选择位置
    public int CurrentSelectIndex { get; set; }

    public void CleanUp()
    {
        m_skillIds = new List<int>();
        // -1 marks that nothing is selected.
        CurrentSelectIndex = -(1);
    }

    /// <summary>
    /// Appends rather than replaces, so calling it twice without CleanUp in between doubles the
    /// list.
    /// </summary>
    public void InitData(List<int> skillIds, int vitality)
    {
        if (skillIds != null)
        {
            m_skillIds.AddRange(skillIds);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyVitality, vitality, GameManager.gameManager.PlayerDataPool.Money.GetMoney_MaxVitality());
    }

    public void OnItemChange()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingPromoteItemCost);
    }

    public void Learn(GC_LifeSkillLearn_Ret vMsg)
    {
        // A slot that is out of range is ignored. For example, with 3 entries, skillType 3 changes
        // nothing and fires no event.
        if ((vMsg.skillType < 0 || vMsg.skillType >= m_skillIds.Count))
        {
            return;
        }
        m_skillIds[vMsg.skillType] = vMsg.skillId;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLifeSkillPanelByLearn, vMsg);
    }

    public void Make(GC_LifeSkillMake_Ret vMsg)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLifeSkillPanelByMake, vMsg);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyVitality, vMsg.vitality, GameManager.gameManager.PlayerDataPool.Money.GetMoney_MaxVitality());
    }
}
