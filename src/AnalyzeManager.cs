/*
 * Keeps one AnalyzeLogic per EAnalyzeLogiceId. InitLogics releases the goal lists of the previous
 * set, empties the dictionary and adds fourteen fresh logics, each keyed by its LogicId.
 * TryGetLogic looks them up.
 */
using System.Collections.Generic;
using Games.GlobeDefine;

/// <summary>
/// 神王之路目标分析逻辑的管理：每种 EAnalyzeLogiceId 一个逻辑
/// </summary>
public class AnalyzeManager
{
    private Dictionary<EAnalyzeLogiceId, AnalyzeLogic> m_Logics = new Dictionary<EAnalyzeLogiceId, AnalyzeLogic>();

    /// <summary>
    /// 重建所有逻辑（表格加载后调用）
    /// </summary>
    public void InitLogics()
    {
        // Release runs before Clear so each old logic's pooled list returns to the pool before the
        // logic is dropped.
        foreach (AnalyzeLogic logic in m_Logics.Values)
        {
            logic.Release();
        }
        m_Logics.Clear();

        AddLogic(new AnalyzeLogicChangeJob());
        AddLogic(new AnalyzeLogicChiBang());
        AddLogic(new AnalyzeLogicCombat());
        AddLogic(new AnalyzeLogicCommonShenQi());
        AddLogic(new AnalyzeLogicEquipQualityStep());
        AddLogic(new AnalyzeLogicEquipStar());
        AddLogic(new AnalyzeLogicQiangHua());
        AddLogic(new AnalyzeLogicRoleLevel());
        AddLogic(new AnalyzeLogicSection());
        AddLogic(new AnalyzeLogicShenBing());
        AddLogic(new AnalyzeLogicShenWen());
        AddLogic(new AnalyzeLogicSkill());
        AddLogic(new AnalyzeLogicSuiCong());
        AddLogic(new AnalyzeLogicZuoJi());
    }

    private void AddLogic(AnalyzeLogic vLogic)
    {
        // The indexer means a later logic with the same LogicId replaces the earlier one, where
        // Add would throw.
        m_Logics[vLogic.LogicId] = vLogic;
    }

    /// <summary>
    /// 取得 eId 对应的逻辑，没有时返回 null
    /// </summary>
    public AnalyzeLogic TryGetLogic(EAnalyzeLogiceId eId)
    {
        AnalyzeLogic vLogic;
        // Returns null for an id that no logic was added under, including any lookup before
        // InitLogics has run.
        if (m_Logics.TryGetValue(eId, out vLogic))
        {
            return vLogic;
        }
        return null;
    }
}
