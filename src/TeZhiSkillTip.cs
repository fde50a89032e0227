/*
 * Lists the passive trait skills unlocked at a given total strengthen level, placed in the Grid's
 * existing children in order of unlock level.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class TeZhiSkillTip : ComponentBase
{
    private GameObject m_SkillRoot;
    private Transform m_SkillRootTr;

    public void InitTiZhiSkill(int nTotalLvl)
    {
        if (m_SkillRoot == null)
        {
            m_SkillRoot = transform.Find("AttrList/Grid").gameObject;
            m_SkillRootTr = m_SkillRoot.transform;
        }
        
        List<Tab_XingHunTeZhiPassiveSkill> dataList = new List<Tab_XingHunTeZhiPassiveSkill>();
        var allData = DataInstance<Tab_XingHunTeZhiPassiveSkill>.Instance.ListData;
        for (int i = 0; i < allData.Count; i++)
        {
            var unit = allData[i];
            // A skill is kept when its UnLockLevel is at most nTotalLvl, e.g. a total of 12 keeps
            // every skill unlocking at 12 or below.
            if (unit.UnLockLevel <= nTotalLvl)
            {
                dataList.Add(unit);
            }
        }

        dataList.Sort(delegate(Tab_XingHunTeZhiPassiveSkill left, Tab_XingHunTeZhiPassiveSkill right)
        {
            return left.UnLockLevel - right.UnLockLevel;
        });

        // Only existing children are used. Surplus children are hidden, and skills beyond the
        // child count are not shown.
        for (int i = 0; i < m_SkillRootTr.childCount; i++)
        {
            GameObject obj = m_SkillRootTr.GetChild(i).gameObject;
            if (i < dataList.Count)
            {
                obj.SetActive(true);
                // Each item's lock follows the player's own combined level, not nTotalLvl.
                TeZhiSkillItem skillItem = CheckAndAddComp<TeZhiSkillItem>(obj);
                skillItem.InitItem(dataList[i]);
            }
            else
            {
                obj.SetActive(false);
            }
        }
    }
}
