/*
 * Handles a server notice of one new achievement id. The notice is dropped in scene class 600.
 * While UI 90 is present the id is queued in HonorData; otherwise HonorData handles it at once.
 */
using System;
using UnityEngine;
using Games.GlobeDefine;
using Garrevex;

using UIInfo = Garrevex.UIInfo;
using UnityObject = UnityEngine.Object;

/// <summary>
/// 荣誉
/// 返回新的荣誉
/// </summary>
public class GC_NewAchievement_Handler
{
    public static void Execute(object msg)
    {
        GC_NewAchievement vRecv = msg as GC_NewAchievement;
        
        if (vRecv == null)
        {
            return;
        }

        // 在畅玩地图中
        if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 600)
        {
            return;
        }

        // 成就面板是否已经打开
        GameObject achievementUI = UIManager.GetUIByUIInfo(90);
        // The return keeps a queued id from also being handled now, so HandleOneNewAchv runs only
        // when UI 90 is absent.
        if (achievementUI != null)
        {
            // 记录选中成就id
            GameManager.gameManager.PlayerDataPool.HonorData.PushNewAchvBeforeLogin(vRecv.Id);
            return;
        }

        // 处理单个新获取成就
        GameManager.gameManager.PlayerDataPool.HonorData.HandleOneNewAchv(vRecv.Id);
    }
}
