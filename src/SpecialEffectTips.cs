/*
 * Shows the passive skill description tied to an armor entry and computes the panel height the
 * caller should reserve for it. Awake caches the divider, description label and second line
 * object, so it must run before InitZhanJiaEffectDesc or HideLine.
 */
using UnityEngine;
using Games.Item;
using Garrevex;
using Games.GlobeDefine;
using Games.LogicObj;
public class SpecialEffectTips : ComponentBase
{
    GameObject m_Line;
    UILabel m_value;
    GameObject m_HideLine;
    AttributeList attriList;
    public int BaseDataPanelHeight { get; set; }

    public override void Awake()
    {
        attriList = GetAttrList();
        m_Line = attriList.m_lstGameObj[0];
        m_value = attriList.m_lstGameObj[1].GetComponent<UILabel>();
        m_HideLine = attriList.m_lstGameObj[2];
    }

    /// <summary>
    /// 获取选中装备的特效
    /// </summary>
    public void InitZhanJiaEffectDesc(Tab_ShenWangZhanJiaEquip vTab)
    {
        m_Line.SetActive(true);
        // Starts at 28 and returns early with that height and the divider visible when the armor
        // row or its passive skill is missing.
        BaseDataPanelHeight = 28;
        if (vTab == null)
        {
            return;
        }
        Tab_PassiveSkillBase tPassiveSkillTab = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vTab.PassiveSkill);
        if (tPassiveSkillTab == null)
        {
            return;
        }
        
        m_value.text = StrDictionary.GetClientDictionaryString(tPassiveSkillTab.SkillDescId);
        BaseDataPanelHeight += m_value.height;
        // Net effect adds 3 to the label height: a label of 40 gives 28 + 40 - 7 + 10 = 71, and
        // both lines are placed at y -71 below the text.
        BaseDataPanelHeight -= 7;
        BaseDataPanelHeight += 10;
        m_Line.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
        m_HideLine.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
    }

    public void HideLine()
    {
        m_Line.SetActive(false);
    }

}
