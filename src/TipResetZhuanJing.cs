/*
 * Confirmation dialog for a reset. Awake looks up the widgets and wires the buttons, then fills
 * the title, message and a cost item slot. Confirming calls ResetZhuaning on the player's
 * XingHunData and then closes.
 */
using Games.Item;
using Garrevex;

/// <summary>
/// 星魂重置
/// </summary>
public class TipResetZhuanJing : ComponentBase
{
    private UILabel m_Ttiel;

    private UILabel m_Content;
    private UIItemCtrl m_ItemCtrl;

    private AttributeList m_AttriList;

    public override void Awake()
    {
        InitAttr();
        InitPanel();
    }

    private void InitAttr()
    {
        m_AttriList = base.GetAttrList();

        m_Ttiel = m_AttriList.m_lstLabel[0];
        m_Content = m_AttriList.m_lstLabel[1];
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[0], true);

        // Button 0 confirms; buttons 1 and 2 both only close.
        m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(OKBtnOnClick));
        m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
        m_AttriList.m_lstUIButton[2].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
    }


    public void InitPanel()
    {
        m_Ttiel.text = StrDictionary.GetClientDictionaryString(1662500);
        m_Content.text = StrDictionary.GetClientDictionaryString(1662499);

        CItem _citem = new CItem();
        _citem.ItemId = 103053010;
        // The slot shows the backpack's count of this fixed item against a need of one.
        _citem.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103053010);
        _citem.ItemShowGetPath = false;
        m_ItemCtrl.SetNeedCount(1);
        m_ItemCtrl.ChangeItem(_citem);
        m_ItemCtrl.m_ShowGetPath = false;
        m_ItemCtrl.SetShowGetWay(false);        
    }
    //重置按钮
    public void OKBtnOnClick()
    {
        GameManager.gameManager.PlayerDataPool.XingHunData.ResetZhuaning();
        CloseUIBtnOnClick();
    }
    //取消按钮
    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.TipResetZhuanJing);
    }
}
