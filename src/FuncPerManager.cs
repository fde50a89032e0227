/*
 * Picks which function preview to show by walking Tab_FunctionPrepare rows in order and firing
 * CEventManager events to fill, show or close it. InitFuncPerManager must run first; until then
 * CheckFuncPerpare does nothing.
 */
using System.Collections.Generic;
using Garrevex;


public class FuncPerManager
{
    private List<Tab_FunctionPrepare> m_SortList;

    private const int FuncPredictionID = 999;

    public void InitFuncPerManager()
    {
        m_SortList = new List<Tab_FunctionPrepare>();

        List<Tab_FunctionPrepare> listData = DataInstance<Tab_FunctionPrepare>.Instance.ListData;

        Tab_FunctionPrepare nuFunction = DataInstance<Tab_FunctionPrepare>.Instance.GetDataById(FuncPredictionID);

        // Row 999 goes first, so it is checked before all others, and again at its table position
        // if ListData holds it. With an empty ListData the list stays empty and no check fires.
        if (listData != null && listData.Count > 0)
        {
            if (nuFunction != null)
            {
                m_SortList.Add(nuFunction);
            }
            for (int i = 0; i < listData.Count; i++)
            {
                m_SortList.Add(listData[i]);
            }
        }
    }

    public void CheckFuncPerpare()
    {
        if (m_SortList != null && m_SortList.Count > 0)
        {
            for (int i = 0; i < m_SortList.Count; i++)
            {
                Tab_FunctionPrepare functionPerpare = m_SortList[i];
                // Rows with UnlockType 2 are skipped. The first other row whose status is not 1
                // decides: -1 closes the panel and any other value shows that row. If every row
                // has status 1, the panel closes.
                if (m_SortList[i].UnlockType != 2)
                {
                    int nStatus = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)functionPerpare.PassIndex);
                    if (nStatus == -1) //驳回
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_CloseFuncPer);
                        return;
                    }
                    else if (nStatus != 1) //进度
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitFuncPer, functionPerpare);

                        Tab_SceneClass tabSceneData = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
                        // The panel data is sent in any scene, but the panel is shown only when
                        // the scene type is not 2 and the scene id is neither 100 nor 101.
                        if (tabSceneData != null && tabSceneData.Type != 2 && tabSceneData.SceneID != 101 && tabSceneData.SceneID != 100)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ShowFuncPer);
                        }
                        return;
                    }
                }
            }

            CEventManager.Instance.FireEvent(EEventType.Event_CloseFuncPer);
        }
    }
}
