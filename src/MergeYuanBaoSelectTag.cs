using Garrevex;
using UnityEngine;

/// <summary>
/// Row of the merge investment tier picker: shows the tier's yuan bao cost and broadcasts its id
/// through Event_SelectYuanBao when clicked.
/// </summary>
public class MergeYuanBaoSelectTag : ComponentBase
{
    public UILabel m_YuanBaoLabel;
    public Tab_MergeTouZiType ShopData;
    public int Index = 1;

    public override void Awake()
    {
        Transform labelTrans = transform.Find("Label");
        if (labelTrans != null)
        {
            m_YuanBaoLabel = labelTrans.GetComponent<UILabel>();
        }
        UIEventListener.Get(gameObject).onClick = SelectOnClick;
    }

    public void InitItem(Tab_MergeTouZiType vShopInfo, int index)
    {
        Index = index;
        ShopData = vShopInfo;
        if (vShopInfo == null || m_YuanBaoLabel == null)
        {
            return;
        }
        m_YuanBaoLabel.text = vShopInfo.MoneyConsum.ToString();
    }

    public void SelectOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CEventManager.Instance.FireEvent(EEventType.Event_SelectYuanBao, Index);
    }
}
