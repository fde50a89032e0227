/*
 * Shows the return countdown on a copy-end result panel and leaves the copy when the countdown
 * ends or the mask is clicked. Awake binds the label and subscribes Exit to the
 * camera-animation-end event, which OnDestroy unsubscribes. Init starts the parent's countdown. In
 * a destiny copy scene, a click only breaks the camera animation, and Exit runs later when that
 * animation's end event fires.
 */
using Garrevex;

public class ArtifactLosePanel : CopyEndBasePanel
{
    public UILabel ExitLabel;
     private Games.LogicObj.Obj_MainPlayer vMainPlayer
    {
        get
        {
            return Singleton<ObjManager>.Instance.MainPlayer;
        }
    }
    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(ExitLabel,StrDictionary.GetClientDictionaryString(50403,counter));
    }
    // Use this for initialization
    public override void Awake() 
    {
        SetAttributes();
        HandlerOnEnable();
    }
    private void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyCopySceneCollectCameraAnimOnEnd, Exit);
    }
        //销毁
    public override void OnDestroy()
    {
            OnDisable();
            base.OnDestroy();
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyCopySceneCollectCameraAnimOnEnd, Exit);
    }
    private void SetAttributes()
    {
        var vAttr = GetAttrList();
        var vLabels = vAttr.m_lstLabel;
        // Only the first label of the attribute list is bound.
        ExitLabel =vLabels[0];
    }
   
    public override void Init(PveCopyEndUI vParent, object vObjMsg)
    {
        m_parent = vParent;

        if (m_parent != null)
        {
            m_parent.StartCountDown();
        }
    }

    public override void CountDownEnd()
    {
        MaskOnClck();
    }

    public override void MaskOnClck()
    {
        if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
        {
            CEventManager.Instance.FireEvent(EEventType.Event_BreakDestinyCopySceneCollectCameraAnim);
            return;
        }

        Exit();
    }

    private void Exit()
    {

        CG_OptOnCSEnd vMsg = new CG_OptOnCSEnd();
        // Team leaders send request 3 and other players send request 0; in both cases movement is
        // cancelled and the parent panel is closed.
        if (vMainPlayer.IsTeamLeader())
        { vMsg.OptRequest = 3; NetworkSystem.Instance.SendMessage(vMsg); }
        else
        { vMsg.OptRequest = 0; NetworkSystem.Instance.SendMessage(vMsg); }
        vMainPlayer.CancelAllMoveOpt(false, false);
        if (m_parent != null)
           m_parent.ClosePanel();
    }

}
