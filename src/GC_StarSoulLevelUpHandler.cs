/*
 * Applies a StarSoul level change for one Id and makes sure the overall StarSoul level is at least
 * 1. It shows the new-model popup when a non-ShengJi StarSoul reaches level 1, then fires level-up
 * and red-point refreshes.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// 升级星魂结果
/// </summary>
class GC_StarSoulLevelUpHandler
{
    public static void Execute(object msg)
    {
        GC_StarSoulLevelUp vMsg = msg as GC_StarSoulLevelUp;

        if (null == vMsg)
            return;

        StarSoulData starSoulSkillData = GameManager.gameManager.PlayerDataPool.StarSoulData;
        if (null == starSoulSkillData)
            return;

        starSoulSkillData.SetStarSoulLevel(vMsg.Id, vMsg.Level);
        // After the set, an overall Level of zero or below is raised to level 1 with 0 experience.
        if (starSoulSkillData.Level <= 0)
        {
            starSoulSkillData.SetLevelAnExp(1, 0);
        }

        // The popup path runs only for level 1, and the ShengJi type is excluded.
        if (vMsg.Level == 1 && vMsg.Id != (int)StarSoulType.StarSoul_ShengJi)
        {
            var goGetNewModelUI = UIManager.GetUIByUIInfo(UIConfig.GetNewModelUI);
            // The popup opens only if it is not already open. Its content event fires in the load
            // callback, after the UI exists, with a null completion delegate.
            if (goGetNewModelUI == null)
            {
                UIManager.ShowUI(UIConfig.GetNewModelUI,
                        (bool b, object[] param) => {
                            CEventManager.Instance.FireEvent<int, GetNewModelType, GetNewModelUILogic.VoidDel>(EEventType.Event_ShowGetNewModelUI, vMsg.Id, GetNewModelType.NewModel_StarSoul, null);
                        }
                    );
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_StarSoulLevelUp, vMsg.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulTabRedPoint);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
