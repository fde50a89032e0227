/*
 * Shows a scrollable list of reward records, one label row per record. Awake wires the close
 * button and creates itemRoot01, the node that Init hands to NGUITools.HideChildren and
 * NGUITools.GetChild along with the row prefab, so Init must run after Awake.
 * QiYuanBaoGeUILogic.OnClickAwardRecord activates the panel and then calls Init with the cached
 * record list. Init fills every row, repositions the table, resets the scroll view and hides the
 * notice object.
 */
using System.Collections.Generic;
using UnityEngine;

public class AwardRecordPanel : ComponentBase
{
    GameObject ItemPrefab;
    UIScrollView m_ScrollView;
    UITable m_Grid;
    GameObject m_Notice;
    GameObject itemRoot01 = null;

    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        m_Notice = attrList.m_lstGameObj[1];
        ItemPrefab = attrList.m_lstGameObj[2];
        m_ScrollView = attrList.m_lstGameObj[3].GetComponent<UIScrollView>();
        m_Grid = attrList.m_lstGameObj[4].GetComponent<UITable>();
    }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
        Start();
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    void Start()
    {
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    void OnClickClose()
    {
        SetRootObjActive(false);
    }

    public void Init(List<Garrevex.WELTATRORewardDrop> data)
    {
        // Rows left from an earlier call are hidden first, and GetChild below supplies one row per
        // record, so a shorter list leaves no earlier rows visible.
        NGUITools.HideChildren(m_Grid.gameObject, itemRoot01);
        for (int i = 0; i < data.Count; i++)
        {
            GameObject obj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, ItemPrefab);
            string vStr = "";
            // ItemIdList and ItemCountList are read with the same index, so the count list must be
            // at least as long as the id list. Ids with no table row are skipped. For ids [A, B]
            // with counts [3, 1] the text is "A*3 B*1 ", with a trailing space.
            for (int j = 0; j < data[i].ItemIdList.Count; j++)
            {
                var vData = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(data[i].ItemIdList[j]);
                if (vData == null)
                {
                    continue;
                }
                vStr += vData.Name + "*" + data[i].ItemCountList[j].ToString() + " ";
            }
            obj.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30076007, data[i].PlayerName, vStr);
        }

        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
        // The notice is hidden after every fill, even when the list is empty.
        m_Notice.SetActive(false);
    }
}
