/*
 * Handles a server notice of a new title. The id is looked up in Tab_TitleBase, and unknown ids
 * are ignored. A known title gets a read flag in HonorData, and UI refresh events fire.
 */
using System;
using UnityEngine;
using Games.GlobeDefine;
using Garrevex;

using UIInfo = Garrevex.UIInfo;
using UnityObject = UnityEngine.Object;

public class GC_NewTitle_Handler
{
    public static void Execute(object msg)
    {
        GC_NewTitle vRecv = msg as GC_NewTitle;

        if (vRecv == null)
        {
            return;
        }

        var vTableData = DataInstance<Tab_TitleBase>.Instance.GetDataById(vRecv.Id);
        if (vTableData != null)
        {
            HonorData vData = GameManager.gameManager.PlayerDataPool.HonorData;
            // This runs before this title's flag is written, so whatever it removes cannot take
            // out the entry set below.
            vData.DeleteReadFlagTitle();

            // A title other than the current one is flagged false, overwriting any earlier true,
            // and lights the three red points. The current title only gets a false entry when it
            // has none, and an existing flag is kept.
            if (vTableData.ID != vData.CurrentTitleId)
            {
                if (!vData.m_titleReadFlagDict.ContainsKey(vTableData.ID))
                {
                    vData.m_titleReadFlagDict.Add(vTableData.ID, false);
                }
                else
                {
                    vData.m_titleReadFlagDict[vTableData.ID] = false;
                }

                CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateTitleRedPoint, true, null);
                CEventManager.Instance.FireEvent<bool>(EEventType.Event_TitleTabShowRedPoint, true, null);
                CEventManager.Instance.FireEvent<bool, bool>(EEventType.Event_ShowRedPointOnRoleBtn, false, true, null);
            }
            else
            {
                if (!vData.m_titleReadFlagDict.ContainsKey(vTableData.ID))
                {
                    vData.m_titleReadFlagDict.Add(vTableData.ID, false);
                }
            }
            // These two events fire for every known title id, whichever branch ran.
            CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateTitleActivity, vTableData.ID, null);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTitleBtnRedPoint, null);
        }
    }
}
