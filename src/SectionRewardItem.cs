/*
 * Shows one reward in the section reward grid through a UIItemCtrl found on the "SquareItemBig"
 * child. Init replaces the displayed item and turns off the item's click and get-path actions.
 */
using Garrevex;
using Games.GlobeDefine;
using Games.Item;
using UnityEngine;

public class SectionRewardItem : ComponentBase
{
    public UIItemCtrl m_itemCtrl;
    public GameObject m_normalEffectPoint;
    public GameObject m_fadeInEffectPoint;

	private void InitAttr()
	{
		AttributeList tempList = GetAttrList();
		m_itemCtrl = CheckAndAddComp<UIItemCtrl>(transform.Find("SquareItemBig").gameObject);
		m_normalEffectPoint = transform.Find("NormalEffectPoint").gameObject;
		m_fadeInEffectPoint = transform.Find("FadeInEffectPoint").gameObject;
	}

    public override void Awake()
    {
        InitAttr();

        m_ItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList((int)UIItemCtrlShowTypeList.TL_SectionRewardItemList);
    }

    /// <summary>
    /// The enum value is only a starting value. Awake and Init both replace it with the bit number
    /// derived from that list type.
    /// </summary>
    int m_ItemCtrlBitNum = (int)UIItemCtrlShowTypeList.TL_SectionRewardItemList;
    public void Init(CItem nCItem, bool bNeedGetPath)
    {
        m_ItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList((int)UIItemCtrlShowTypeList.TL_SectionRewardItemList);

        if (m_itemCtrl != null)
        {
            m_itemCtrl.ChangeItem(nCItem, m_ItemCtrlBitNum);
            m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
    }
}
