/*
 * Drives the 神识 page: it lists the nodes the player's sect can see, shows the selected node, and
 * sends level-up and reset requests to the server. OnShow rebuilds everything from ShenShiData and
 * the Tab_ShenShiBase table. It filters the table into m_ShowList, keeps or replaces m_CurId,
 * refills the rows and records each row's id in m_RowIds, then calls ShowInfo for the selected
 * node. Row clicks only move the selection markers and call ShowInfo. The buttons send requests
 * and change nothing locally; the page redraws when the server's reply raises
 * Event_UpdateShenShiRedPoint. InitInspector is guarded, so the controls exist whichever caller
 * reaches it first.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// 元神界面的神识分页：列出本门派可点的神识节点（等级/上限），选中节点显示名称、等级和描述，
/// 显示剩余/已用神识点；升级按钮发送 CG_ShenShiLevelUp_Ask，重置按钮发送 CG_ResetShenShi_Ask。
/// 服务器返回后 GC_ShenShi*_RetHandler 更新 ShenShiData 并发出 Event_UpdateShenShiRedPoint，本页据此刷新。
/// </summary>
public class ShenShiPanel : ComponentBase
{
    /// <summary>
    /// Read from the player data pool on every access, so the page never holds its own copy of the
    /// data.
    /// </summary>
    private ShenShiData m_ShenShiData => GameManager.gameManager.PlayerDataPool.ShenShiData;

    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private GameObject m_ItemRoot;
    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;
    private UILabel m_DescLabel;
    private UILabel m_UnusePointLabel;
    private UILabel m_UsedPointLabel;
    private GameObject m_LevelUpBtn;
    private GameObject m_LevelUpRedPoint;
    private GameObject m_ResetBtn;

    /// <summary>
    /// Maps each active row object to its node id. It is cleared and refilled on every OnShow, and
    /// OnRowClick uses it to turn a clicked row into an id.
    /// </summary>
    private readonly Dictionary<GameObject, int> m_RowIds = new Dictionary<GameObject, int>();
    /// <summary>
    /// Table rows visible to this sect, kept in table order.
    /// </summary>
    private readonly List<Tab_ShenShiBase> m_ShowList = new List<Tab_ShenShiBase>();
    /// <summary>
    /// The selected node id, or -1 when the visible list is empty. It survives a refresh only while
    /// the node is still in m_ShowList.
    /// </summary>
    private int m_CurId = -1;
    /// <summary>
    /// Both Awake and OnShow call InitInspector, so this flag keeps the lookups and click bindings
    /// from running twice.
    /// </summary>
    private bool m_bInited;

    /// <summary>
    /// 子节点：Grid 节点列表，Grid/Item 行模板（Icon、Name、Level、RedPoint、Select），
    /// Info/Name、Info/Level、Info/Desc 选中节点信息，UnusePoint、UsedPoint 神识点，LevelUpBtn（RedPoint）、ResetBtn
    /// </summary>
    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        m_Grid = transform.Find("Grid").GetComponent<UIGrid>();
        m_ItemPrefab = transform.Find("Grid/Item").gameObject;
        // Hides the template so it never shows as a row of its own.
        m_ItemPrefab.SetActive(false);
        // This node is passed along with the grid to NGUITools.HideChildren and NGUITools.GetChild
        // when the rows are rebuilt.
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
        m_NameLabel = transform.Find("Info/Name").GetComponent<UILabel>();
        m_LevelLabel = transform.Find("Info/Level").GetComponent<UILabel>();
        m_DescLabel = transform.Find("Info/Desc").GetComponent<UILabel>();
        m_UnusePointLabel = transform.Find("UnusePoint").GetComponent<UILabel>();
        m_UsedPointLabel = transform.Find("UsedPoint").GetComponent<UILabel>();
        m_LevelUpBtn = transform.Find("LevelUpBtn").gameObject;
        m_LevelUpRedPoint = transform.Find("LevelUpBtn/RedPoint").gameObject;
        m_ResetBtn = transform.Find("ResetBtn").gameObject;
        // The handlers are assigned with = rather than added, so a repeated call would replace
        // them instead of stacking them.
        UIEventListener.Get(m_LevelUpBtn).onClick = OnLevelUpClick;
        UIEventListener.Get(m_ResetBtn).onClick = OnResetClick;
    }

    public override void Awake()
    {
        InitInspector();
        // Awake calls OnEnable itself, which registers the refresh event before the first draw.
        OnEnable();
        OnShow();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenShiRedPoint, OnShow);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenShiRedPoint, OnShow);
    }

    public override void OnDestroy()
    {
        // Unregistering on destroy keeps the event manager from calling OnShow on a destroyed
        // panel.
        OnDisable();
    }

    public override bool OnComponentShow()
    {
        OnShow();
        return base.OnComponentShow();
    }

    /// <summary>
    /// 门派为 0 的节点所有门派都有，其余只列本门派的（与 ShenShiData.CanUnlock 的门派规则一致）。
    /// </summary>
    private void BuildShowList()
    {
        m_ShowList.Clear();
        int nMenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        List<Tab_ShenShiBase> list = DataInstance<Tab_ShenShiBase>.Instance.ListData;
        for (int i = 0; i < list.Count; ++i)
        {
            // A MenPai of 0 or below keeps the row for every sect. For example, with the player's
            // sect 3, rows with MenPai 0 and 3 are kept and a row with 5 is skipped.
            if (list[i].MenPai > 0 && list[i].MenPai != nMenPai)
            {
                continue;
            }
            m_ShowList.Add(list[i]);
        }
    }

    private void OnShow()
    {
        InitInspector();
        BuildShowList();
        // The selection survives a refresh only if its node is still visible. Otherwise the first
        // visible node is chosen, or -1 when none is, and ShowInfo then blanks the info area.
        if (GetShowBase(m_CurId) == null)
        {
            m_CurId = m_ShowList.Count > 0 ? m_ShowList[0].ID : -1;
        }

        // The map is cleared before the rows are reassigned, so an id never points at a row that
        // now shows another node.
        m_RowIds.Clear();
        NGUITools.HideChildren(m_Grid.gameObject, m_ItemRoot);
        for (int i = 0; i < m_ShowList.Count; ++i)
        {
            Tab_ShenShiBase vBase = m_ShowList[i];
            GameObject row = NGUITools.GetChild(m_Grid.gameObject, m_ItemRoot, m_ItemPrefab);
            row.SetActive(true);
            row.transform.Find("Icon").GetComponent<UISprite>().spriteName = vBase.Icon;
            row.transform.Find("Name").GetComponent<UILabel>().text = vBase.Name;
            // Shows the current level over the maximum, for example "2/5". A node with no unit
            // shows 0.
            row.transform.Find("Level").GetComponent<UILabel>().text = GetLevel(vBase.ID) + "/" + vBase.MaxLevel;
            // Runs the same check as the level-up click, but passes false as the second argument.
            row.transform.Find("RedPoint").gameObject.SetActive(m_ShenShiData.CanLevelUp(vBase.ID, false));
            row.transform.Find("Select").gameObject.SetActive(vBase.ID == m_CurId);
            UIEventListener.Get(row).onClick = OnRowClick;
            m_RowIds[row] = vBase.ID;
        }
        // Repositioning after every row is active lays out only the rows that are shown.
        m_Grid.Reposition();

        m_UnusePointLabel.text = m_ShenShiData.UnusePoint.ToString();
        m_UsedPointLabel.text = m_ShenShiData.UsedPoint.ToString();
        // Hidden while no points are used; OnResetClick repeats the same test.
        m_ResetBtn.SetActive(m_ShenShiData.UsedPoint > 0);
        ShowInfo();
    }

    private void ShowInfo()
    {
        Tab_ShenShiBase vBase = GetShowBase(m_CurId);
        if (vBase == null)
        {
            m_NameLabel.text = "";
            m_LevelLabel.text = "";
            m_DescLabel.text = "";
            m_LevelUpBtn.SetActive(false);
            return;
        }
        int nLevel = GetLevel(vBase.ID);
        m_NameLabel.text = vBase.Name;
        m_LevelLabel.text = nLevel + "/" + vBase.MaxLevel;
        // The table's parameters are copied into an object array to serve as format arguments for
        // the description string. An empty list passes zero arguments.
        object[] args = new object[vBase.DescParamList.Count];
        for (int i = 0; i < args.Length; ++i)
        {
            args[i] = vBase.DescParamList[i];
        }
        m_DescLabel.text = StrDictionary.GetClientDictionaryString(vBase.StrDescId, args);
        // Hidden once the node reaches its maximum, for example at 5/5. The red point is still
        // set, but its parent button is hidden.
        m_LevelUpBtn.SetActive(nLevel < vBase.MaxLevel);
        m_LevelUpRedPoint.SetActive(m_ShenShiData.CanLevelUp(vBase.ID, false));
    }

    /// <summary>
    /// Searches only the filtered list, so an id from another sect, or -1, returns null.
    /// </summary>
    private Tab_ShenShiBase GetShowBase(int nId)
    {
        for (int i = 0; i < m_ShowList.Count; ++i)
        {
            if (m_ShowList[i].ID == nId)
            {
                return m_ShowList[i];
            }
        }
        return null;
    }

    private int GetLevel(int nId)
    {
        WELTATROShenShiUnit vUnit = m_ShenShiData.GetShenShiUnit(nId);
        // A node the player has no unit for counts as level 0.
        return vUnit != null ? vUnit.Level : 0;
    }

    private void OnRowClick(GameObject go)
    {
        int nId;
        // Ignores a null object and any object not in the map, such as a row left over from an
        // earlier build.
        if (go == null || !m_RowIds.TryGetValue(go, out nId))
        {
            return;
        }
        m_CurId = nId;
        // Only the Select markers and the info area change. The rows are not rebuilt.
        foreach (KeyValuePair<GameObject, int> pair in m_RowIds)
        {
            pair.Key.transform.Find("Select").gameObject.SetActive(pair.Value == m_CurId);
        }
        ShowInfo();
    }

    private void OnLevelUpClick(GameObject go)
    {
        // Nothing is sent while no node is selected or when CanLevelUp with true refuses. The
        // display changes only after the server's reply raises the refresh event.
        if (m_CurId < 0 || !m_ShenShiData.CanLevelUp(m_CurId, true))
        {
            return;
        }
        CG_ShenShiLevelUp_Ask msg = new CG_ShenShiLevelUp_Ask();
        msg.Id = m_CurId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void OnResetClick(GameObject go)
    {
        if (m_ShenShiData.UsedPoint <= 0)
        {
            return;
        }
        NetworkSystem.Instance.SendMessage(new CG_ResetShenShi_Ask());
    }
}
