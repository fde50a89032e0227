using Games.LogicObj;
using UnityEngine;

/// <summary>
/// The ride button of the main UI (bottom-left widget 188; child 0 is the button, which
/// NewMianUIControlLogic.UpdateMainUIRideBtnState shows): a click mounts when the main player is on
/// foot and dismounts when he rides, as the skill bar's ride button does.
/// </summary>
public class RideUILogic : ComponentBase
{
    public override void Awake()
    {
        if (transform.childCount > 0)
        {
            UIEventListener.Get(transform.GetChild(0).gameObject).onClick = OnClickRide;
        }
    }

    private void OnClickRide(GameObject go)
    {
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        mainPlayer.AskRideMount(mainPlayer.MountID < 0);
    }
}
