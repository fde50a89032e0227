/*
 * Builds the treasure-hunt entry list. InitInspector takes the grid and the entry template from
 * the AttributeList once, whether Awake or Init calls it first. Init selects the hunt tables that
 * the data list maps back to themselves, reuses or clones one entry for each, fills the name, the
 * icon and the red dot, hides spare entries and repositions the grid. Each entry is renamed to its
 * table id, and OnEntryClick parses that name to know which hunt to open.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// 寻宝活动的入口页：列出玩家当前等级段的各张寻宝图（Tab_ActivityAncientSealSearch，id = 序号 * 1000 + 等级段），
/// 有可领取或可寻宝的显示红点；点击进入那张图，本地没有数据时先向服务器请求。
/// </summary>
public class AcTreasUIHuntEnter : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_EntryPrefab;
    private readonly List<GameObject> m_Entries = new List<GameObject>();
    /// <summary>
    /// Both Awake and Init call InitInspector, and this flag makes it run only once.
    /// </summary>
    private bool m_bInited;

    /// <summary>
    /// AttributeList：0 入口格子，1 入口条目（子节点 Name 名称，Icon 图标，RedPoint 红点）
    /// </summary>
    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        List<GameObject> lstObj = GetAttrList().m_lstGameObj;
        m_Grid = lstObj[0].GetComponent<UIGrid>();
        m_EntryPrefab = lstObj[1];
        // Hidden so the template itself never shows as an entry.
        m_EntryPrefab.SetActive(false);
    }

    public override void Awake()
    {
        InitInspector();
    }

    public void Init()
    {
        InitInspector();
        AcTreasureHuntDataList dataList = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList;
        List<Tab_ActivityAncientSealSearch> lstTab = GetHuntTabs(dataList);

        for (int i = 0; i < lstTab.Count; i++)
        {
            GameObject entry;
            // Existing entries are reused. The click handler is attached only when an entry is
            // created, so repeated Init calls do not stack handlers.
            if (i < m_Entries.Count)
            {
                entry = m_Entries[i];
            }
            else
            {
                entry = NGUITools.AddChild(m_Grid.gameObject, m_EntryPrefab);
                m_Entries.Add(entry);
                UIEventListener.Get(entry).onClick = OnEntryClick;
            }
            entry.SetActive(true);
            InitEntry(entry, lstTab[i], dataList);
        }
        // Entries left over from an earlier, longer list are hidden, not destroyed.
        for (int i = lstTab.Count; i < m_Entries.Count; i++)
        {
            m_Entries[i].SetActive(false);
        }
        m_Grid.Reposition();
    }

    /// <summary>
    /// 当前等级段的寻宝图，按序号排列
    /// </summary>
    private static List<Tab_ActivityAncientSealSearch> GetHuntTabs(AcTreasureHuntDataList dataList)
    {
        List<Tab_ActivityAncientSealSearch> lstResult = new List<Tab_ActivityAncientSealSearch>();
        List<Tab_ActivityAncientSealSearch> lstAll = DataInstance<Tab_ActivityAncientSealSearch>.Instance.ListData;
        for (int i = 0; i < lstAll.Count; i++)
        {
            Tab_ActivityAncientSealSearch tab = lstAll[i];
            // Keeps a table row only when mapping its id to an index and back gives the same id.
            // Rows the data list maps to a different id are left out.
            if (tab != null && dataList.GetHuntId(dataList.GetHuntIndex(tab.ID)) == tab.ID)
            {
                lstResult.Add(tab);
            }
        }
        lstResult.Sort((a, b) => a.ID.CompareTo(b.ID));
        return lstResult;
    }

    private static void InitEntry(GameObject entry, Tab_ActivityAncientSealSearch tab, AcTreasureHuntDataList dataList)
    {
        // The id becomes the entry's name, which is how OnEntryClick knows the hunt. A reused
        // entry gets renamed to its new table row.
        entry.name = tab.ID.ToString();
        Transform nameTr = entry.transform.Find("Name");
        if (nameTr != null)
        {
            UIManager.SetLabel(nameTr.GetComponent<UILabel>(), tab.EnterName);
        }
        Transform iconTr = entry.transform.Find("Icon");
        if (iconTr != null)
        {
            UIManager.SetSprite(iconTr.GetComponent<UISprite>(), tab.SprEnterName);
        }
        Transform redTr = entry.transform.Find("RedPoint");
        if (redTr != null)
        {
            redTr.gameObject.SetActive(dataList.IsRedCanShowMainItem(tab.ID));
        }
    }

    private void OnEntryClick(GameObject go)
    {
        int nHuntId;
        // Clicks on an entry whose name is not a number are ignored.
        if (go == null || !int.TryParse(go.name, out nHuntId))
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        AcTreasureHuntDataList dataList = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList;
        // If data for this hunt is already held locally, the event shows it without a server round
        // trip.
        if (dataList.GetHuntDataById(nHuntId, true) != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_AcTreasHuntCheckAndAddShowHunt, nHuntId, true);
            return;
        }
        // 本地还没有这张图的数据：记下要进入的序号，由打开界面的回复进入
        dataList.CurSelectedIndex = dataList.GetHuntIndex(nHuntId);
        // The index is stored before the request is sent, so it is in place when the reply
        // arrives.
        CG_OpenSearchAncientSealUI_RetHandler.Execute();
    }
}
