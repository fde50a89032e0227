// Stand-in for the host project's name board follower (BillBoard): keeps a head-info board above the object it is bound to, facing the main camera.
using UnityEngine;

public class BillBoard : MonoBehaviour
{
    /// <summary>The object the board stays above.</summary>
    public GameObject m_BindObj;
    /// <summary>Height of the board above the bound object's position.</summary>
    public float fDeltaHeight;
    /// <summary>The main camera's object, which the board faces.</summary>
    public GameObject MainCarmra;
    /// <summary>True for the board of a jump bridge, which takes the main player's heights.</summary>
    public bool IsJumpBridge;

    public GameObject BindObj
    {
        get { return m_BindObj; }
        set { m_BindObj = value; }
    }

    /// <summary>Takes the main camera when none was given.</summary>
    public void InitCameraPos()
    {
        if (MainCarmra == null && Camera.main != null)
        {
            MainCarmra = Camera.main.gameObject;
        }
        ResetBillBoardPosition();
    }

    /// <summary>Puts the board at its height above the bound object.</summary>
    public void ResetBillBoardPosition()
    {
        if (m_BindObj == null)
        {
            return;
        }
        Vector3 pos = m_BindObj.transform.position;
        transform.position = new Vector3(pos.x, pos.y + fDeltaHeight, pos.z);
    }

    /// <summary>Gives the board its normal size (scale 1), whatever scale its parent left it with.</summary>
    public void InitScale()
    {
        transform.localScale = Vector3.one;
    }

    /// <summary>Called by its owner once a frame.</summary>
    public void RunUpdate()
    {
        if (enabled)
        {
            ResetBillBoardPosition();
        }
    }

    public void LateUpdate()
    {
        RunUpdate();
    }
}
