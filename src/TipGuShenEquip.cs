using Garrevex;
using UnityEngine;

/// <summary>
/// Tip of one old god equipment piece: the item slot, the quality-coloured name, the base
/// attribute section and, when wanted, the piece's action buttons. Opened by TipsManager for the
/// pool's TipOldGodItem at a screen position; the comparison view fills two of these directly.
/// AttributeList: objects 0 item slot, 1 base attribute section, 2 buttons, 3 scaled anchor
/// (optional); label 0 name; button 0 close (optional).
/// </summary>
public class TipGuShenEquip : ComponentBase
{
    private GuShenItemCtrl m_ItemCtrl;
    private BaseDataTips m_BaseTips;
    private GameObject m_ButtonObj;
    private GuShenItemButtonLogic m_ButtonLogic;
    private UIWidget m_AnchorWidget;
    private UILabel m_NameLabel;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_ItemCtrl = CheckAndAddComp<GuShenItemCtrl>(attrList.m_lstGameObj[0]);
        m_BaseTips = CheckAndAddComp<BaseDataTips>(attrList.m_lstGameObj[1]);
        m_ButtonObj = attrList.m_lstGameObj[2];
        m_ButtonLogic = CheckAndAddComp<GuShenItemButtonLogic>(m_ButtonObj);
        if (attrList.m_lstGameObj.Count > 3)
        {
            m_AnchorWidget = attrList.m_lstGameObj[3].GetComponent<UIWidget>();
        }
        m_NameLabel = attrList.m_lstLabel[0];
        if (attrList.m_lstUIButton.Count > 0)
        {
            attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        }
    }

    /// <summary>Shows the pool's TipOldGodItem; the tip opens to the right of pos when isRight.</summary>
    public void Init(Vector3 pos, bool isRight, bool bNeedBtn)
    {
        ProcessInit();
        if (m_AnchorWidget != null)
        {
            m_AnchorWidget.pivot = isRight ? UIWidget.Pivot.TopLeft : UIWidget.Pivot.TopRight;
            m_AnchorWidget.transform.position = pos;
        }
        InitEquip(GameManager.gameManager.PlayerDataPool.TipOldGodItem, bNeedBtn);
    }

    public void InitEquip(WELTATROOldGodItemUnit unit, bool bNeedBtn)
    {
        ProcessInit();
        Tab_OldGodItemBase itemBase = unit != null ? DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(unit.Id) : null;
        if (itemBase == null)
        {
            UIManager.SetLabel(m_NameLabel, string.Empty);
            m_ButtonObj.SetActive(false);
            return;
        }
        m_ItemCtrl.ChangeItem(unit);
        UIManager.SetLabel(m_NameLabel, "[" + Utils.GetItemNameColor(itemBase.Quality) + "]" + itemBase.Name);
        bool bIsEquip = GameManager.gameManager.PlayerDataPool.GuShenData.GetEquipUnitByGuid(unit.Guid) != null;
        m_BaseTips.InitGuShenBaseAttr(unit.Id, unit.Guid, true, bIsEquip);
        m_ButtonObj.SetActive(bNeedBtn);
        if (bNeedBtn)
        {
            m_ButtonLogic.InitGuShenItemBtn(unit);
        }
    }

    private void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.TipGuShenEquip);
    }
}
