/*
 * Fills a two-panel attribute popup from the player's summed inlay level. Awake wires the panel
 * references and the close button, then calls OnEnable, which runs InitAttr again each time the
 * component is enabled. InitAttr maps the level sum to a tier, reads that tier and the next one
 * from Tab_DiamondGongZhenAll, and writes their three attributes into the current and next panels.
 * Which panels and labels are visible depends on whether the player is in the first tier, the last
 * tier or a tier in between.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;


public class DiaGongZhenAttr : ComponentBase
{
    /// <summary>
    /// Current-tier panel, taken from slot 0 of the attribute list; its TopLabel, Attr1-3 and
    /// RealLabel children are found by name.
    /// </summary>
    GameObject m_OldAttrInfo;
    /// <summary>
    /// Next-tier panel from slot 1, with the same children except that RealLabel is not looked up.
    /// </summary>
    GameObject m_NewAttrInfo;



    /// <summary>
    /// Read from the pool on every access rather than cached, so each InitAttr sees the current
    /// inlay data.
    /// </summary>
    private InlayData m_inlaydata { get { return GameManager.gameManager.PlayerDataPool.InlayData; } }
    public override void Awake()
    {
        // InitInspector has to run before OnEnable because InitAttr dereferences both panel
        // fields.
        InitInspector();
        OnEnable();

    }
    private void InitInspector()
    {
        // Expects the list to hold at least two GameObjects and one button; fewer throws an index
        // error.
        AttributeList m_up = this.GetAttrList();
        List<GameObject> gameObjects = m_up.m_lstGameObj;
        List<UIButton> buttons = m_up.m_lstUIButton;
        m_OldAttrInfo = gameObjects[0];
        m_NewAttrInfo = gameObjects[1];
        buttons[0].onClick.Add(new EventDelegate(CloseUI));
    }
    public override void OnDestroy()
    {
        m_OldAttrInfo = null;
        m_NewAttrInfo = null;
    }
    public override void OnEnable()
    {
        // Rebuilds every label on each enable, so reopening the popup reflects the latest level
        // sum.
        InitAttr();
    }
    void InitAttr()
    {
        int lvsum = m_inlaydata.GetGongZhenAllLevel();
        // Integer division puts each 100 levels into one tier, starting at 1: sums 0–99 give id 1,
        // and a sum of 250 gives id 3, so rows 3 and 4 are read.
        int id = lvsum / 100 + 1;
        var oldData = DataInstance<Tab_DiamondGongZhenAll>.Instance.GetDataById(id);
        // Null when no row exists after the current tier; the branches below treat that as the top
        // tier.
        var newData = DataInstance<Tab_DiamondGongZhenAll>.Instance.GetDataById(id + 1);
        UILabel OldTopLabel = m_OldAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>();
        UILabel OldAttr1 = m_OldAttrInfo.transform.Find("Attr1").GetComponent<UILabel>();
        UILabel OldAttr2 = m_OldAttrInfo.transform.Find("Attr2").GetComponent<UILabel>();
        UILabel OldAttr3 = m_OldAttrInfo.transform.Find("Attr3").GetComponent<UILabel>();
        UILabel OldRealLabel = m_OldAttrInfo.transform.Find("RealLabel").GetComponent<UILabel>();


        UILabel NewTopLabel = m_NewAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>();
        UILabel NewAttr1 = m_NewAttrInfo.transform.Find("Attr1").GetComponent<UILabel>();
        UILabel NewAttr2 = m_NewAttrInfo.transform.Find("Attr2").GetComponent<UILabel>();
        UILabel NewAttr3 = m_NewAttrInfo.transform.Find("Attr3").GetComponent<UILabel>();
        // In tier 1 the current panel shows only the raw level sum with no table attributes, and
        // the next panel is placed at -180, higher than the -260 used when the current panel shows
        // three rows.
        if (id == 1)
        {//进来只有一个属性

            OldTopLabel.text = StrDictionary.GetClientDictionaryString(25725, new object[] { });
            OldTopLabel.color = Utils.GetColorByString("FF625B", false, 1);
            OldAttr1.text = $"{StrDictionary.GetClientDictionaryString(30110026,new object[] { })}+{lvsum}";
            OldAttr2.gameObject.SetActive(false);
            OldAttr3.gameObject.SetActive(false);
            OldRealLabel.gameObject.SetActive(false);
            m_NewAttrInfo.gameObject.SetActive(true);
            m_NewAttrInfo.transform.localPosition = new Vector3(-258, -180, 0);
            NewTopLabel.text = $"{StrDictionary.GetClientDictionaryString(30110025, new object[] { })}+{newData.LvSum}";
            NewAttr1.text =
                $"{StrDictionary.GetClientDictionaryString(newData.AttrIdList[0], new object[] { })}+{newData.AttrValueList[0] / 100f}%";
            NewAttr2.text =
                $"{StrDictionary.GetClientDictionaryString(newData.AttrIdList[1], new object[] { })}+{newData.AttrValueList[1] / 100f}%";
            NewAttr3.text =
                $"{StrDictionary.GetClientDictionaryString(newData.AttrIdList[2], new object[] { })}+{newData.AttrValueList[2] / 100f}%";

        }
        else if (newData == null)
        {//满级属性
            // Turns back on the labels the tier-1 branch hides, because the same label objects are
            // reused each time the popup opens.
            OldTopLabel.color = Utils.GetColorByString("34BA45", false, 1);
            OldRealLabel.gameObject.SetActive(true);
            OldAttr2.gameObject.SetActive(true);
            OldAttr3.gameObject.SetActive(true);

            // The next-tier panel is hidden only at the top tier. The other branches switch it
            // back on.
            m_NewAttrInfo.gameObject.SetActive(false);

            OldTopLabel.text = $"{StrDictionary.GetClientDictionaryString(30110025, new object[] { })}+{oldData.LvSum}";
            OldAttr1.text =
                $"{StrDictionary.GetClientDictionaryString(oldData.AttrIdList[0], new object[] { })}+{oldData.AttrValueList[0] / 100f}%";
            OldAttr2.text =
                $"{StrDictionary.GetClientDictionaryString(oldData.AttrIdList[1], new object[] { })}+{oldData.AttrValueList[1] / 100f}%";
            OldAttr3.text =
                $"{StrDictionary.GetClientDictionaryString(oldData.AttrIdList[2], new object[] { })}+{oldData.AttrValueList[2] / 100f}%";
            // RealLabel shows the actual summed level, while the header shows the tier's LvSum
            // threshold.
            OldRealLabel.text = $"{StrDictionary.GetClientDictionaryString(30110026, new object[] { })}+{lvsum}";
        }
        else
        {

            OldTopLabel.color = Utils.GetColorByString("34BA45", false, 1);
            OldRealLabel.gameObject.SetActive(true);
            OldAttr2.gameObject.SetActive(true);
            OldAttr3.gameObject.SetActive(true);
            OldTopLabel.text = $"{StrDictionary.GetClientDictionaryString(30110025, new object[] { })}+{oldData.LvSum}";
            OldAttr1.text =
                $"{StrDictionary.GetClientDictionaryString(oldData.AttrIdList[0], new object[] { })}+{oldData.AttrValueList[0] / 100f}%";
            OldAttr2.text =
                $"{StrDictionary.GetClientDictionaryString(oldData.AttrIdList[1], new object[] { })}+{oldData.AttrValueList[1] / 100f}%";
            OldAttr3.text =
                $"{StrDictionary.GetClientDictionaryString(oldData.AttrIdList[2], new object[] { })}+{oldData.AttrValueList[2] / 100f}%";
            OldRealLabel.text = $"{StrDictionary.GetClientDictionaryString(30110026, new object[] { })}+{lvsum}";
            m_NewAttrInfo.gameObject.SetActive(true);
            // The lower position leaves room for the current panel's three attribute rows and its
            // real-level line.
            m_NewAttrInfo.transform.localPosition = new Vector3(-258, -260, 0);
            NewTopLabel.text = $"{StrDictionary.GetClientDictionaryString(30110025, new object[] { })}+{newData.LvSum}";
            NewAttr1.text =
                $"{StrDictionary.GetClientDictionaryString(newData.AttrIdList[0], new object[] { })}+{newData.AttrValueList[0] / 100f}%";
            NewAttr2.text =
                $"{StrDictionary.GetClientDictionaryString(newData.AttrIdList[1], new object[] { })}+{newData.AttrValueList[1] / 100f}%";
            NewAttr3.text =
                $"{StrDictionary.GetClientDictionaryString(newData.AttrIdList[2], new object[] { })}+{newData.AttrValueList[2] / 100f}%";
        }
    }




    public void CloseUI()
    {
        // Closing goes through UIManager by UI id instead of deactivating this object directly.
        UIManager.CloseUI(UIInfo.DiaGongZhenAttrInfo);
    }
}
