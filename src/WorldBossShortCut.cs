using System.Collections.Generic;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// World boss page of the mission/team short-cut panel: lists the world bosses of the current
/// scene (click one to walk to it), marks the boss the player is heading for, and counts down the
/// time left in the scene.
/// </summary>
public class WorldBossShortCut : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemObj;
    private UILabel m_TimeLabel;
    private GameObject itemRoot01;

    //boss id -> 选中特效
    private Dictionary<int, GameObject> m_EffectDic = new Dictionary<int, GameObject>();
    private int m_nSelectId = -1;

    //离开场景的时间(服务器毫秒)
    private long m_lLeaveTime;
    private int m_nTimerId = -1;

    public override void Awake()
    {
        // Objects 0 and 1 of the AttributeList are the grid and its row prefab; label 0 is the
        // time label.
        AttributeList attr = GetAttrList();
        m_Grid = attr.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemObj = attr.m_lstGameObj[1];
        m_TimeLabel = attr.m_lstLabel[0];
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        m_TimeLabel.gameObject.SetActive(false);
    }

    public override void OnEnable()
    {
        UpdateBossList();
    }

    public override void OnDestroy()
    {
        TimerManager.Inst.RemoveTimer(m_nTimerId);
        m_nTimerId = -1;
    }

    private void UpdateBossList()
    {
        m_EffectDic.Clear();
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);
        int nSceneId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
        List<Tab_WorldBoss> listData = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            Tab_WorldBoss tab = listData[i];
            if (tab.SceneID != nSceneId)
            {
                continue;
            }
            GameObject itemObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemObj);
            itemObj.name = tab.Id.ToString();

            Tab_RoleBaseAttr roleBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tab.Param);
            Transform nameTr = itemObj.transform.Find("Name");
            if (nameTr != null && roleBaseAttr != null)
            {
                nameTr.GetComponent<UILabel>().text = roleBaseAttr.Name;
            }

            Transform effectTr = itemObj.transform.Find("Effect");
            if (effectTr != null)
            {
                effectTr.gameObject.SetActive(tab.Id == m_nSelectId);
                m_EffectDic[tab.Id] = effectTr.gameObject;
            }

            int nBossId = tab.Id;
            UIEventListener.Get(itemObj).onClick = go => OnBossItemClick(nBossId);
        }
        m_Grid.Reposition();
    }

    private void OnBossItemClick(int nBossId)
    {
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }
        // RequestGotoBoss fires Event_ShowWorldBossSelectEffect, which comes back to SelectWorldBoss.
        mainPlayer.RequestGotoBoss(nBossId);
    }

    public void SelectWorldBoss(int nId)
    {
        ClearEffect();
        m_nSelectId = nId;
        GameObject effect;
        if (m_EffectDic.TryGetValue(nId, out effect) && effect != null)
        {
            effect.SetActive(true);
        }
    }

    public void ClearEffect()
    {
        m_nSelectId = -1;
        foreach (var pair in m_EffectDic)
        {
            if (pair.Value != null)
            {
                pair.Value.SetActive(false);
            }
        }
    }

    /// <summary>
    /// lTime is the server time (ms) at which the player is sent out of the scene; 0 or less hides
    /// the countdown.
    /// </summary>
    public void SetMoXiangYaTimeLabel(long lTime)
    {
        m_lLeaveTime = lTime;
        if (m_lLeaveTime <= 0)
        {
            TimerManager.Inst.RemoveTimer(m_nTimerId);
            m_nTimerId = -1;
            m_TimeLabel.gameObject.SetActive(false);
            return;
        }
        m_TimeLabel.gameObject.SetActive(true);
        if (m_nTimerId < 0)
        {
            m_nTimerId = TimerManager.Inst.CreateTimer(0, 1, -1, false, UpdateLeaveTime);
        }
        UpdateLeaveTime(null);
    }

    private void UpdateLeaveTime(object o)
    {
        long leftSeconds = (m_lLeaveTime - ServerTimeHelper.CurServerTime) / 1000;
        if (leftSeconds < 0)
        {
            leftSeconds = 0;
            TimerManager.Inst.RemoveTimer(m_nTimerId);
            m_nTimerId = -1;
        }
        m_TimeLabel.text = string.Format("{0:D2}:{1:D2}", leftSeconds / 60, leftSeconds % 60);
    }
}
