using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

/// <summary>
/// The main player's rename went through: stores the new name (player data, the character, the
/// saved login preference), closes the rename window and refreshes the views that show the name.
/// </summary>
public class GC_ChangeName_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ChangeName_Ret packet = msg as GC_ChangeName_Ret;
        if (packet == null || string.IsNullOrEmpty(packet.Name))
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName = packet.Name;
        PlayerPreferenceData.RoleName = packet.Name;
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            mainPlayer.BaseAttr.RoleName = packet.Name;
            mainPlayer.OptNameChange();
        }

        UIManager.CloseUI((int)UIWindowsID.UIWINDOWS_POP_CHANGE_NAME);
        CEventManager.Instance.FireEvent(EEventType.Event_OnChangeName);
    }
}
