/*
 * Handles GC_ENTER_SCENE, the message that begins a scene switch. It caches the new scene class,
 * position, default PK mode and the main player's server ID in EnterSceneCache, which
 * GCCreatePlayerHandler later matches to recognise the main player. It resets per-scene state,
 * pauses network message processing and cancels the main player's movement. Then it either plays
 * the change-scene fly effect or starts loading the scene through LoadingWindow. Last, it fires UI
 * events and, for some scene types, sends one SDK stage-start event.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Scene;
using LitJson;
using Garrevex;
using UnityEngine;

// ReSharper disable once CheckNamespace
public class GCEnterSceneHandler
{
    public static void Execute(object msg)
    {
        GC_ENTER_SCENE data = msg as GC_ENTER_SCENE;

        if (data == null)
        {
            return;
        }

        // The scene class and instance are recorded first, so everything after this sees the new
        // scene ID.
        GameManager.Instance.PlayerDataPool.SetSceneId(data.sceneclass, data.sceneinst);
       
        var posx = data.posX;
        var posz = data.posZ;
        var posy = data.posY;

        GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterScenePos = new Vector3(posx, posy, posz);

        // These two values are the keys GCCreatePlayerHandler compares against to decide whether a
        // created player is the main player.
        GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterSceneServerID = data.mainplayerserverid;
        GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterSceneSceneID = data.sceneclass;
        GameManager.gameManager.PlayerDataPool.EnterSceneCache.PkModelId = data.defaultpkmode;
        CEventManager.Instance.FireEvent(EEventType.Event_InitPkModelName);
        
        // The copy scene ID is reset to -1 on every entry and is set again only when the message
        // includes one.
        GameManager.gameManager.PlayerDataPool.CopySceneId = -1;
        GameManager.gameManager.PlayerDataPool.EnterSceneCache.IsFlying = data.isFlying;
        GameManager.gameManager.PlayerDataPool.ArtifactData.IsFirstEnter = true;
        GameManager.gameManager.MissionManager.IsBagfullTipsShow = false;
        GameManager.gameManager.PlayerDataPool.IsFirstEnterDestinyCopyScene = true;  //init new destiny copy scene

        if (data.CopySceneIdSpecified)
        {
            GameManager.gameManager.PlayerDataPool.CopySceneId = data.CopySceneId;
            CEventManager.Instance.FireEvent(EEventType.Event_OpenCSRankUI, data.CopySceneId);
        }

        // An empty parameter list leaves the previous copy scene parameters in place; a non-empty
        // one replaces them completely.
        if (data.CopySceneParam.Count > 0)
        {
            GameManager.gameManager.PlayerDataPool.CopySceneUserParam.Clear();
            GameManager.gameManager.PlayerDataPool.CopySceneUserParam.AddRange(data.CopySceneParam);
        }
        GameManager.gameManager.PlayerDataPool.ShenWangYouLeChangList.Clear();
        
        GameManager.gameManager.GuildManager.GuildDefenceBattle.OnEnd();

        // Stops further network messages from being handled during the switch;
        // GCCreatePlayerHandler sets this false again while loading.
        NetworkSystem.Instance.CanProcessMsg = false;

        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            // A non-empty cached auto-search scene is passed on so that cancelling movement can
            // take it into account.
            bool hasCached = GameManager.gameManager.AutoSearch.SceneCached.IsEmpty() == false;
            mainPlayer.ClearTempManualTime();
            mainPlayer.CancelAllMoveOpt(hasCached, true);
            mainPlayer.UpdatePlayerTeamInfo();//进入场景需要再次更新队伍状态
            mainPlayer.IsInShareBossArea = false;
        }

        Tab_SceneClass gamesceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(data.sceneclass);

        if (gamesceneClass != null)
        {
            // The fly effect replaces the loading screen only when the scene row enables it,
            // sceneeffecttype is 1 and a main player exists. With no scene row, neither path runs.
            if (gamesceneClass.ChangeSceneFlyEffect && data.sceneeffecttype == 1 && mainPlayer != null)
            {
                mainPlayer.ChangeSceneEffect();
            }
            else
            {
                UIManager.Instance().OnChangeScene();
                LoadingWindow.LoadScene((GameDefine_Globe.SCENE_DEFINE)data.sceneclass);
            }
        }

        // HP is updated and announced only when the message carries it.
        if (data.HpSpecified)
        {
            GameManager.gameManager.PlayerDataPool.AttrData.CurHp = data.Hp;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPlayerHp);
        }

        //客户端不加效果所有场景雪花特效
        if (data.sceneclass != 16) //冰魄原
        {
            // Every scene class other than the one tested above turns the snow effect off.
            CEventManager.Instance.FireEvent(EEventType.Event_PlaySnowEffectInBingPoYuan, false);
        }

        // The mine count panel is closed unless the target is the novice village or the running
        // scene is the equipment shop.
        if (data.sceneclass != (int)GameDefine_Globe.SCENE_DEFINE.SCENE_XinShouCun && GameManager.gameManager.RunningScene != (int)GameDefine_Globe.SCENE_DEFINE.SCENE_SHOP_EQUIP)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseMineCountInfo);
        }

        if (!Utils.IsInPiaoMiao(data.sceneclass))
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseChestCountInfo);
        }

        // These two events fire on every scene entry, regardless of scene type.
        CEventManager.Instance.FireEvent(EEventType.Event_Change2DMode, true);
        CEventManager.Instance.FireEvent(EEventType.Event_EquipCollMainUIBtnUpdate);

        //sdk data
        Tab_SceneClass tab_SceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(data.sceneclass);
        // Only scenes with Type above 0 are reported. The world-boss table is searched first, then
        // the copy scene limit table, and at most one SDK event is sent because each match
        // returns.
        if (tab_SceneClass != null && tab_SceneClass.Type > 0)
        {
            var worldBossList = DataInstance<Tab_WorldBoss>.Instance.ListData;
            for (int i = 0; i < worldBossList.Count; ++i)
            {
                if (worldBossList[i].SceneID == data.sceneclass)
                {
                    JsonData param = ChanConnector.GetJsonData();
                    param["event_type"] = new JsonData("EventStageStart");
                    param["StageID"] = new JsonData(data.sceneclass.ToString());
                    SdkEvent.Dot(param);

                    return;
                }
            }

            var reincarnationTowerList = DataInstance<Tab_CopySceneLimit>.Instance.ListData;
            for (int i = 0; i < reincarnationTowerList.Count; ++i)
            {
                if (reincarnationTowerList[i].SceneId == data.sceneclass)
                {
                    JsonData param = ChanConnector.GetJsonData();
                    param["event_type"] = new JsonData("EventStageStart");
                    param["StageID"] = new JsonData(data.sceneclass.ToString());
                    SdkEvent.Dot(param);

                    return;
                }
            }
        }
    }
}
