/*
 * Instantly relocates a character to a server-given point. The target is snapped to terrain and is
 * raised for flying players. The nav agent is switched off around the position write, and any
 * attached companion objects are repositioned afterwards. If the object is not yet in the scene,
 * only its pending init data is moved. For the main player, auto-search may be stopped, mission
 * scenes resume a minimap move after a short delay, and the camera can be snapped to the new
 * facing.
 */
using System.Collections;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Scene;
using Garrevex;
using UnityEngine;

public class GCTeleMove
{
    public static void Execute(object msg)
    {
        GC_TELEMOVE data = msg as GC_TELEMOVE;

        if (data == null)
        {
            return;
        }

        // Y is set to 0 and then replaced with the terrain height at X/Z.
        Vector3 posTo = new Vector3(data.targetPosX, 0, data.targetPosZ);
        //y设与底板高度相同
        posTo = ActiveScene.GetTerrainPosition(posTo);

        Obj_Character character = ObjManager.GetInstance().FindObjCharacterInScene(data.objId);

        if (character == null)
        {
            // With no live object, the cached init data receives the new position and, if given,
            // the angle; failing that, an error is logged.
            Obj_Init_Data initData = ObjManager.Instance.GetInitDataFromShowingNpc(data.objId);

            if (initData != null)
            {
                initData.m_fX = posTo.x;
                initData.m_fY = posTo.y;
                initData.m_fZ = posTo.z;

                if (data.angleSpecified)
                {
                    initData.m_fDir = data.angle;
                }
            }
            else
            {
                LogModule.ErrorLog("TeleMove Field!");
            }

            return;
        }

        // Player types get extra handling; the Obj_OtherPlayer cast also guards against a player
        // type that is not that class.
        if (character.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER || character.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
        {
            Obj_OtherPlayer otherPlayer = character as Obj_OtherPlayer;
            if (otherPlayer != null)
            {
                if (otherPlayer.IsFlying)
                {
                    // Flying players are placed 10 units above terrain, e.g. terrain Y 3 gives Y
                    // 13.
                    posTo.y += 10;
                }

                if (otherPlayer.ShouHuLogic != null)
                {
                    otherPlayer.ShouHuLogic.ResetPosition();
                }
                if (otherPlayer.XingHunObj != null)
                {
                    otherPlayer.XingHunObj.ResetXingHunPos();
                }
            }
        }

        if (character.IsLightState)
        {
            character.BeginTeleMoveInLight(posTo);
        }

        // needChangeFaceto must be exactly 1 to turn toward the target; any other value marks the
        // next move as not changing facing.
        if (data.needChangeFaceto == 1)
        {
            character.FaceTo(posTo);
        }
        else
        {
            character.IsMoveToNoFaceTo = true;
        }
        // An explicit angle is applied after FaceTo, so it wins over the facing computed from the
        // target.
        if (data.angleSpecified)
        {
            character.gameObject.transform.rotation = Utils.DirServerToClient(data.angle);
        }

        //先禁用导航体，再重新设置对象的位置，只有这样断线重连后由服务器同步位置才不会出错。
        character.NavAgent.enabled = false;
        character.ObjTransform.position = posTo;
        character.NavAgent.enabled = true;

        // Companion objects are repositioned after the character's transform has moved, so they
        // follow the new position.
        if (character.StarSoulObj != null)
        {
            character.StarSoulObj.ResetStarSoulPos();
        }

        if (character.WarPetObj != null)
        {
            character.WarPetObj.ResetWarPetPos();
        }

        if (character.NpcMissionObj != null)
        {
            character.NpcMissionObj.ResetPosition();
        }

        if (character.MaiDianStarSoulObj != null)
        {
            character.MaiDianStarSoulObj.ResetMaiDianStarSoulPos();
        }

        if (character.MaiDianStarSoulObj2 != null)
        {
            character.MaiDianStarSoulObj2.ResetMaiDianStarSoulPos();
        }

        // Any move in progress is cancelled so the character does not continue toward its old
        // target.
        character.StopMove();

        if (character.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
        {
            // Auto-search stops on teleport except in SCENE_JUEDOUZHIEN and scenes that
            // Utils.IsShenMoPanel accepts.
            if (GameManager.gameManager.AutoSearch.IsAutoSearching && GameManager.gameManager.PlayerDataPool.CurSceneClassId != (int)GameDefine_Globe.SCENE_DEFINE.SCENE_JUEDOUZHIEN && !Utils.IsShenMoPanel(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
            {
                GameManager.gameManager.AutoSearch.Stop();
            }
            Tab_SceneClass gameSceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
            if (gameSceneClass != null && gameSceneClass.Type == (int)ESceneType.ESCENE_TYPE_MISSION)
            {
                // In mission scenes the minimap move resumes after a delay, not right away.
                StartCoroutineManager.inst.StartCoroutine(DelayToContinue());
            }

            if(data.resetCameraSpecified && data.resetCamera)
            {
                if (GameManager.gameManager.RunningScene == (int)GameDefine_Globe.SCENE_DEFINE.SCENE_DUNHUANGZHANGJIAO)
                {
                    // In this scene the camera yaw is offset by -25 degrees, e.g. a facing of 90
                    // gives 65.
                    CameraLogic.Instance.FastRecoverCamera(character.gameObject.transform.rotation.eulerAngles.y - 25);
                }
                else
                {
                    CameraLogic.Instance.FastRecoverCamera(character.gameObject.transform.rotation.eulerAngles.y);
                }
            }
        }
    }

    /// <summary>
    /// Waits 0.1 seconds of scaled game time before resuming the minimap move.
    /// </summary>
    private static IEnumerator DelayToContinue()
    {
        yield return new WaitForSeconds(0.1f);

        GameManager.gameManager.PlayerDataPool.MiniMapData.ContinueShiLiPregmentMove();
    } 
}
