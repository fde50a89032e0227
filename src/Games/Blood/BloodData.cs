/*
 * Holds the player's blood level, experience and the active mix nodes keyed by Tab_BloodMix id,
 * and answers two red-point questions. The first is whether some inactive node can be activated
 * now; the second is whether some active node can level up. InitBloodData rebuilds everything from
 * the login data and AddBloodMix adds single nodes later. Both checks read the backpack through
 * HasEnoughItem.
 */
using System.Collections.Generic;
using Garrevex;

namespace Games.Blood
{
    /// <summary>
    /// 血脉数据：血脉等级、经验和已激活的混沌节点，登录时由 GC_UserBaseData 填充
    /// </summary>
    public class BloodData
    {
        /// <summary>
        /// Tab_BloodMixLevel 的 id 为 混沌id * 1000 + 等级
        /// </summary>
        private const int MIX_LEVEL_ID_BASE = 1000;

        public int Level;
        public int Exp;

        /// <summary>
        /// Active nodes by id, one entry per id; GetBloodMixById and both red-point checks rely on
        /// this.
        /// </summary>
        private Dictionary<int, BloodMix> m_BloodMixDic = new Dictionary<int, BloodMix>();

        public void InitBloodData(WELTATROBloodData vData)
        {
            // Cleared first so nodes from an earlier login do not survive; a null message leaves
            // no nodes, with level and exp at zero.
            m_BloodMixDic.Clear();
            if (vData == null)
            {
                Level = 0;
                Exp = 0;
                return;
            }
            Level = vData.Level;
            Exp = vData.Exp;
            for (int i = 0; i < vData.BloodMixList.Count; i++)
            {
                WELTATROBloodMixUnit unit = vData.BloodMixList[i];
                // A repeated id in the list overwrites the earlier entry, so the last one counts.
                m_BloodMixDic[unit.Id] = new BloodMix(unit.Id, unit.Level);
            }
        }

        /// <summary>
        /// 激活混沌节点（服务器通知），从 1 级开始；已激活的不变
        /// </summary>
        public void AddBloodMix(int nId)
        {
            if (!m_BloodMixDic.ContainsKey(nId))
            {
                m_BloodMixDic[nId] = new BloodMix(nId, 1);
            }
        }

        /// <summary>
        /// 已激活的混沌节点，未激活时为 null
        /// </summary>
        public BloodMix GetBloodMixById(int nId)
        {
            BloodMix mix;
            if (m_BloodMixDic.TryGetValue(nId, out mix))
            {
                return mix;
            }
            return null;
        }

        /// <summary>
        /// 有可以激活的混沌节点：血脉等级达到要求，前置节点（-1 为无）已激活，消耗物品足够
        /// </summary>
        public bool JudgeMixRedPoint()
        {
            List<Tab_BloodMix> mixList = DataInstance<Tab_BloodMix>.Instance.ListData;
            for (int i = 0; i < mixList.Count; i++)
            {
                Tab_BloodMix mix = mixList[i];
                if (GetBloodMixById(mix.ID) != null)
                {
                    continue;
                }
                // Entry 0 of the condition list is the blood level needed and entry 1 the node
                // that must already be active. For example, {20, 5} needs Level 20 or more and
                // node 5 active, while {20, -1} needs only the level.
                if (mix.LevelUpConditionValueList.Count > 0 && Level < mix.LevelUpConditionValueList[0])
                {
                    continue;
                }
                if (mix.LevelUpConditionValueList.Count > 1 && mix.LevelUpConditionValueList[1] != -1
                    && GetBloodMixById(mix.LevelUpConditionValueList[1]) == null)
                {
                    continue;
                }
                if (HasEnoughItem(mix.CostItemID, mix.CostItemCount))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 有可以升级的已激活混沌节点：下一级存在且消耗物品足够
        /// </summary>
        public bool JudgeLevelUpRedPoint()
        {
            foreach (BloodMix mix in m_BloodMixDic.Values)
            {
                // Next level's row id: node 3 at level 2 looks up 3 * 1000 + 2 + 1 = 3003. No row
                // means the node is already at its top level.
                Tab_BloodMixLevel nextLevel = DataInstance<Tab_BloodMixLevel>.Instance.GetDataById(mix.Id * MIX_LEVEL_ID_BASE + mix.Level + 1);
                if (nextLevel != null && HasEnoughItem(nextLevel.CostItemID, nextLevel.CostItemCount))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool HasEnoughItem(int nItemId, int nCount)
        {
            // An item id of 0 or less means the node never counts as ready, even when the cost
            // count is zero.
            if (nItemId <= 0)
            {
                return false;
            }
            return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId) >= nCount;
        }
    }
}
