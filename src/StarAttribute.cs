/*
 * Shows the star bonus popup. It adds up the star counts of all equipped items, finds the tier
 * reached and the next tier in the Tab_StarAttribute table, and fills an old column and a new
 * column of attribute texts. Awake anchors the popup to the current UI item, binds its children
 * and calls OnEnable, which does all the filling. The columns take one of three layouts: no tier
 * reached yet, the last tier reached, or between two tiers. Clicking the mask closes the popup.
 */
using UnityEngine;
using Garrevex;
using System.Collections.Generic;
using System.Text;

public class StarAttribute : ComponentBase
{
    /// <summary>
    /// The old column shows the tier already reached; the new column shows the next tier.
    /// </summary>
    private GameObject m_OldAttrInfo;
    private GameObject m_NewAttrInfo;
    private GameObject m_Mask;
    // Use this for initialization
    public override void Awake()
    {
        // With a current UI item open, an existing UIAnchor is pointed at it so the popup lays out
        // relative to that panel.
        if (UIManager.Instance().CurUIItem != null)
        {
            UIAnchor anchor = gameObject.GetComponent<UIAnchor>();
            if (anchor != null)
            {
                anchor.container = UIManager.Instance().CurUIItem.gameObject;
            }
        }

        SetAttributes();
        OnEnable();
    }

    /// <summary>
    /// Binds the two columns and the mask by child path; a click on the mask closes the popup.
    /// </summary>
    private void SetAttributes()
    {
        m_OldAttrInfo = this.transform.Find("pivot/OldAttr").gameObject;
        m_NewAttrInfo = this.transform.Find("pivot/NewAttr").gameObject;
        m_Mask = this.transform.Find("pivot/Mask").gameObject;
        UIEventListener.Get(m_Mask).onClick = CloseUI;
    }

    public override void OnEnable()
    {
        // 读属性
        int count = 0;
        // Sums StartCount over every equipped item; for example, items with 2, 3 and 1 stars give
        // 6.
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.EquipPack.ItemList.Count; i++)
        {
            count += GameManager.gameManager.PlayerDataPool.EquipPack.ItemList[i].StartCount;
        }
        List<Tab_StarAttribute> dataList = DataInstance<Tab_StarAttribute>.Instance.ListData;
        Tab_StarAttribute curData = null;
        if (dataList != null)
        {
            // Stops at the first non-null row whose StarNum is above the total, so rows must be in
            // ascending StarNum order. With rows at 5, 10 and 15 and a total of 6, curData becomes
            // the 10 row. If no row is above the total, curData is left as the last row.
            for (int i = 0; i < dataList.Count; i++)
            {
                curData = dataList[i];
                if (curData != null && count < curData.StarNum)
                {
                    break;
                }
            }

            if (curData == null)
            {
                return;
            }
            // The reached tier is the row with the previous ID, so tier IDs must be consecutive. A
            // null here means no tier has been reached yet.
            Tab_StarAttribute ltData = DataInstance<Tab_StarAttribute>.Instance.GetDataById(curData.ID - 1);
            // A total above the last tier means every tier is reached, so the last tier becomes
            // the current one and no next tier is shown. A total exactly equal to the last StarNum
            // is treated as full as well.
            if (count >= curData.StarNum)
            {
                // 满了
                ltData = curData;
                curData = null;
            }

            // No tier reached. The old column shows the fixed one-star title and the count, and
            // the new column lists the next tier's attributes.
            if (ltData == null && curData != null)
            {
                // 一星属性    
                m_OldAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2190);
                // Slots are named Attr1, Attr2 and so on, matching list index + 1.
                for (int i = 0; i < curData.AttrIDList.Count; i++)
                {
                    StringBuilder stra = MyStrBuilder.Get(); 
                    stra.Append("Attr"); 
                    stra.Append((i + 1)); 
                    string attrString = stra.ToString();
                    MyStrBuilder.Recycle(stra);

                    // An ID of -1 marks an empty slot, which is hidden in both columns.
                    if (curData.AttrIDList[i] == -1)
                    {
                        m_OldAttrInfo.transform.Find(attrString).gameObject.SetActive(false);
                        m_NewAttrInfo.transform.Find(attrString).gameObject.SetActive(false);
                    }
                    else
                    {
                        string str = curData.AttrValueList[i].ToString();
                        // Each slot text is the attribute name from the string dictionary, then
                        // "+", then the value.
                        string s = DataInstance<Tab_StrDictionary>.Instance.GetDataById(curData.AttrIDList[i]).StrDictionary;
                        StringBuilder strb = MyStrBuilder.Get(); 
                        strb.Append(s); 
                        strb.Append("+"); 
                        strb.Append(str); 
                        str = strb.ToString();
                        MyStrBuilder.Recycle(strb);

                        m_NewAttrInfo.transform.Find(attrString).GetComponent<UILabel>().text = str;
                        m_OldAttrInfo.transform.Find(attrString).gameObject.SetActive(false);
                    }
                }

                m_OldAttrInfo.transform.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2191, count.ToString()); ;
                m_OldAttrInfo.transform.Find("RealLabel").localPosition = new Vector3(0, -26f, 0);

                // Moves the new column into the space left by the hidden old attribute slots.
                m_NewAttrInfo.transform.localPosition = new Vector3(-113, -96, 0);
                m_NewAttrInfo.transform.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2192);
                m_NewAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2193, curData.StarNum);
                m_NewAttrInfo.transform.Find("EffectLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2195);

            }
            else if (ltData != null && curData == null)
            {
                // 满星属性    
                m_OldAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2193, ltData.StarNum);
                // Last tier reached. The old column lists that tier's attributes, while the new
                // column hides its slots, title and effect text and shows only tip 2194.
                for (int i = 0; i < ltData.AttrIDList.Count; i++)
                {
                    StringBuilder stra = MyStrBuilder.Get(); 
                    stra.Append("Attr"); 
                    stra.Append((i + 1)); 
                    string attrString = stra.ToString();
                    MyStrBuilder.Recycle(stra);

                    if (ltData.AttrIDList[i] == -1)
                    {
                        m_OldAttrInfo.transform.Find(attrString).gameObject.SetActive(false);
                        m_NewAttrInfo.transform.Find(attrString).gameObject.SetActive(false);
                    }
                    else
                    {
                        string str = ltData.AttrValueList[i].ToString();
                        string s = DataInstance<Tab_StrDictionary>.Instance.GetDataById(ltData.AttrIDList[i]).StrDictionary;
                        StringBuilder strb = MyStrBuilder.Get(); 
                        strb.Append(s); 
                        strb.Append("+"); 
                        strb.Append(str); 
                        str = strb.ToString();
                        MyStrBuilder.Recycle(strb);

                        m_OldAttrInfo.transform.Find(attrString).GetComponent<UILabel>().text = str;
                        m_NewAttrInfo.transform.Find(attrString).gameObject.SetActive(false);
                    }
                }

                m_OldAttrInfo.transform.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2191, count.ToString()); ;
                m_NewAttrInfo.transform.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2194); ;
                m_NewAttrInfo.transform.Find("TopLabel").gameObject.SetActive(false);
                m_NewAttrInfo.transform.Find("EffectLabel").gameObject.SetActive(false);
                // Places the reduced new column beside the old one.
                m_NewAttrInfo.transform.localPosition = new Vector3(-128, 1);

            }
            else
            {
                // 正常
                m_OldAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2193, ltData.StarNum);
                // Between tiers, each slot shows the reached value in the old column and the next
                // value in the new column. When the reached tier has no attribute in a slot, only
                // the next tier's attribute is shown. The next tier's lists are read with the same
                // index, so they must be at least as long as the reached tier's.
                for (int i = 0; i < ltData.AttrIDList.Count; i++)
                {
                    StringBuilder stra = MyStrBuilder.Get(); 
                    stra.Append("Attr"); 
                    stra.Append((i + 1)); 
                    string attrString = stra.ToString();
                    MyStrBuilder.Recycle(stra);

                    if (ltData.AttrIDList[i] == -1)
                    {
                        if (curData.AttrIDList[i] == -1)
                        {
                            m_NewAttrInfo.transform.Find(attrString).gameObject.SetActive(false);
                        }
                        else
                        {
                            m_NewAttrInfo.transform.Find(attrString).GetComponent<UILabel>().text = DataInstance<Tab_StrDictionary>.Instance.GetDataById(curData.AttrIDList[i]).StrDictionary + "+" + curData.AttrValueList[i].ToString();
                        }
                        m_OldAttrInfo.transform.Find(attrString).gameObject.SetActive(false);
                    }
                    else
                    {
                        string str1 = ltData.AttrValueList[i].ToString();
                        string s1 = DataInstance<Tab_StrDictionary>.Instance.GetDataById(ltData.AttrIDList[i]).StrDictionary;
                        string s0 = DataInstance<Tab_StrDictionary>.Instance.GetDataById(curData.AttrIDList[i]).StrDictionary;
                        string str0 = curData.AttrValueList[i].ToString();
                        StringBuilder strb = MyStrBuilder.Get(); 
                        strb.Append(s1); 
                        strb.Append("+"); 
                        strb.Append(str1); 
                        string str = strb.ToString();
                        MyStrBuilder.Recycle(strb);

                        m_OldAttrInfo.transform.Find(attrString).GetComponent<UILabel>().text = str;
                        StringBuilder strc = MyStrBuilder.Get(); 
                        strc.Append(s0); 
                        strc.Append("+"); 
                        strc.Append(str0); 
                        str = strc.ToString();
                        MyStrBuilder.Recycle(strc);

                        m_NewAttrInfo.transform.Find(attrString).GetComponent<UILabel>().text = str;
                    }
                }

                m_OldAttrInfo.transform.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2191, count.ToString()); ;

                m_NewAttrInfo.transform.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2192);
                m_NewAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2193, curData.StarNum);
                // Reached tiers below 4 stars use effect text 2195; higher tiers use 2196,
                // formatted with the reached and next star counts.
                if (ltData.StarNum < 4)
                {
                    m_NewAttrInfo.transform.Find("EffectLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2195);
                }
                else
                {
                    m_NewAttrInfo.transform.Find("EffectLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2196, ltData.StarNum, curData.StarNum);
                }

            }

        }

    }

    /// <summary>
    /// Closes the popup through UIManager by its config entry.
    /// </summary>
    private void CloseUI(GameObject go)
    {
        UIManager.CloseUI(UIConfig.StarAttribute);
    }

}
