using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Markers of the target areas of accepted enter-area missions (mission logic type 4). Each
    /// marker is an object at the area centre under the scene's AreaItemRoot, carrying the area's
    /// effect. Only missions whose target scene is the running scene get a marker.
    /// </summary>
    public class AreaItemManager
    {
        private Dictionary<int, GameObject> m_AreaItemDict = new Dictionary<int, GameObject>();

        /// <summary>Adds the marker of an enter-area mission, once per mission.</summary>
        public void AddAreaItem(int nMissionId)
        {
            if (m_AreaItemDict.ContainsKey(nMissionId))
            {
                return;
            }
            Tab_MissionBase tmBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
            if (tmBase == null || tmBase.LogicType != 4)
            {
                return;
            }
            Tab_MissionEnterArea tabArea = DataInstance<Tab_MissionEnterArea>.Instance.GetDataById(tmBase.LogicID);
            if (tabArea == null || tabArea.TargetSceneID != GameManager.gameManager.RunningScene)
            {
                return;
            }
            if (GameManager.gameManager.ActiveScene == null || GameManager.gameManager.ActiveScene.AreaItem == null)
            {
                return;
            }
            GameObject areaItem = new GameObject("AreaItem_" + nMissionId);
            areaItem.transform.parent = GameManager.gameManager.ActiveScene.AreaItem.transform;
            areaItem.transform.position = new Vector3(tabArea.TargetPosX, tabArea.TargetPosY, tabArea.TargetPosZ);
            if (tabArea.EffectID != -1)
            {
                EffectManager.Instance.CreateEffect(tabArea.EffectID, areaItem);
            }
            m_AreaItemDict.Add(nMissionId, areaItem);
        }

        public void RemoveAreaItem(int nMissionId)
        {
            GameObject areaItem;
            if (m_AreaItemDict.TryGetValue(nMissionId, out areaItem))
            {
                m_AreaItemDict.Remove(nMissionId);
                if (areaItem != null)
                {
                    UnityEngine.Object.Destroy(areaItem);
                }
            }
        }

        /// <summary>Drops every marker (the scene is left).</summary>
        public void ClearAreaItem()
        {
            foreach (GameObject areaItem in m_AreaItemDict.Values)
            {
                if (areaItem != null)
                {
                    UnityEngine.Object.Destroy(areaItem);
                }
            }
            m_AreaItemDict.Clear();
        }

        /// <summary>After a scene load: markers of the accepted enter-area missions of this scene.</summary>
        public void InitSceneAreaItem()
        {
            ClearAreaItem();
            List<int> missionLst = GameManager.gameManager.MissionManager.GetMissionsEnterArea();
            for (int i = 0; i < missionLst.Count; i++)
            {
                AddAreaItem(missionLst[i]);
            }
            MyListPool<int>.Recycle(missionLst);
        }
    }
}
