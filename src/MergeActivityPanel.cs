using UnityEngine;
using Garrevex;

/// <summary>
/// Server merge activity window (MergeActivity). Holds the yuan bao investment page, whose selected
/// investment the level-2 password check reads before buying, the recharge page and the sign-in page.
/// </summary>
public class MergeActivityPanel : ComponentBase
{
    public MergeYuanBaoTouZi m_MergeTouZiPanel;

    public override void Awake()
    {
        Transform touZiTrans = transform.Find("MergeTouZi");
        if (touZiTrans != null)
        {
            m_MergeTouZiPanel = CheckAndAddComp<MergeYuanBaoTouZi>(touZiTrans.gameObject);
        }
        CheckAndAddComp<MergeRechargeAndConsumePanel>(transform.Find("MergeRechargeAndConsume").gameObject);
        CheckAndAddComp<MergeSignIn>(transform.Find("MergeSignIn").gameObject);
        CheckAndAddComp<UICommonTitle>(transform.Find("Title").gameObject).Init(UIInfo.MergerActivityPanel);
    }
}
