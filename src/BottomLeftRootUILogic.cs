/*
 * Wires three bottom-left buttons. The first toggles a node open or shut with scale, position and
 * rotation tweens, the second opens the photo UI, and the third flips the camera's 3D mode while
 * keeping the FreeLB and LockLB labels in step. Awake binds the buttons from the AttributeList,
 * sets the tween endpoints and then syncs the labels through OnEnable.
 */
using Games.LogicObj;
using UnityEngine;

public class BottomLeftRootUILogic : ComponentBase
{
    /// <summary>
    /// Whatever the inspector assigns to these serialized fields is replaced in InitInspector by
    /// the AttributeList entries.
    /// </summary>
    [SerializeField] private UIButton switchBtn;
    [SerializeField] private UIButton photoBtn;
    [SerializeField] private UIButton shijiaoBtn;
    [SerializeField] private GameObject mNode;

    private TweenScale mNodeScaleTween;
    private TweenPosition mNodePosition;
    private TweenRotation mSwitchRotation;
    

    public override void OnEnable()
    {
        bool is3D = CameraLogic.Is3DMode;
        shijiaoBtn.transform.Find("FreeLB").gameObject.SetActive(is3D);
        shijiaoBtn.transform.Find("LockLB").gameObject.SetActive(!is3D);
    }


    private void InitInspector()
    {
        AttributeList mAttributeList = GetAttrList();
        var buttons = mAttributeList.m_lstUIButton;
        switchBtn = buttons[0];
        photoBtn = buttons[1];
        shijiaoBtn = buttons[2];
        mNode = mAttributeList.m_lstGameObj[0];
        
        switchBtn.onClick.Add(new EventDelegate(OnSwitchButtonClick));
        photoBtn.onClick.Add(new EventDelegate(OnTakePhotoBtnClick));
        shijiaoBtn.onClick.Add(new EventDelegate(On3DBtnClick));


        // When Utils.IsNewTiShen3() returns true, the camera-mode button is hidden.
        if (Utils.IsNewTiShen3())
        {
            UIChecker.SetActive(shijiaoBtn.gameObject, false);
        }
    }
    
    /// <summary>
    /// The endpoints set here replace whatever the tween components held. Any missing component is
    /// skipped in this method.
    /// </summary>
    private void InitTween()
    {
        mNodeScaleTween = mNode.GetComponent<TweenScale>();
        mNodePosition = mNode.GetComponent<TweenPosition>();
        mSwitchRotation = switchBtn.GetComponent<TweenRotation>();
        if (mNodeScaleTween!=null)
        {
            mNodeScaleTween.to = new Vector3(1, 1, 1);
            mNodeScaleTween.from = new Vector3(0.01f,0.01f,1);
        }
        if (mNodePosition!=null)
        {
            mNodePosition.from = new Vector3(-31.20f, 38.7f, 0f);
            mNodePosition.to = new Vector3(86, 98, 0);
        }
        if (mSwitchRotation!=null)
        {
            mSwitchRotation.from = new Vector3(0,0,-45);
            mSwitchRotation.to = new Vector3(0,0,90);
        }
    }

    public override void Awake()
    {
        InitInspector();
        InitTween();
        OnEnable();
    }

    /// <summary>
    /// This starts true, so the first click plays forward: scale from 0.01 to 1, position from
    /// (-31.2, 38.7) to (86, 98) and z rotation from -45 to 90. The next click reverses all three.
    /// </summary>
    private bool bNodeIsClosed = true;
    private void OnSwitchButtonClick()
    {
        if (bNodeIsClosed)
        {
            mNodeScaleTween.PlayForward();
            mNodePosition.PlayForward();
            mSwitchRotation.PlayForward();
        }
        else
        {
            mNodeScaleTween.PlayReverse();
            mNodePosition.PlayReverse();
            mSwitchRotation.PlayReverse();
        }
        bNodeIsClosed = !bNodeIsClosed;
    }

    private void OnTakePhotoBtnClick()
    {
        UIManager.ShowUI(EUIID.UI_TakePhoto);
    }

    private void On3DBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(MEffectID.SE_button);
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (player == null)
            return;
        // While the player is flying, only tip 11209 is shown and the mode is left unchanged.
        if (player.IsFlying)
        {
            MessageTipManager.ShowTips(11209);
            return;
        }
        // is3D holds the mode from before the toggle, so the labels use its inverse; leaving 3D
        // shows LockLB. The stored preference is read back from the new mode.
        var is3D = CameraLogic.Is3DMode;
        CameraLogic.Set3DMode(!is3D);
        PlayerPreferenceData.IsSet3DView = CameraLogic.Is3DMode;
        shijiaoBtn.transform.Find("FreeLB").gameObject.SetActive(!is3D);
        shijiaoBtn.transform.Find("LockLB").gameObject.SetActive(is3D);
    }
}
