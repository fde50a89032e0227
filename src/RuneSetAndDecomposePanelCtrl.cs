/*
 * Shows the rune set and rune decompose sub-panels together. Awake finds both objects by attribute
 * list index and attaches their logic components. Enabling or disabling this panel activates or
 * deactivates both objects, then directly calls the matching OnEnable or OnDisable on each logic
 * component.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// 符文组合和分解Panel
/// </summary>
class RuneSetAndDecomposePanelCtrl : ComponentBase
{
    #region 常规方法
    /// <summary>
    /// 获取数据引用
    /// </summary>
    AttributeList m_AttrList;
    /// <summary>
    /// UI逻辑
    /// </summary>
    RuneSetUILogic m_RuneSetUILogic;
    RuneDecomposeUILogic m_RuneDecomposeUILogic;
    GameObject m_RuneSetObj;
    GameObject m_RuneDecomposeObj;
    /// <summary>
    /// 初始化
    /// </summary>
    public override void Awake()
    {
        // Index 0 must hold the set panel object and index 1 the decompose panel object.
        m_AttrList = GetAttrList();
        m_RuneSetObj = m_AttrList.m_lstGameObj[0];
        m_RuneSetUILogic = CheckAndAddComp<RuneSetUILogic>(m_RuneSetObj);
        m_RuneDecomposeObj = m_AttrList.m_lstGameObj[1];
        m_RuneDecomposeUILogic = CheckAndAddComp<RuneDecomposeUILogic>(m_RuneDecomposeObj);
    }

    public override void OnEnable()
    {
        // Each object is activated before its logic's OnEnable is called, and null checks let
        // either half be missing.
        if (m_RuneSetObj != null)
        {
            m_RuneSetObj.SetActive(true);
        }
        if(m_RuneSetUILogic != null)
        {
            m_RuneSetUILogic.OnEnable();
        }
        if (m_RuneDecomposeObj != null)
        {
            m_RuneDecomposeObj.SetActive(true);
        }
        if (m_RuneDecomposeUILogic != null)
        {
            m_RuneDecomposeUILogic.OnEnable();
        }
    }
    #endregion
    /// <summary>
    /// Mirrors OnEnable in the same order: the set panel first, then the decompose panel.
    /// </summary>
    public override void OnDisable()
    {
        if (m_RuneSetObj != null)
        {
            m_RuneSetObj.SetActive(false);
        }
        if (m_RuneSetUILogic != null)
        {
            m_RuneSetUILogic.OnDisable();
        }
        if (m_RuneDecomposeObj != null)
        {
            m_RuneDecomposeObj.SetActive(false);
        }
        if (m_RuneDecomposeUILogic != null)
        {
            m_RuneDecomposeUILogic.OnDisable();
        }
    }
}
