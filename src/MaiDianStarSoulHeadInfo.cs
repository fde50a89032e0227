/*
 * Shows a name and an owner title above an object, and hides or restores the head-info container
 * for the base class. InitAttr binds the two labels and the container from the attribute list, and
 * InitHeadInfo calls it too, so text can be set in any call order. Hiding records the container's
 * own active flag, so showing it again restores that flag instead of forcing it on.
 */
using Garrevex;
using UnityEngine;
public class MaiDianStarSoulHeadInfo : BaseHeadInfo
{
    private UILabel m_LabelName;
    private UILabel m_OnwerName;
    private GameObject m_HeadInfo;
    private AttributeList m_AttriList;
    public BillBoard m_BillBoard;
    private bool m_OriginState = true;
    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
        m_LabelName = null;
        m_OnwerName = null;
        m_BillBoard = null;
    }
    private void InitAttr()
    {
        // The null check on the list means repeated calls bind only once.
        if (m_AttriList == null)
        {
            m_AttriList = GetAttrList();
            m_LabelName = m_AttriList.m_lstLabel[0];
            m_OnwerName = m_AttriList.m_lstLabel[1];
            m_HeadInfo = m_AttriList.m_lstGameObj[0];
        }
    }

    public void InitHeadInfo(string strName, string strOwner, bool isXingHun)
    {
        InitAttr();
        UIManager.SetLabel(m_LabelName, strName);
        int vNameAll = 43001019;

        string strTitle = StrDictionary.GetClientDictionaryString(vNameAll, strOwner);
        UIManager.SetLabel(m_OnwerName, strTitle);
    }

    protected override void SetHeadInfoState(bool bShow)
    {
        if (m_HeadInfo == null)
        {
            return;
        }
        if (bShow)
        {
            m_HeadInfo.SetActive(m_OriginState);
        }
        else
        {
            m_OriginState = m_HeadInfo.activeSelf;
            m_HeadInfo.SetActive(false);
        }

    }
}
