using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// 探索 (map) page of the JiLing window: a point for every treasure scene of the map table
/// (Tab_JiLingMapBase), the scene explored now and the one chosen next marked on it, and the
/// treasure box with the rewards gathered. A click on a point opens its tips (JiLingMapTips, UI 622)
/// beside it, where the next scene is chosen; the box claims the rewards (CG_JiLingGetTreasureReward).
/// </summary>
public class JiLingExploreMapUILogic : ComponentBase
{
    private GameObject m_PointPrefab;
    private GameObject m_PointRoot;
    private GameObject m_BoxRedPoint;
    private UILabel m_BoxCountLabel;
    private UILabel m_CurSceneLabel;

    private readonly Dictionary<int, GameObject> m_Points = new Dictionary<int, GameObject>();

    private JiLingData JiLingData
    {
        get { return GameManager.gameManager.PlayerDataPool.JiLingData; }
    }

    public override void Awake()
    {
        // Prefab order: objects 0 and 1 are the point template and the map the points lie on
        // (each point at the map's child named after its table id, else in a row), 2 the box's
        // red point; labels 0 and 1 the reward count and the scene explored now; button 0 the box.
        AttributeList attr = GetAttrList();
        m_PointPrefab = attr.m_lstGameObj[0];
        m_PointRoot = attr.m_lstGameObj[1];
        m_BoxRedPoint = attr.m_lstGameObj[2];
        m_BoxCountLabel = attr.m_lstLabel[0];
        m_CurSceneLabel = attr.m_lstLabel[1];
        UIEventListener.Get(attr.m_lstUIButton[0].gameObject).onClick = OnBoxClick;
        m_PointPrefab.SetActive(false);

        InitPoints();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingUpdateMapTips, UpdateView);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingRedPoint, UpdateView);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingOnMapTipsClose, OnMapTipsClose);
        UpdateView();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingUpdateMapTips, UpdateView);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingRedPoint, UpdateView);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingOnMapTipsClose, OnMapTipsClose);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitPoints()
    {
        List<Tab_JiLingMapBase> maps = DataInstance<Tab_JiLingMapBase>.Instance.ListData;
        for (int i = 0; i < maps.Count; i++)
        {
            Tab_JiLingMapBase map = maps[i];
            string name = map.ID.ToString();
            Transform place = m_PointRoot.transform.Find(name);
            GameObject point = NGUITools.AddChild(place != null ? place.gameObject : m_PointRoot, m_PointPrefab);
            point.name = name;
            point.SetActive(true);
            Transform label = point.transform.Find("Name");
            if (label != null)
            {
                UIManager.SetLabel(label.GetComponent<UILabel>(), map.Name);
            }
            UIEventListener.Get(point).onClick = OnPointClick;
            m_Points[map.ID] = point;
        }
    }

    /// <summary>The marks of the scenes explored and chosen, and the box.</summary>
    private void UpdateView()
    {
        foreach (KeyValuePair<int, GameObject> pair in m_Points)
        {
            SetChildActive(pair.Value, "Cur", pair.Key == JiLingData.CurTreasureSceneId);
            SetChildActive(pair.Value, "Next", pair.Key == JiLingData.NextTreasureSceneId);
        }
        Tab_JiLingMapBase cur = DataInstance<Tab_JiLingMapBase>.Instance.GetDataById(JiLingData.CurTreasureSceneId);
        UIManager.SetLabel(m_CurSceneLabel, cur != null ? cur.Name : string.Empty);

        UIChecker.SetActive(m_BoxRedPoint, JiLingData.CheckBoxRedPoint());
        UIManager.SetLabel(m_BoxCountLabel, JiLingData.TreasureRewardList.Count.ToString());
    }

    private void OnPointClick(GameObject go)
    {
        int id;
        if (!int.TryParse(go.name, out id))
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        foreach (KeyValuePair<int, GameObject> pair in m_Points)
        {
            SetChildActive(pair.Value, "Select", pair.Key == id);
        }
        GameManager.gameManager.PlayerDataPool.JiLingCurSelectMapTip = id;
        Vector3 pos = m_PointRoot.transform.InverseTransformPoint(go.transform.position);
        UIManager.ShowUI(622, delegate (bool bSuccess, object[] param)
        {
            if (!bSuccess)
            {
                return;
            }
            GameObject tipsObj = UIManager.GetUIByUIInfo(622);
            JiLingMapTips tips = tipsObj != null ? ComponentFactory.Inst.GetComponent<JiLingMapTips>(tipsObj) : null;
            if (tips != null)
            {
                // The tips sit right of points on the left half of the map, left of the others.
                tips.ChangePos(pos, pos.x < 0f);
            }
            // Tips that were open already show the new point.
            CEventManager.Instance.FireEvent(EEventType.Event_JiLingUpdateMapTips);
        });
    }

    private void OnMapTipsClose()
    {
        foreach (KeyValuePair<int, GameObject> pair in m_Points)
        {
            SetChildActive(pair.Value, "Select", false);
        }
    }

    private void OnBoxClick(GameObject go)
    {
        if (!JiLingData.CheckBoxRedPoint())
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        NetworkSystem.Instance.SendMessage(new CG_JiLingGetTreasureReward());
    }

    private static void SetChildActive(GameObject parent, string childName, bool active)
    {
        Transform child = parent.transform.Find(childName);
        if (child != null)
        {
            child.gameObject.SetActive(active);
        }
    }
}
