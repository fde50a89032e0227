using UnityEngine;
using Garrevex;

/// <summary>
/// Base window of the no-limit layer (NoLimitUI). UIManager.ShowNoLimitUI moves its message tip
/// child off screen while the layer is hidden.
/// </summary>
public class NoLimitUILogic : ComponentBase
{
    public GameObject m_MessageTipUI;

    public override void Awake()
    {
        Transform tipTrans = transform.Find("MessageTipUI");
        if (tipTrans != null)
        {
            m_MessageTipUI = tipTrans.gameObject;
        }
    }
}
