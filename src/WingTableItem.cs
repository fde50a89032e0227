using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// One row of the wing fantasy (幻化) list: the wing's icon slot, its name, the "can unlock" flag,
/// the select frame and the marks of its state (shown now, owned, not owned). WingFantasyPanel
/// fills m_wtm and Index, then sets State; clicks arrive on the icon slot (m_itemCtrl).
/// </summary>
public class WingTableItem : ComponentBase
{
    public enum eState
    {
        NOT_GET,        // 未拥有
        CHANGE_SHOW,    // 已拥有,可幻化
        CURRENT_SHOW,   // 当前展示
    }

    public Tab_WingTransmog m_wtm;
    public UIItemCtrl m_itemCtrl;
    public GameObject m_unLockableFlag;
    public int Index;

    private UILabel m_NameLabel;
    private GameObject m_SelectFrame;
    private GameObject m_CurShowFlag;
    private GameObject m_NotGetFlag;

    private eState m_State = eState.NOT_GET;
    private bool m_Selected;

    /// <summary>
    /// The attribute list: objects 0 icon slot, 1 can-unlock flag, 2 select frame, 3 shown-now
    /// mark, 4 not-owned mark; label 0 the wing's name.
    /// </summary>
    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        var objs = attr.m_lstGameObj;
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(objs[0], true);
        m_unLockableFlag = objs[1];
        m_SelectFrame = objs[2];
        m_CurShowFlag = objs[3];
        m_NotGetFlag = objs[4];
        m_NameLabel = attr.m_lstLabel[0];
        Selected = false;
    }

    public eState State
    {
        get { return m_State; }
        set
        {
            m_State = value;
            if (m_NameLabel != null && m_wtm != null)
                UIManager.SetLabel(m_NameLabel, m_wtm.Name);
            if (m_CurShowFlag != null)
                m_CurShowFlag.SetActive(m_State == eState.CURRENT_SHOW);
            if (m_NotGetFlag != null)
                m_NotGetFlag.SetActive(m_State == eState.NOT_GET);
        }
    }

    public bool Selected
    {
        get { return m_Selected; }
        set
        {
            m_Selected = value;
            if (m_SelectFrame != null)
                m_SelectFrame.SetActive(m_Selected);
        }
    }
}
