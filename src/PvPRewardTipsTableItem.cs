using UnityEngine;

/// <summary>
/// One line of the PvP contest result and streak news; PvPContestPanel writes its text.
/// </summary>
public class PvPRewardTipsTableItem : ComponentBase
{
    public UILabel m_tipsLabel;

    public override void Awake()
    {
        Transform labelTrans = transform.Find("Label");
        if (labelTrans != null)
        {
            m_tipsLabel = labelTrans.GetComponent<UILabel>();
        }
    }
}
