/*
 * Popup for picking one of four PK modes. Awake binds each button and its Selected child under
 * Anchor/PositionRoot, hooks up click handlers, marks the current mode from the cached enter-scene
 * data and starts a frame timer. A click plays a sound, asks the server to change the mode through
 * CG_ChangePkModel and closes the panel. The marker is not changed locally; it is re-read from the
 * cache each time OnEnable runs. Every frame, a press or touch that lands on none of the four
 * buttons also closes the panel.
 */
using Garrevex;
using UnityEngine;

//PK模式切换面板
public class PkModeChangeUI : ComponentBase
{
    /// <summary>
    /// Each mode, Camp included, has a Selected marker toggled in OnEnable to show the current
    /// mode.
    /// </summary>
    private GameObject m_PeaceBtn;
    private GameObject m_ForceBtn;
    private GameObject m_AllBtn;
    private GameObject m_CampBtn;

    private GameObject m_PeaceSelected;
    private GameObject m_ForceSelected;
    private GameObject m_AllSelected;
    private GameObject m_CampSelected;

    public override void Awake()
    {
        // All child paths are resolved under Anchor; a missing path throws when .gameObject is
        // read.
        Transform rt = transform.Find("Anchor");

        m_PeaceBtn = rt.Find("PositionRoot/PeaceBtn").gameObject;
        m_ForceBtn = rt.Find("PositionRoot/ForceBtn").gameObject;
        m_AllBtn = rt.Find("PositionRoot/AllBtn").gameObject;
        m_CampBtn = rt.Find("PositionRoot/CampBtn").gameObject;
        m_PeaceSelected = rt.Find("PositionRoot/PeaceBtn/Selected").gameObject;
        m_ForceSelected = rt.Find("PositionRoot/ForceBtn/Selected").gameObject;
        m_AllSelected = rt.Find("PositionRoot/AllBtn/Selected").gameObject;
        m_CampSelected = rt.Find("PositionRoot/CampBtn/Selected").gameObject;

        UIEventListener.Get(m_PeaceBtn).onClick = OnClickPeaceBtn;
        UIEventListener.Get(m_ForceBtn).onClick = OnClickForceBtn;
        UIEventListener.Get(m_AllBtn).onClick = OnClickAllBtn;
        UIEventListener.Get(m_CampBtn).onClick = OnClickCampBtn;

        // Called directly so the marker shows the cached mode the first time the panel appears.
        OnEnable();
        // Frame timer paired with the Update override below, which polls CheckToClose.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        // An id that matches none of the four cases leaves every marker as it was.
        switch (GameManager.gameManager.PlayerDataPool.EnterSceneCache.PkModelId)
        {
            case (int)PkModel.EPK_Peace:
                m_PeaceSelected.SetActive(true);
                m_ForceSelected.SetActive(false);
                m_AllSelected.SetActive(false);
                m_CampSelected.SetActive(false);
                break;
            case (int)PkModel.EPK_Force:
                m_PeaceSelected.SetActive(false);
                m_ForceSelected.SetActive(true);
                m_AllSelected.SetActive(false);
                m_CampSelected.SetActive(false);
                break;
            case (int)PkModel.EPK_All:
                m_PeaceSelected.SetActive(false);
                m_ForceSelected.SetActive(false);
                m_AllSelected.SetActive(true);
                m_CampSelected.SetActive(false);
                break;
            case (int)PkModel.EPK_Camp:
                m_PeaceSelected.SetActive(false);
                m_ForceSelected.SetActive(false);
                m_AllSelected.SetActive(false);
                m_CampSelected.SetActive(true);
                break;
        }
    }

    // Update is called once per frame
    public override void Update()
    {
        CheckToClose();
    }

    public void OnClickPeaceBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ChangePKMode((int)PkModel.EPK_Peace);
        // The panel closes even when ChangePKMode refused the request.
        this.OnClickCloseBtn();
    }

    public void OnClickForceBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ChangePKMode((int)PkModel.EPK_Force);
        this.OnClickCloseBtn();
    }

    public void OnClickAllBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ChangePKMode((int)PkModel.EPK_All);
        this.OnClickCloseBtn();
    }

    public void OnClickCampBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ChangePKMode((int)PkModel.EPK_Camp);
        this.OnClickCloseBtn();
    }

    public void OnClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.CloseUI(295);
    }

    void ChangePKMode(int type)
    {

        // Inside a shared boss area the request is refused with a tip and nothing is sent.
        if (Singleton<ObjManager>.Instance.MainPlayer.IsInShareBossArea)
        {
            MessageTipManager.ShowTips(2002502);
            return;
        }
        // Only the request is sent here; the cached PkModelId that OnEnable reads is left
        // untouched.
        CG_ChangePkModel msgRet= new CG_ChangePkModel();
        msgRet.PkModelId = type;

        NetworkSystem.Instance.SendMessage(msgRet);
    }

    void CheckToClose()
    {
        // Editor and standalone builds use the left mouse button; every other platform uses
        // touches.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Starts true and turns false when any hit collider carries one of the four button
                // names; names are compared, so any object so named along the ray keeps the panel
                // open.
                bool isInclude = true;
                Vector3 mousePotion = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(mousePotion);
                // RaycastAll returns every collider along the ray, not only the nearest, so a
                // button behind another collider still counts.
                RaycastHit[] hits = Physics.RaycastAll(ray);
                foreach (RaycastHit hit in hits)
                {
                    var go = hit.collider.gameObject;
                    if (go.name == "PeaceBtn" || go.name == "ForceBtn" || go.name == "AllBtn" || go.name == "CampBtn")
                    {
                        isInclude = false;
                        break;
                    }
                }

                if (isInclude)
                {
                    OnClickCloseBtn();
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool isInclude = true;
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    // A Canceled, Ended or Moved touch cancels closing for this frame, so only
                    // Began or Stationary touches can close the panel.
                    Touch myTouch = Input.GetTouch(i);
                    //触摸屏的处理逻辑写在这
                    if (myTouch.phase == TouchPhase.Canceled ||
                        myTouch.phase == TouchPhase.Ended ||
                        myTouch.phase == TouchPhase.Moved)
                    {
                        isInclude = false;
                        break;
                    }

                    Ray ray = UICamera.mainCamera.ScreenPointToRay(myTouch.position);
                    RaycastHit[] hits = Physics.RaycastAll(ray);
                    foreach (RaycastHit hit in hits)
                    {
                        var go = hit.collider.gameObject;
                        if (go.name == "PeaceBtn" || go.name == "ForceBtn" || go.name == "AllBtn" || go.name == "CampBtn")
                        {
                            isInclude = false;
                            break;
                        }
                    }

                    // One touch on a button is enough to keep the panel open.
                    if (isInclude == false)
                        break;
                }
                if (isInclude)
                {
                    OnClickCloseBtn();
                }
            }
        }
    }
}
