/*
 * Init or InitOtherPlayer works out how many suit pieces are activated and passes that to Show.
 * Show looks up the attribute and base table rows, then puts the base attribute rows first and the
 * suit attribute rows after them. It fills the existing children of AttrList in order, adds up
 * Height and moves Line under the last row. FindWidgets caches its lookups lazily and runs again
 * from every public entry, so HideLine and Init also work when they are called before Awake.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Tooltip section for an equipment's fusion: the suit name with its activated count, the
/// attributes of the fusion row (base id * 100 + component) and the suit attributes, which show
/// green once every piece of the suit is activated and grey before. Rows are 29 high under a
/// 30 high title; Height reports the section's height for the tooltip layout.
/// </summary>
public class FusionTipsItem : ComponentBase
{
    private const int TitleHeight = 30;
    private const int RowHeight = 29;

    private UILabel m_Title;
    private Transform m_AttrRootTr;
    private GameObject m_Line;

    public int Height { get; private set; }

    public override void Awake()
    {
        base.Awake();
        FindWidgets();
    }

    private void FindWidgets()
    {
        // Each lookup runs only while its field is still null. A missing child leaves the field
        // null, and every later use checks for that.
        if (m_Title == null)
        {
            Transform title = transform.Find("Title");
            m_Title = title != null ? title.GetComponent<UILabel>() : null;
        }
        if (m_AttrRootTr == null)
        {
            m_AttrRootTr = transform.Find("AttrList");
        }
        if (m_Line == null)
        {
            Transform line = transform.Find("Line");
            m_Line = line != null ? line.gameObject : null;
        }
    }

    /// <summary>
    /// The main player's own fusion of suit nBaseId on slot nComponent.
    /// </summary>
    public void Init(int nBaseId, int nComponent)
    {
        int nSuitCount = GameManager.gameManager.EquipFusionManager.GetSuitCount(nBaseId);
        Show(nBaseId, nComponent, nSuitCount);
    }

    /// <summary>
    /// Another player's fusion: the activated count comes from that player's fusion list.
    /// </summary>
    public void InitOtherPlayer(int nBaseId, int nComponent, WELTATROEquipFusionData vData, List<WELTATROEquipFusionData> vList)
    {
        // With no list the count starts at 0. A zero count then falls back to the size of vData's
        // id list, e.g. vList null and three ids in vData gives 3/….
        int nSuitCount = vList != null ? GameManager.gameManager.EquipFusionManager.GetOtherPlayerSuitCount(nBaseId, vList) : 0;
        if (nSuitCount == 0 && vData != null)
        {
            nSuitCount = vData.EquipFusionIdList.Count;
        }
        Show(nBaseId, nComponent, nSuitCount);
    }

    public void HideLine()
    {
        FindWidgets();
        if (m_Line != null)
        {
            m_Line.SetActive(false);
        }
    }

    private void Show(int nBaseId, int nComponent, int nSuitCount)
    {
        FindWidgets();
        // Height is reset first, so a section hidden for a missing table row reports 0 to the
        // layout.
        Height = 0;
        // The row id packs suit and slot: base 12 and component 3 give 1203. The component must
        // stay in 0–99, or the id runs into the next base id.
        Tab_EquipFusionAttr attrTab = DataInstance<Tab_EquipFusionAttr>.Instance.GetDataById(nBaseId * 100 + nComponent);
        Tab_EquipFusionBase baseTab = DataInstance<Tab_EquipFusionBase>.Instance.GetDataById(nBaseId);
        if (attrTab == null || baseTab == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        int nAttrCount = GameManager.gameManager.EquipFusionManager.GetAttrCount(nBaseId);
        // A suit counts as done only when the table gives a positive attribute count: 4/4 is done,
        // 3/4 is not, and 0/0 never is.
        bool bSuitDone = nAttrCount > 0 && nSuitCount >= nAttrCount;
        if (m_Title != null)
        {
            m_Title.text = baseTab.Name + "(" + nSuitCount + "/" + nAttrCount + ")";
        }

        List<KeyValuePair<int, int>> rows = new List<KeyValuePair<int, int>>();
        // Base rows come first, so indexes 0 to nBaseRows-1 are the rows shown green whatever the
        // suit state.
        int nBaseRows = AddRows(rows, attrTab.AttrIdList, attrTab.AttrValueList);
        AddRows(rows, attrTab.SuitAttrIdList, attrTab.SuitAttrValueList);

        Height = TitleHeight;
        if (m_AttrRootTr != null)
        {
            // Rows are drawn only into children that already exist. Rows beyond the child count
            // are dropped and add no height, and children beyond the row count are hidden.
            for (int i = 0; i < m_AttrRootTr.childCount; i++)
            {
                Transform child = m_AttrRootTr.GetChild(i);
                if (i >= rows.Count)
                {
                    child.gameObject.SetActive(false);
                    continue;
                }
                child.gameObject.SetActive(true);
                // With 2 base rows and the suit at 3/4, rows 0–1 are green and rows 2 and up are
                // grey. At 4/4 every row is green.
                string strColor = i < nBaseRows || bSuitDone ? "34BA45" : "8E8E8E";
                SetRow(child, rows[i].Key, rows[i].Value, strColor);
                // Three shown rows give 30 + 3 × 29 = 117.
                Height += RowHeight;
            }
        }
        if (m_Line != null)
        {
            m_Line.SetActive(true);
            // The line sits at the section's bottom edge, y = -Height in local space.
            m_Line.transform.localPosition = new Vector3(0f, -Height, 0f);
        }
    }

    private static int AddRows(List<KeyValuePair<int, int>> rows, List<int> ids, List<int> values)
    {
        int nAdded = 0;
        // Pairs stop at the shorter list, and negative ids are skipped. The returned count covers
        // only added rows, and Show uses it as the green boundary.
        for (int i = 0; i < ids.Count && i < values.Count; i++)
        {
            if (ids[i] < 0)
            {
                continue;
            }
            rows.Add(new KeyValuePair<int, int>(ids[i], values[i]));
            nAdded++;
        }
        return nAdded;
    }

    private static void SetRow(Transform vChild, int nAttrId, int nValue, string strColor)
    {
        Transform nameTr = vChild.Find("AttrName");
        Transform valueTr = vChild.Find("AttrValue");
        UILabel nameLabel = nameTr != null ? nameTr.GetComponent<UILabel>() : null;
        UILabel valueLabel = valueTr != null ? valueTr.GetComponent<UILabel>() : null;
        if (nameLabel != null)
        {
            // The attribute id serves both as the dictionary string id for the name and as the
            // EPropertyType for formatting the value.
            nameLabel.text = StrDictionary.GetClientDictionaryString(nAttrId) + "：";
            nameLabel.color = Utils.GetColorByString(strColor);
        }
        if (valueLabel != null)
        {
            valueLabel.text = "+" + UIManager.GetAttrValueTxt(nValue, (EPropertyType)nAttrId);
            valueLabel.color = Utils.GetColorByString(strColor);
        }
    }
}
