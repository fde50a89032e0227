using Games.LogicObj;
using Garrevex;

/// <summary>
/// A character's level changed. For the main player the new level and the experience left over
/// are stored, the character runs its level-change follow-ups (sound, missions) and the level and
/// experience displays refresh; another player only gets its new level on its attributes.
/// </summary>
public class GCUserLevelUpHandler
{
    public static void Execute(object msg)
    {
        GC_UserLevelUp packet = msg as GC_UserLevelUp;
        if (packet == null)
        {
            return;
        }

        Obj_Character character = Singleton<ObjManager>.Instance.FindObjCharacterInScene(packet.ObjId);
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        bool isMainPlayer = mainPlayer != null && (character == mainPlayer || packet.ObjId == mainPlayer.ServerID);
        if (!isMainPlayer)
        {
            if (character != null)
            {
                character.BaseAttr.Level = packet.Level;
            }
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.AttrData.Level = packet.Level;
        if (packet.ExpLeftSpecified)
        {
            playerData.AttrData.CurExp = packet.ExpLeft;
        }
        mainPlayer.BaseAttr.Level = packet.Level;
        mainPlayer.OptLevelChange();

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPlayerLevel);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyExp, playerData.AttrData.CurExp, playerData.AttrData.MaxExp);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateExpLabel);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckLevelUpRedPoint);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
