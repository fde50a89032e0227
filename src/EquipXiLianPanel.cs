using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// Refine (xilian) page of RefreTreasurePanel (tab 4): one XiLianEquipTag a worn piece of equipment.
/// A tag's click opens its slot (CG_OpenEquipXiLian_Ask) or chooses it (Event_UpdateXiLianEquip);
/// the page shows the chosen slot's four refine lines (PlayerData.GetXiLianAttr, -1 not open) and
/// its refine button asks the server to refine that slot's open lines
/// (CG_XiLianAttr_Ask). The answers (GC_OpenEquipXiLianHandler's Event_UpdateXiLianList,
/// GC_XiLianAttrHandler's Event_UpdateXiLianEquip and Event_PlayXiLianEffect) redraw tags and lines.
/// IsClickKaiQi is set while an opening request of the page waits for the server and cleared when
/// the answer comes.
/// AttributeList: objects 0 grid, 1 XiLianEquipTag prefab, 2 refine button; labels 0-3 the chosen
/// slot's refine lines.
/// </summary>
public class EquipXiLianPanel : ComponentBase
{
    public static bool IsClickKaiQi;

    private const int LineCount = 4;

    private UIGrid m_Grid;
    private GameObject m_TagPrefab;
    private readonly List<UILabel> m_LineLabels = new List<UILabel>();
    private readonly List<XiLianEquipTag> m_Tags = new List<XiLianEquipTag>();
    private int m_CurEquipPoint = -1;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_TagPrefab = attrList.m_lstGameObj[1];
        m_TagPrefab.SetActive(false);
        UIEventListener.Get(attrList.m_lstGameObj[2]).onClick = OnXiLianBtnClick;
        for (int i = 0; i < LineCount; i++)
        {
            m_LineLabels.Add(attrList.m_lstLabel[i]);
        }
        OnEnable();
        InitTags();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateXiLianList, OnUpdateXiLianList);
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_UpdateXiLianEquip, OnUpdateXiLianEquip);
        CEventManager.Instance.RegisterEvent(EEventType.Event_PlayXiLianEffect, OnPlayXiLianEffect);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateXiLianList, OnUpdateXiLianList);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_UpdateXiLianEquip, OnUpdateXiLianEquip);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_PlayXiLianEffect, OnPlayXiLianEffect);
    }

    /// <summary>
    /// A tag for each worn piece; the slot the tip's button stored (CurXiLianStrengthenEquip), or
    /// the first, is chosen.
    /// </summary>
    private void InitTags()
    {
        PlayerData player = GameManager.gameManager.PlayerDataPool;
        List<CItem> equips = player.EquipPack.GetList();
        for (int i = 0; i < equips.Count; i++)
        {
            GameObject go = NGUITools.AddChild(m_Grid.gameObject, m_TagPrefab);
            go.SetActive(true);
            XiLianEquipTag tag = CheckAndAddComp<XiLianEquipTag>(go);
            m_Tags.Add(tag);
            tag.Init(equips[i], player.EquipPack.GetEquipComponetByGuId(equips[i].ItemGuid), 0, i);
        }
        m_Grid.Reposition();
        for (int i = 0; i < m_Tags.Count; i++)
        {
            if (m_Tags[i].EquipPoint == player.CurXiLianStrengthenEquip || (player.CurXiLianStrengthenEquip == -1 && i == 0))
            {
                m_Tags[i].SelectEquip();
            }
        }
        player.CurXiLianStrengthenEquip = -1;
    }

    /// <summary>A slot opened: its tag takes its new state and is chosen.</summary>
    private void OnUpdateXiLianList(int nEquipPoint)
    {
        for (int i = 0; i < m_Tags.Count; i++)
        {
            if (m_Tags[i].EquipPoint == nEquipPoint)
            {
                m_Tags[i].Init(m_Tags[i].vEquipItem, nEquipPoint, m_Tags[i].nStarNum, m_Tags[i].nIndex);
                m_Tags[i].SelectEquip();
            }
        }
        ShowLines();
    }

    /// <summary>A slot chosen (nState its tag's state) or refined (nState -1).</summary>
    private void OnUpdateXiLianEquip(int nEquipPoint, int nState)
    {
        m_CurEquipPoint = nEquipPoint;
        for (int i = 0; i < m_Tags.Count; i++)
        {
            if (m_Tags[i].EquipPoint == nEquipPoint)
            {
                m_Tags[i].SetActive();
            }
            else
            {
                m_Tags[i].SetUnActive();
            }
        }
        ShowLines();
    }

    private void OnPlayXiLianEffect()
    {
        ShowLines();
    }

    /// <summary>
    /// The chosen slot's refine lines, read as the equipment tip reads them (LegendOrXiLianTips.InitXiLianAttr:
    /// attribute (v % 1000) / 10, value GetAttrValueTxtByAttrAndValue(v / 10)); a line not open (-1) or open
    /// but not refined yet (0) is hidden, as the tip lists only lines above 0 (EquipUtils.IsHaveXiLianAttr).
    /// </summary>
    private void ShowLines()
    {
        if (m_CurEquipPoint == -1)
        {
            return;
        }
        List<long> values = GameManager.gameManager.PlayerDataPool.GetXiLianAttr(m_CurEquipPoint);
        for (int i = 0; i < LineCount; i++)
        {
            long value = values[i];
            m_LineLabels[i].gameObject.SetActive(value > 0);
            int attrId = (int)(value % 1000 / 10);
            m_LineLabels[i].text = StrDictionary.GetClientDictionaryString(attrId) + (attrId == (int)EPropertyType.MoveSpeedRateAdd ? "-" : "+") + UIManager.GetAttrValueTxtByAttrAndValue(value / 10);
        }
    }

    /// <summary>Refines the chosen slot's open lines.</summary>
    private void OnXiLianBtnClick(GameObject go)
    {
        if (m_CurEquipPoint == -1)
        {
            return;
        }
        CG_XiLianAttr_Ask ask = new CG_XiLianAttr_Ask();
        ask.Component = m_CurEquipPoint;
        ask.XiLianType = 0;
        List<long> values = GameManager.gameManager.PlayerDataPool.GetXiLianAttr(m_CurEquipPoint);
        for (int i = 0; i < LineCount; i++)
        {
            if (values[i] != -1)
            {
                ask.nIndex.Add(i);
            }
        }
        NetworkSystem.Instance.SendMessage(ask);
    }
}
