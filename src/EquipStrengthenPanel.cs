using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// Strengthen page of RefreTreasurePanel (tab 0): one EquipTag a worn piece of equipment. A tag's
/// click (Event_EquipItemUpdate, Event_UpdateEquipStrengthenTagInfo) chooses the slot whose name
/// and strengthen level the page shows; the strengthen button asks the server to strengthen that
/// slot. The answer (GCStrengthenEquipQH: Event_EquipQHSuccess, Event_UpdateStrengthenEquipInfo
/// for several slots) redraws the tags' levels and the chosen slot's level.
/// AttributeList: objects 0 grid, 1 EquipTag prefab, 2 strengthen button; labels 0 the chosen
/// item's name, 1 its strengthen level.
/// </summary>
public class EquipStrengthenPanel : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_TagPrefab;
    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;
    private readonly List<EquipTag> m_Tags = new List<EquipTag>();
    private int m_CurEquipType = -1;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_TagPrefab = attrList.m_lstGameObj[1];
        m_TagPrefab.SetActive(false);
        UIEventListener.Get(attrList.m_lstGameObj[2]).onClick = OnStrengthenBtnClick;
        m_NameLabel = attrList.m_lstLabel[0];
        m_LevelLabel = attrList.m_lstLabel[1];
        OnEnable();
        InitTags();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<CItem>(EEventType.Event_EquipItemUpdate, OnEquipItemUpdate);
        CEventManager.Instance.RegisterEvent<int, int, bool>(EEventType.Event_UpdateEquipStrengthenTagInfo, OnTagInfoUpdate);
        CEventManager.Instance.RegisterEvent<List<int>, List<int>>(EEventType.Event_UpdateStrengthenEquipInfo, OnStrengthenInfoUpdate);
        CEventManager.Instance.RegisterEvent<int, bool, bool>(EEventType.Event_EquipQHSuccess, OnStrengthenSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<CItem>(EEventType.Event_EquipItemUpdate, OnEquipItemUpdate);
        CEventManager.Instance.UnRegisterEvent<int, int, bool>(EEventType.Event_UpdateEquipStrengthenTagInfo, OnTagInfoUpdate);
        CEventManager.Instance.UnRegisterEvent<List<int>, List<int>>(EEventType.Event_UpdateStrengthenEquipInfo, OnStrengthenInfoUpdate);
        CEventManager.Instance.UnRegisterEvent<int, bool, bool>(EEventType.Event_EquipQHSuccess, OnStrengthenSuccess);
    }

    /// <summary>
    /// A tag for each worn piece. Tags may click themselves until one is chosen: the one of the
    /// slot the tip's button stored (CurXiLianStrengthenEquip), or the first when none was stored.
    /// </summary>
    private void InitTags()
    {
        List<CItem> equips = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        for (int i = 0; i < equips.Count; i++)
        {
            GameObject go = NGUITools.AddChild(m_Grid.gameObject, m_TagPrefab);
            go.SetActive(true);
            EquipTag tag = CheckAndAddComp<EquipTag>(go);
            m_Tags.Add(tag);
            tag.Init(equips[i], i, m_CurEquipType == -1, i);
            if (tag.nEquipType != m_CurEquipType)
            {
                tag.SetInActiveBtn();
            }
        }
        m_Grid.Reposition();
    }

    private void OnEquipItemUpdate(CItem vItem)
    {
        m_NameLabel.text = vItem.GetName();
    }

    private void OnTagInfoUpdate(int nEquipType, int nEquipLevel, bool bFlag)
    {
        m_CurEquipType = nEquipType;
        m_LevelLabel.text = nEquipLevel.ToString();
        for (int i = 0; i < m_Tags.Count; i++)
        {
            if (m_Tags[i].nEquipType == nEquipType)
            {
                m_Tags[i].SetActiveBtn();
            }
            else
            {
                m_Tags[i].SetInActiveBtn();
            }
        }
    }

    private void OnStrengthenInfoUpdate(List<int> lstComponent, List<int> lstLevel)
    {
        UpdateLevels();
    }

    private void OnStrengthenSuccess(int nEquipComponent, bool bLevelUp, bool bBatch)
    {
        UpdateLevels();
    }

    private void UpdateLevels()
    {
        for (int i = 0; i < m_Tags.Count; i++)
        {
            m_Tags[i].UpdateTagLevel();
        }
        if (m_CurEquipType != -1)
        {
            m_LevelLabel.text = GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[m_CurEquipType].ToString();
        }
    }

    private void OnStrengthenBtnClick(GameObject go)
    {
        if (m_CurEquipType == -1)
        {
            return;
        }
        CG_StrengthenEquipQH_Ask ask = new CG_StrengthenEquipQH_Ask();
        ask.EquipComponent = m_CurEquipType;
        NetworkSystem.Instance.SendMessage(ask);
    }
}
