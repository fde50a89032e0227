using UnityEngine;

/// <summary>
/// A chat bubble of a story sequence (the host's sequencer loads it, GfxEventHandler binds it):
/// shows the text in its "Label" (or first UILabel below it), sits under the given parent at the
/// given local position, and turns to face the story camera every frame.
/// </summary>
public class StroryChatBubble : ComponentBase
{
    private Camera m_Camera;

    public void InitChatBubble(string strText, Camera vCam, GameObject vParent, Vector3 localPos)
    {
        m_Camera = vCam;
        Transform trans = transform.Find("Label");
        UILabel label = trans != null ? trans.GetComponent<UILabel>() : gameObject.GetComponentInChildren<UILabel>();
        if (label != null)
        {
            label.text = strText;
        }
        if (vParent != null)
        {
            transform.parent = vParent.transform;
        }
        transform.localPosition = localPos;
        FaceCamera();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void Update()
    {
        FaceCamera();
    }

    private void FaceCamera()
    {
        if (m_Camera != null)
        {
            transform.rotation = m_Camera.transform.rotation;
        }
    }
}
