/*
 * Builds a vertical list of skill rows inside a grid and totals their height in SkillListHeight
 * for the caller to size its window. Each Init variant clears the grid, clones the hidden item
 * template per skill, initializes it through SkillListTipsItem, adds its height to a base of 19,
 * then repositions the grid. Awake must run first to cache the grid, template and scroll view.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Garrevex;
using Games.GlobeDefine;
using Games.LogicObj;
public class SkillListTipsUILogic : ComponentBase
{
    GameObject m_Grid;
    GameObject m_SkillItem;
    UIScrollView m_ScrollView;
    AttributeList m_AttriList;
    /// <summary>
    /// Total list height: 19 plus each created row's m_Height, read by the caller after an Init
    /// call.
    /// </summary>
    public int SkillListHeight;
    public override void Awake()
    {
        m_AttriList = GetAttrList();
        m_Grid = m_AttriList.m_lstGameObj[0];
        m_SkillItem = m_AttriList.m_lstGameObj[1];
        m_ScrollView = m_AttriList.m_lstGameObj[3].GetComponent<UIScrollView>();
    }

    /// <summary>
    /// Each id is looked up as a star soul skill and then its passive skill; ids missing from
    /// either table produce no row and no height.
    /// </summary>
    public void Init(List<int> vSkillList)
    {
        SkillListHeight = 19;
        NGUITools.DestroyChildren(m_Grid.transform);
        for (int i = 0; i < vSkillList.Count; i++)
        {
            Tab_StarSoulSkill tTab_StarSoulSkill = DataInstance<Tab_StarSoulSkill>.Instance.GetDataById(vSkillList[i]);
            if (tTab_StarSoulSkill != null)
            {
                Tab_PassiveSkillBase tPassiveSkillTab = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tTab_StarSoulSkill.PassiveSkillId);
                if (tPassiveSkillTab != null)
                {
                    GameObject tSkillItemPrefabGo = NGUITools.AddChild(m_Grid, m_SkillItem, false);
                    tSkillItemPrefabGo.SetActive(true);
                    SkillListTipsItem tSkillListTipsItem = CheckAndAddComp<SkillListTipsItem>(tSkillItemPrefabGo);
                    tSkillListTipsItem.Init(tPassiveSkillTab);
                    // The divider is hidden by the last index of the input list, not by the last
                    // row actually created.
                    if (i == vSkillList.Count - 1)
                    {
                        tSkillListTipsItem.HideLine();
                    }
                    SkillListHeight += tSkillListTipsItem.m_Height;
                }
            }
        }
        m_Grid.GetComponent<UIGrid>().Reposition();
    }

    public void InitWarPetSkill(List<int> vSkillList)
    {
        SkillListHeight = 19;
        NGUITools.DestroyChildren(m_Grid.transform);

        // The list is read as a pair: element 0 is a passive skill id and element 1 a talent id,
        // and no row is built unless both resolve; pass 0 fills the passive row, pass 1 the talent
        // row.
        for (int i = 0; i < vSkillList.Count; i++)
        {
            Tab_PassiveSkillBase tPassiveSkillTab = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vSkillList[0]);
            if (tPassiveSkillTab != null)
            {
                Tab_WarPetTalent tTalentSkillTab = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(vSkillList[1]);
                if (tTalentSkillTab != null)
                {
                    GameObject tSkillItemPrefabGo = NGUITools.AddChild(m_Grid, m_SkillItem, false);
                    tSkillItemPrefabGo.SetActive(true);
                    SkillListTipsItem tSkillListTipsItem = CheckAndAddComp<SkillListTipsItem>(tSkillItemPrefabGo);
                    if (i == 0)
                    {
                        tSkillListTipsItem.Init(tPassiveSkillTab);
                    }
                    if (i == 1)
                    {
                        tSkillListTipsItem.InitTalent(tTalentSkillTab);
                    }
                    if (i == vSkillList.Count - 1)
                    {
                        tSkillListTipsItem.HideLine();
                    }
                    SkillListHeight += tSkillListTipsItem.m_Height;
                }
            }
        }
        m_Grid.GetComponent<UIGrid>().Reposition();
        m_ScrollView.ResetPosition();
        // The height is capped at 235, so longer lists rely on the scroll view reset above.
        if (SkillListHeight>=235)
        {
            SkillListHeight = 235;
        }
    }

    public void InitShenWangDianFetterSkill(int skillId)
    {
        this.SkillListHeight = 19;
        NGUITools.DestroyChildren(this.m_Grid.transform);
        Tab_PassiveSkillBase tab_PassiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(skillId);
        // An unknown id leaves the grid empty and SkillListHeight at 19, without repositioning.
        if (tab_PassiveSkillBase == null)
        {
            return;
        }
        GameObject tSkillItemPrefabGo = NGUITools.AddChild(m_Grid, m_SkillItem, false);
        tSkillItemPrefabGo.SetActive(true);
        SkillListTipsItem tSkillListTipsItem = CheckAndAddComp<SkillListTipsItem>(tSkillItemPrefabGo);
        tSkillListTipsItem.Init(tab_PassiveSkillBase);
        tSkillListTipsItem.HideLine();
        this.SkillListHeight += tSkillListTipsItem.m_Height;
       
        m_Grid.GetComponent<UIGrid>().Reposition();

    }
}
