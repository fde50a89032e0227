/*
 * Fills a tooltip section with up to three passive-description labels and moves a divider line to
 * sit below them. Awake binds the fields from the attribute list by position. Either
 * InitEquipPassiveDesc or SetGuShenDesc then resets EquipPassiveHeight to 40 and grows it with
 * each filled label. Finally the line is placed at -EquipPassiveHeight, and callers can read that
 * height to lay out what follows.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class EquipPassiveTip : ComponentBase
{
    private UILabel m_Title;
    private UILabel m_Content0;
    private UILabel m_Content1;
    private UILabel m_Content2;
    private GameObject m_Line;
    private List<UILabel> m_DescLabels;
    
    /// <summary>
    /// Starts at 40 in both init methods and grows by each filled label's height. It is also the
    /// downward offset given to the line.
    /// </summary>
    public int EquipPassiveHeight { get; set; }
    
    /// <summary>
    /// Depends on list order: GameObject 0 is the line, label 0 the title and labels 1 to 3 the
    /// description slots. With fewer entries the List indexer throws.
    /// </summary>
    void InitInspector() 
    {
        AttributeList tAttrs = GetAttrList();
        List<GameObject> tGoList = tAttrs.m_lstGameObj;
        List<UILabel> tLabelList = tAttrs.m_lstLabel;
        m_Line = tGoList[0];
        m_Title = tLabelList[0];
        m_DescLabels = new List<UILabel>();
        m_DescLabels.Add(tLabelList[1]);
        m_DescLabels.Add(tLabelList[2]);
        m_DescLabels.Add(tLabelList[3]);
    }
    
    public override void Awake() 
    {
        InitInspector();
    }
    
    public void InitEquipPassiveDesc(Games.Item.CItem vEquipItem)
    {
        // Reset before SetDesc because SetDesc only adds to it. Two shown labels of height 30 give
        // 40 + 38 + 38 = 116, so the line goes to y = -116.
        EquipPassiveHeight = 40;
        SetDesc(vEquipItem);
        m_Line.transform.localPosition = new Vector3(0, -EquipPassiveHeight, 0);
    }
    
    void SetDesc(Games.Item.CItem vEquipItem)
    {
        // On null item or table every label keeps its previous active state and text; an empty
        // list hides every label.
        if (vEquipItem == null)
        {
            return;
        }
        if (vEquipItem.GetEquipAttrTab == null)
        {
            return;
        }
        List<int> tDescList = vEquipItem.GetEquipAttrTab.PassiveSkillDesList;
        if (tDescList == null || tDescList.Count <= 0)
        {
            for (int i = 0; i < m_DescLabels.Count; i++)
            {
                m_DescLabels[i].gameObject.SetActive(false);
            }
            return;
        }
        int mHeight = 0;
        int index = 0;
        // Stops when the ids run out or all three slots are filled. Non-positive ids are skipped
        // without using a slot.
        for (int i = 0; i < tDescList.Count && index < m_DescLabels.Count; i++)
        {
            int tDescId = vEquipItem.GetEquipAttrTab.PassiveSkillDesList[i];
            if (tDescId > 0)
            {
                string tDesc = StrDictionary.GetClientDictionaryString(tDescId);
                // A null label does not advance index, so the next description retries the same
                // slot; positive ids beyond the third are not shown.
                if (m_DescLabels[index] != null)
                {
                    m_DescLabels[index].gameObject.SetActive(true);
                    Vector3 pos = m_DescLabels[index].transform.localPosition;
                    // mHeight is the offset from the first slot. The first label sits at y 0 and
                    // the second at -(h0 + 8), with 8 as the gap.
                    pos.y = -mHeight;
                    m_DescLabels[index].transform.localPosition = pos;
                    m_DescLabels[index].text = tDesc;
                    mHeight += m_DescLabels[index].height + 8;
                    EquipPassiveHeight += m_DescLabels[index].height + 8;
                    index += 1;
                }
            }
        }
        // Hides the unused slots so text left from an earlier item stays hidden.
        if (index < m_DescLabels.Count)
        {
            for (int i = index;i < m_DescLabels.Count; i++)
            {
                m_DescLabels[i].gameObject.SetActive(false);
            }
        }
    }
    
    public void CloseLine()
    {
        m_Line.SetActive(false);
    }
    
    /// <summary>
    /// Unlike SetDesc, it fills only slot 0, adds no 8-unit gap and changes no active state. If
    /// either table lookup fails, height stays 40 and the label keeps its old text. vEquipItem must
    /// be non-null.
    /// </summary>
    public void SetGuShenDesc(WELTATROOldGodItemUnit vEquipItem)
    {
        EquipPassiveHeight = 40;
        Tab_OldGodItemBase tData = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vEquipItem.Id);
        if (tData != null && tData.PassiveSkillId > 0)
        {
            Tab_PassiveSkillBase tSkillData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tData.PassiveSkillId);
            if (tSkillData != null)
            {
                m_DescLabels[0].text = StrDictionary.GetClientDictionaryString(tSkillData.SkillDescId);
                EquipPassiveHeight += m_DescLabels[0].height;
            }
        }
        m_Line.transform.localPosition = new Vector3(0, -EquipPassiveHeight, 0);
    }
}
