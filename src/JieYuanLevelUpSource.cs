/*
 * Shows the bonus tier for the player's summed strengthen level: the tier now reached and the next
 * one. It counts the level over equipped items and walks the Tab_JieYuanSlotResonance rows to find
 * the next tier. The tier before it is looked up by ID minus one. Depending on which of the two
 * exist, OnEnable lays out one of three screens by finding child labels by name. InitInspector
 * must run first, because OnEnable uses the cached roots and label positions.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class JieYuanLevelUpSource : ComponentBase
{
    private GameObject m_OldAttrInfo;
    private GameObject m_NewAttrInfo;
    // The prefab's places of the real-level and tip labels, which one tier branch moves and the
    // others put back.
    private Vector3 m_RealLabelPos;
    private Vector3 m_TipLabelPos;
    /// <summary>
    /// Read fresh from the game manager on every access, so each refill uses the player's current
    /// data.
    /// </summary>
    private JieYuanData JieYuanData
    {
        get { return GameManager.gameManager.PlayerDataPool.JieYuanData; }
    }

    public override void Awake()
    {
        // OnEnable is called by hand here so the panel is filled as soon as its references are
        // cached.
        InitInspector();
        OnEnable();
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> m_lstGameObject = attrList.m_lstGameObj;
        List<UIButton> m_lstBtn = attrList.m_lstUIButton;
        m_OldAttrInfo = m_lstGameObject[0];
        m_NewAttrInfo = m_lstGameObject[1];
        // Captured before any refill moves them, so later branches can put the labels back.
        m_RealLabelPos = m_OldAttrInfo.transform.Find("RealLabel").localPosition;
        m_TipLabelPos = m_NewAttrInfo.transform.Find("TipLabel").localPosition;
        m_lstBtn[0].onClick.Add(new EventDelegate(CloseUI));
    }
    public override void OnDestroy()
    {
        m_OldAttrInfo = null;
        m_NewAttrInfo = null;
    }
    public override void OnEnable()
    {

        // Total level is the sum of StrengthenLevel over equipped units. Each unit adds the entry
        // at its table Component minus 1, so Component is treated as 1-based; null units and units
        // with no table row add nothing.
        int nLevel = 0;
        //统计强化总等级
        for (int i = 0; i < JieYuanData.EquipList.Count; i++)
        {
            WELTATROJieYuanItemUnit unit = JieYuanData.EquipList[i];
            if (unit == null)
                continue;
            Tab_JieYuanBase info = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(unit.Id);
            if (info == null)
                continue;
            nLevel += JieYuanData.StrengthenLevel[info.Component - 1];
        }
        List<Tab_JieYuanSlotResonance> datalist = DataInstance<Tab_JieYuanSlotResonance>.Instance.ListData;
        Tab_JieYuanSlotResonance data = null;
        if (datalist != null)
        {
            // Stops at the first row whose MinLevel is above the total, which is the next tier to
            // reach. If no row is above it, data is left on the last row. With MinLevels 10, 20
            // and 30, a total of 25 stops on the 30 row.
            for (int i = 0; i < datalist.Count; i++)
            {
                data = datalist[i];
                if (data != null)
                {
                    if (nLevel < data.MinLevel)
                        break;
                }

            }
            // An empty list, or a last entry that is null, leaves no row, and nothing is
            // refreshed.
            if (data == null)
                return;
            // The reached tier is the row whose ID is one below the next tier's. When the total
            // meets even the last row's MinLevel, for example 35 against 30, that row becomes the
            // reached tier and there is no next tier.
            Tab_JieYuanSlotResonance OldData = DataInstance<Tab_JieYuanSlotResonance>.Instance.GetDataById(data.ID - 1);
            if (nLevel >= data.MinLevel)
            {
                OldData = data;
                data = null;
            }
            // Below the first tier: nothing is reached yet, so the next tier's attributes fill the
            // new block, the old block's slots are hidden, and the real-level label moves to the
            // centre.
            if (OldData == null)
            {
                //设置总等级描述
                m_OldAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25725);
                //隐藏属性
                for (int i = 0; i < data.AttrIDList.Count; i++)
                {
                    if (data.AttrIDList[i] != -1)
                    {
                        // The attribute and its value are packed into one number, value times
                        // 10000 plus attribute id; a value of 50 for attribute 3 gives 500003.
                        // Slots with id -1 are skipped and their labels keep their last state.
                        string val = UIManager.GetAttrValueTxtByAttrAndValue(data.AttrValueList[i] * 10000 + data.AttrIDList[i]);//属性值
                        string name = DataInstance<Tab_StrDictionary>.Instance.GetDataById(data.AttrIDList[i]).StrDictionary;
                        m_NewAttrInfo.transform.Find("Attr" + (i + 1).ToString()).GetComponent<UILabel>().text = name + "+" + val;
                        m_NewAttrInfo.transform.Find("Attr" + (i + 1).ToString()).gameObject.SetActive(true);
                        m_OldAttrInfo.transform.Find("Attr" + (i + 1).ToString()).gameObject.SetActive(false);
                    }
                }
                m_OldAttrInfo.transform.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25724, nLevel.ToString());//显示真实等级
                m_OldAttrInfo.transform.Find("RealLabel").localPosition = new Vector3(0, 87, 0);//将其放到中心
                m_NewAttrInfo.SetActive(true);
                // Each of the three branches sets its own position for the new block, so the
                // layout does not depend on which branch ran before.
                m_NewAttrInfo.transform.localPosition = new Vector3(-458, -210, 0);
                m_NewAttrInfo.transform.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25726);
                m_NewAttrInfo.transform.Find("TipLabel").localPosition = m_TipLabelPos;
                m_NewAttrInfo.transform.Find("TopLabel").gameObject.SetActive(true);
                m_NewAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25727, data.MinLevel);
            }
            else
            {
                // Top tier reached: only the reached tier's attributes are shown. The tip label is
                // moved to (0, 9), and the new block is set up and then hidden.
                if (data == null)
                {
                    //设置总等级描述
                    m_OldAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25727, OldData.MinLevel);
                    //显示上一激化属性
                    for (int i = 0; i < OldData.AttrIDList.Count; i++)
                    {
                        if (OldData.AttrIDList[i] != -1)
                        {
                            string val = UIManager.GetAttrValueTxtByAttrAndValue(OldData.AttrValueList[i] * 10000 + OldData.AttrIDList[i]);//属性值
                            string name = DataInstance<Tab_StrDictionary>.Instance.GetDataById(OldData.AttrIDList[i]).StrDictionary;
                            m_OldAttrInfo.transform.Find("Attr" + (i + 1).ToString()).GetComponent<UILabel>().text = name + "+" + val;
                            m_OldAttrInfo.transform.Find("Attr" + (i + 1).ToString()).gameObject.SetActive(true);
                            m_NewAttrInfo.transform.Find("Attr" + (i + 1).ToString()).gameObject.SetActive(false);
                        }
                    }
                    m_OldAttrInfo.transform.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25724, nLevel.ToString());
                    m_OldAttrInfo.transform.Find("RealLabel").localPosition = m_RealLabelPos;
                    m_NewAttrInfo.transform.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25728);
                    m_NewAttrInfo.transform.Find("TipLabel").localPosition = new Vector3(0, 9, 0);
                    m_NewAttrInfo.transform.localPosition = new Vector3(-458, -130, 0);
                    m_NewAttrInfo.transform.Find("TopLabel").gameObject.SetActive(false);
                    m_NewAttrInfo.SetActive(false);
                }
                else
                {
                    //设置总等级描述
                    m_OldAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25727, OldData.MinLevel);
                    //显示上一激化属性
                    for (int i = 0; i < OldData.AttrIDList.Count; i++)
                    {
                        if (OldData.AttrIDList[i] != -1)
                        {
                            // Both tiers exist: old and new attributes are paired by list index.
                            // The new tier's slot is read whenever the old one is not -1, so the
                            // two rows are expected to share the same attribute layout.
                            string oldval = UIManager.GetAttrValueTxtByAttrAndValue(OldData.AttrValueList[i] * 10000 + OldData.AttrIDList[i]);//属性值
                            string oldname = DataInstance<Tab_StrDictionary>.Instance.GetDataById(OldData.AttrIDList[i]).StrDictionary;

                            string newname = DataInstance<Tab_StrDictionary>.Instance.GetDataById(data.AttrIDList[i]).StrDictionary;
                            // With the 10000L literal the packing is computed as a long, so a
                            // large value does not wrap around as an int would.
                            string newval = UIManager.GetAttrValueTxtByAttrAndValue(data.AttrValueList[i] * 10000L + data.AttrIDList[i]);//属性值

                            m_OldAttrInfo.transform.Find("Attr" + (i + 1).ToString()).GetComponent<UILabel>().text = oldname + "+" + oldval;
                            m_NewAttrInfo.transform.Find("Attr" + (i + 1).ToString()).GetComponent<UILabel>().text = newname + "+" + newval;
                            m_OldAttrInfo.transform.Find("Attr" + (i + 1).ToString()).gameObject.SetActive(true);
                            m_NewAttrInfo.transform.Find("Attr" + (i + 1).ToString()).gameObject.SetActive(true);
                        }
                    }
                    m_OldAttrInfo.transform.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25724, nLevel.ToString());//显示真实等级
                    // Puts the labels back to their cached prefab places, in case an earlier
                    // branch moved them.
                    m_OldAttrInfo.transform.Find("RealLabel").localPosition = m_RealLabelPos;
                    m_NewAttrInfo.SetActive(true);
                    m_NewAttrInfo.transform.localPosition = new Vector3(-458, -280, 0);
                    m_NewAttrInfo.transform.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25726);
                    m_NewAttrInfo.transform.Find("TipLabel").localPosition = m_TipLabelPos;
                    m_NewAttrInfo.transform.Find("TopLabel").gameObject.SetActive(true);
                    m_NewAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25727, data.MinLevel);
                }

            }

        }
    }

    /// <summary>
    /// Wired to the first button in InitInspector.
    /// </summary>
    public void CloseUI()
    {
        UIManager.CloseUI(EUI.JieYuanLevelUpSource);
    }
}
