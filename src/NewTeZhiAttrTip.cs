/*
 * Fills a tip with up to five attribute rows, sums their combat power and places a divider line
 * below the last shown row.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewTeZhiAttrTip : ComponentBase
{
    List<GameObject> m_AttrList = new List<GameObject>();
    public int BaseAttrHeight { get; set; }
    public float BaseCombatPower { get; set; }
    GameObject m_Line = null;
    /// <summary>
    /// Looks up the rows once; a non-null m_Line marks that the lookups are done.
    /// </summary>
    void InitAttr()
    {
        if(m_Line == null)
        {
            m_AttrList.Clear();
            m_AttrList.Add(transform.Find("AttrList/BaseAttr_0").gameObject);
            m_AttrList.Add(transform.Find("AttrList/BaseAttr_1").gameObject);
            m_AttrList.Add(transform.Find("AttrList/BaseAttr_2").gameObject);
            m_AttrList.Add(transform.Find("AttrList/BaseAttr_3").gameObject);
            m_AttrList.Add(transform.Find("AttrList/BaseAttr_4").gameObject);

            m_Line = transform.Find("Line").gameObject;
        }
    }

    public void InitTeZhiAttr(List<XingHunData.TeZhiAttr> vList)
    {
        InitAttr();
        BaseCombatPower = 0;
        // Height starts at 40 and grows by 25 per shown row. Example: 3 attributes give 115, so
        // the line sits at y = -115. Entries beyond the fifth are neither shown nor counted.
        BaseAttrHeight = 40;
        for(int i = 0;i<m_AttrList.Count; i++)
        {
            GameObject cObj = m_AttrList[i];
            if(i < vList.Count)
            {
                cObj.SetActive(true);
                BaseAttrHeight += 25;
                UILabel Label_AttrName = cObj.transform.Find("AttrName").GetComponent<UILabel>();
                UILabel Label_AttrValue = cObj.transform.Find("AttrValue").GetComponent<UILabel>();
                int AttrId = vList[i].AttrId;
                int AttrValue = vList[i].AttrValue;
                Label_AttrName.text = StrDictionary.GetClientDictionaryString(AttrId) + ":";
                Label_AttrValue.text = "[10FF00FF]+" + UIManager.GetAttrValueTxt(AttrValue, (Garrevex.EPropertyType)AttrId);
                BaseCombatPower += Garrevex.MyUtility.CalcCombatPowerByAdd(AttrValue, AttrId);
            }
            else
            {
                cObj.SetActive(false);
            }
        }
        m_Line.transform.localPosition = new Vector3(0, -BaseAttrHeight, 0);
    }

    /// <summary>
    /// InitTeZhiAttr must run first, since m_Line is null until InitAttr finds it.
    /// </summary>
    public void CloseLine()
    {
        m_Line.SetActive(false);
    }

}
