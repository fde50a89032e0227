using System;
using System.Collections.Generic;
using Garrevex;

namespace Games.Item
{
    /// <summary>
    /// The queue behind the auto-equip prompt of the main UI: better equipment found in the
    /// backpack, new war-armour pieces, and special prompts (an id with the action its button
    /// runs). Adding anything asks the main UI to show the prompt (Event_ShowAutoEquipUI); the
    /// prompt is closed when the queue runs empty.
    /// </summary>
    public class AutoEquipItem
    {
        public enum EAutoEquipType
        {
            BackPackEquip,
            ZhanJia,
            Special,
            OtherSpecial,
        }

        public class AutoEquipUnit
        {
            public EAutoEquipType Type;
            public int Id;
            public long Guid;
            public Action Callback;
        }

        private List<AutoEquipUnit> m_AutoEquipList = new List<AutoEquipUnit>();

        /// <summary>
        /// Queues each backpack equipment the player can wear (sect and level, without tips),
        /// whose step is within the realm level and whose combat value beats what is worn in
        /// that slot.
        /// </summary>
        public void AddBackPackEquip(int nMenPai, int nLevel, int nRealmLevel)
        {
            PlayerData pool = GameManager.gameManager.PlayerDataPool;
            List<CItem> backItems = pool.BackPack.GetList();
            bool bAdded = false;
            for (int i = 0; i < backItems.Count; i++)
            {
                CItem item = backItems[i];
                if (item == null || !item.IsEquipMent())
                {
                    continue;
                }
                if (nLevel < item.GetMinLevelRequire() || item.GetEquipStep() > nRealmLevel)
                {
                    continue;
                }
                if (!ItemTool.CanEquipItem(item, false))
                {
                    continue;
                }
                Tab_EquipAttr tab = item.m_vEquipInfo != null ? item.m_vEquipInfo : item.GetEquipAttrTab;
                if (tab == null)
                {
                    continue;
                }
                CItem equiped = pool.EquipPack.GetEquipedItemByComponent(tab.Component);
                if (equiped != null && equiped.GetCombatValue() >= item.GetCombatValue())
                {
                    continue;
                }
                if (AddUnit(EAutoEquipType.BackPackEquip, item.ItemId, item.ItemGuid, null))
                {
                    bAdded = true;
                }
            }
            if (bAdded)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowAutoEquipUI);
            }
        }

        public void AddZhanJia(WELTATROShenWangEquip vEquip)
        {
            if (vEquip == null)
            {
                return;
            }
            if (AddUnit(EAutoEquipType.ZhanJia, vEquip.TabId, vEquip.Guid, null))
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowAutoEquipUI);
            }
        }

        /// <summary>A special prompt with an item id; its button runs the action.</summary>
        public void AddSpecialId(int nId, Action callback)
        {
            if (AddUnit(EAutoEquipType.Special, nId, -1, callback))
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowAutoEquipUI);
            }
        }

        /// <summary>A special prompt that is not an item (e.g. offline hook, find awards).</summary>
        public void AddOtherSpecialId(int nId, Action callback)
        {
            if (AddUnit(EAutoEquipType.OtherSpecial, nId, -1, callback))
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowAutoEquipUI);
            }
        }

        /// <summary>
        /// Offers the VIP trial card while the player has no VIP level and has not claimed it;
        /// the prompt opens the trial panel.
        /// </summary>
        public void AddVipProbationItem()
        {
            PlayerData pool = GameManager.gameManager.PlayerDataPool;
            if (pool.VipLvl != 0)
            {
                return;
            }
            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_VipProbationFlag))
            {
                return;
            }
            AddOtherSpecialId(UIInfo.ProbationVipPanel, () =>
            {
                UIManager.ShowUI(UIInfo.ProbationVipPanel);
            });
        }

        /// <summary>
        /// The player opened the equipment view: backpack-equipment prompts are dropped, and the
        /// prompt closes when nothing is left.
        /// </summary>
        public void RemoveLookEquip()
        {
            int nRemoved = m_AutoEquipList.RemoveAll(unit => unit.Type == EAutoEquipType.BackPackEquip);
            if (nRemoved > 0 && m_AutoEquipList.Count == 0)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_CloseAutoEquipUI);
            }
        }

        /// <summary>False when the same prompt is queued already.</summary>
        private bool AddUnit(EAutoEquipType eType, int nId, long lGuid, Action callback)
        {
            for (int i = 0; i < m_AutoEquipList.Count; i++)
            {
                AutoEquipUnit unit = m_AutoEquipList[i];
                if (unit.Type == eType && unit.Id == nId && unit.Guid == lGuid)
                {
                    return false;
                }
            }
            AutoEquipUnit newUnit = new AutoEquipUnit();
            newUnit.Type = eType;
            newUnit.Id = nId;
            newUnit.Guid = lGuid;
            newUnit.Callback = callback;
            m_AutoEquipList.Add(newUnit);
            return true;
        }
    }
}
