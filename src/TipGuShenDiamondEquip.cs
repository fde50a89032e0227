using Garrevex;
using UnityEngine;

/// <summary>
/// Tip of one old god magic stone (diamond): the quality-coloured name and the stone's base
/// attribute section. Opened by TipsManager for the pool's TipOldGodDiamondItem at a screen
/// position; the stone has no action buttons, so the button area shows only when asked and stays
/// empty.
/// AttributeList: objects 0 base attribute section, 1 buttons, 2 scaled anchor (optional);
/// label 0 name; button 0 close (optional).
/// </summary>
public class TipGuShenDiamondEquip : ComponentBase
{
    private BaseDataTips m_BaseTips;
    private GameObject m_ButtonObj;
    private UIWidget m_AnchorWidget;
    private UILabel m_NameLabel;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_BaseTips = CheckAndAddComp<BaseDataTips>(attrList.m_lstGameObj[0]);
        m_ButtonObj = attrList.m_lstGameObj[1];
        if (attrList.m_lstGameObj.Count > 2)
        {
            m_AnchorWidget = attrList.m_lstGameObj[2].GetComponent<UIWidget>();
        }
        m_NameLabel = attrList.m_lstLabel[0];
        if (attrList.m_lstUIButton.Count > 0)
        {
            attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        }
    }

    public void Init(Vector3 pos, bool isRight, bool bNeedBtn)
    {
        ProcessInit();
        if (m_AnchorWidget != null)
        {
            m_AnchorWidget.pivot = isRight ? UIWidget.Pivot.TopLeft : UIWidget.Pivot.TopRight;
            m_AnchorWidget.transform.position = pos;
        }
        m_ButtonObj.SetActive(bNeedBtn);
        WELTATROOldGodDiamondUnit unit = GameManager.gameManager.PlayerDataPool.TipOldGodDiamondItem;
        Tab_OldGodDiamondBase diamondBase = unit != null ? DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(unit.Id) : null;
        if (diamondBase == null)
        {
            UIManager.SetLabel(m_NameLabel, string.Empty);
            return;
        }
        UIManager.SetLabel(m_NameLabel, "[" + Utils.GetItemNameColor(diamondBase.Quality) + "]" + diamondBase.Name);
        m_BaseTips.InitGuShenDiamondBaseAttr(unit.Id, true, false);
    }

    private void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.TipGuShenDiamondEquip);
    }
}
