/*
 * Fills a tooltip section from a star soul's attribute ids and values. The rows and the divider
 * are looked up once, on the first InitXingHunAttr call, so CloseLine needs that call to have run.
 * InitXingHunAttr drops empty ids, fills one row per kept attribute and hides the rest. It then
 * publishes BaseAttrHeight and BaseCombatPower for the surrounding tooltip to read.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tooltip section listing the star soul's base attributes at its level (up to five rows), their
/// total combat power and a divider below the last shown row; laid out like NewTeZhiAttrTip.
/// </summary>
public class NewStarSoulBaseAttrTip : ComponentBase
{
    List<GameObject> m_AttrList = new List<GameObject>();
    public int BaseAttrHeight { get; set; }
    public float BaseCombatPower { get; set; }
    GameObject m_Line = null;

    void InitAttr()
    {
        // m_Line doubles as the "already looked up" flag, so the Find calls run only on the first
        // call.
        if (m_Line == null)
        {
            m_AttrList.Clear();
            for (int i = 0; i < 5; i++)
            {
                m_AttrList.Add(transform.Find("AttrList/BaseAttr_" + i).gameObject);
            }
            m_Line = transform.Find("Line").gameObject;
        }
    }

    /// <summary>
    /// The attributes come from the level row; without one, from the star soul's own row. Ids of -1
    /// are empty slots.
    /// </summary>
    public void InitXingHunAttr(Garrevex.Tab_XingHunUnitBase vData, Garrevex.Tab_XingHunLevelUp vLevelData)
    {
        InitAttr();
        List<int> idList = null;
        List<int> valueList = null;
        if (vLevelData != null)
        {
            idList = vLevelData.AttrIdList;
            valueList = vLevelData.AttrValueList;
        }
        else if (vData != null)
        {
            idList = vData.AttrIdList;
            valueList = vData.AttrValueList;
        }
        List<int> shownIds = new List<int>();
        List<int> shownValues = new List<int>();
        if (idList != null && valueList != null)
        {
            // Ids and values are paired by index and stop at the shorter list; e.g. ids [5,-1,7]
            // with values [10,0,20] keep ids [5,7] and values [10,20].
            for (int i = 0; i < idList.Count && i < valueList.Count; i++)
            {
                if (idList[i] != -1)
                {
                    shownIds.Add(idList[i]);
                    shownValues.Add(valueList[i]);
                }
            }
        }

        BaseCombatPower = 0;
        // Height is 40 plus 25 per shown row; with three rows it is 115 and the divider sits at y
        // -115.
        BaseAttrHeight = 40;
        for (int i = 0; i < m_AttrList.Count; i++)
        {
            GameObject cObj = m_AttrList[i];
            // With more than five kept attributes only the first five get rows, and only those
            // count toward BaseCombatPower.
            if (i < shownIds.Count)
            {
                cObj.SetActive(true);
                BaseAttrHeight += 25;
                UILabel Label_AttrName = cObj.transform.Find("AttrName").GetComponent<UILabel>();
                UILabel Label_AttrValue = cObj.transform.Find("AttrValue").GetComponent<UILabel>();
                int AttrId = shownIds[i];
                int AttrValue = shownValues[i];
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

    public void CloseLine()
    {
        m_Line.SetActive(false);
    }
}
