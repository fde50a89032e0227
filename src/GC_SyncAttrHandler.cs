/*
 * Applies a partial attribute sync for the main player. Each optional field is handled on its own
 * when its Specified flag is set: it is written into PlayerDataPool or passed to chat, and usually
 * followed by an event so UI listeners refresh. The fields do not depend on each other, so a
 * message may carry any subset, and fields that are not specified leave stored values unchanged.
 */
using UnityEngine;
using Garrevex;
using Games.LogicObj;
using Games.GlobeDefine;

public class GC_SyncAttrHandler
{
    public static void Execute(object msg)
    {
        var rMsg = msg as GC_SyncAttr;
        if (rMsg == null)
        {
            return;
        };

        //体力
        if (rMsg.ApSpecified)
        {
            GameManager.gameManager.PlayerDataPool.AttrData.CurAp = rMsg.Ap;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAp);
        }
        if (rMsg.KillerNameSpecified)
        {
            // A killer name both posts a death system message and is kept in
            // PlayerDataPool.KillerName, whereas a victim name only posts a chat message.
            GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Die, rMsg.KillerName);
            GameManager.gameManager.PlayerDataPool.KillerName = rMsg.KillerName;
        }

        if (rMsg.VictimNameSpecified)
        {
            GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_KillUser, rMsg.VictimName);
        }
        if (rMsg.PkValueSpecified)
        {
            // PkValue is only posted to chat and is not stored here.
            GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_PkValue, rMsg.PkValue);
        }


        if (rMsg.ServerLevelSpecified)
        {
            GameManager.gameManager.PlayerDataPool.ServerLevel = rMsg.ServerLevel;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateServerLevel);
        }

        //屠魔录最后死亡时间
        if (rMsg.LastDeathTimeSpecified)
        {
            GameManager.gameManager.PlayerDataPool.LastDeathTime = rMsg.LastDeathTime;
        }

        if (rMsg.SilenceTimeSpecified)
        {
            GameManager.gameManager.PlayerDataPool.SilenceTime = rMsg.SilenceTime;
        }

        //服务器下发翅膀ID
        if (rMsg.WingIdSpecified)
        {
            // The pool always takes the wing id. The main player's BaseAttr is also updated when
            // the player object exists.
            GameManager.gameManager.PlayerDataPool.WingData.WingId = rMsg.WingId;
            if (Singleton<ObjManager>.Instance.MainPlayer != null)
            {
                Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.WingId = rMsg.WingId;
            }
        }

        if (rMsg.ScenePointSpecified)
        {
            GameManager.gameManager.PlayerDataPool.ScenePoint = rMsg.ScenePoint;
            CEventManager.Instance.FireEvent(EEventType.Event_ScenePointChanged);
            // The quick-exit event receives a bool based on a threshold of 100: a ScenePoint of
            // 120 sends true, while 99 sends false.
            CEventManager.Instance.FireEvent(EEventType.Event_QuickExitScene, rMsg.ScenePoint >= 100);
        }

        if (rMsg.LevenSceneTimeSpecified)
        {
            // The leave-scene time is not stored; it is only forwarded with the event.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateLevelScene, rMsg.LevenSceneTime);
        }

        //灵纲波动
        if (rMsg.LingGangValueSpecified)
        {
            GameManager.gameManager.PlayerDataPool.LingGangData.LingGangValue = rMsg.LingGangValue;
            CEventManager.Instance.FireEvent(EEventType.Event_LingGangValueChange);
        }

        //神渊层数
        if (rMsg.ShenYuLevelSpecified)
        {
            // The ShenYu level is written to two stores, OtherWorldData through its setter and
            // ShenYuData directly.
            GameManager.gameManager.PlayerDataPool.OtherWorldData.SetShenYuLevel(rMsg.ShenYuLevel);
            GameManager.gameManager.PlayerDataPool.ShenYuData.ShenYuLevel = rMsg.ShenYuLevel;
        }

        //化神层数
        if (rMsg.HuaShenLevelSpecified)
        {
            // HuaShenLevel is stored as YuanShenServerLevel, and no event is fired for it.
            GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenServerLevel = rMsg.HuaShenLevel;
        }
    }
}
