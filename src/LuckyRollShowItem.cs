/*
 * Shows one drawn reward in the result grid. Awake binds the item control and an effect node from
 * the AttributeList. Init displays the item and shows the effect node only for star values 1 and
 * 2, and PlayEffect attaches an effect under that node.
 */
using Games.Item;
using UnityEngine;

public class LuckyRollShowItem : ComponentBase
{
    public UIItemCtrl m_ItemCtrl;

    public GameObject m_PlayEffect;

    public override void OnDestroy()
    {
        m_ItemCtrl = null;
        m_PlayEffect = null;
    }

    private int m_BitNum;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(ITEM_SHOW_TYPE.HANGLONGDACAN);
        AttributeList attrList = GetAttrList();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0], true);
        m_PlayEffect = attrList.m_lstGameObj[1];
    }

    public void Init(CItem vItem, int starNum)
    {
        m_ItemCtrl.ChangeItem(vItem, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        if (starNum == 2 || starNum == 1)
        {
            m_PlayEffect.SetActive(true);

        }
        else
        {
            m_PlayEffect.SetActive(false);
        }
    }

    public void PlayEffect()
    {
        // The effect is created only while the node has no children, so repeated calls do not
        // stack copies.
        if (m_PlayEffect.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xunbao_02", m_PlayEffect, 0, "BG_FirstEffect", -1, null, false);
        }
    }
}
