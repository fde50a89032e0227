/*
 * Shows a one-item special offer for a fixed equipment entry and handles its close and confirm
 * buttons. Awake fills the icon, the quality-coloured name and the price label only when the
 * equipment row exists, but it wires the buttons either way. Confirm sends a purchase request only
 * when the player's yuanbao covers the price; closing also fires Event_RefreshLSShopItemBtn.
 */
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class ZhanJiaItemShop : ComponentBase
{
    private ZhanJiaItemCtrl m_ItemCtrl;

    //==========================================================================
    //基类方法
    //==========================================================================
    public override void Awake()
    {
        var att = GetAttrList();
        var equipInfo = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(250001094);
        if (equipInfo != null)
        {
            // The equip record gets only the table id and component; other fields keep their
            // defaults.
            WELTATROShenWangEquip item = new WELTATROShenWangEquip();
            item.TabId = 250001094;
            item.Component = equipInfo.Component;
            m_ItemCtrl = CheckAndAddComp <ZhanJiaItemCtrl>(att.m_lstGameObj[0]);
            m_ItemCtrl.IsShowBtn(false);
            m_ItemCtrl.IsEquiped(false);
            m_ItemCtrl.IsShowCombat(false);
            m_ItemCtrl.SetItem(item);
            m_ItemCtrl.SetNoneBtnOnClick();
            att.m_lstLabel[0].text = equipInfo.Name;
            att.m_lstLabel[0].color = Utils.GetColorByString(Utils.GetItemNameColor(equipInfo.Quality));
            // The shown price and the check in OKBtnOnClick use the same literal 1280, so changing
            // one means changing the other.
            att.m_lstLabel[1].text = 1280.ToString();
        }

        // Buttons 0 and 2 both close the panel; button 1 confirms the purchase.
        att.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseOnClick));
        att.m_lstUIButton[1].onClick.Add(new EventDelegate(OKBtnOnClick));
        att.m_lstUIButton[2].onClick.Add(new EventDelegate(CloseOnClick));
    }

    private void CloseOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(595);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshLSShopItemBtn);
    }

    private void OKBtnOnClick()
    {
        // Only unbound yuanbao is counted. A short balance plays a different sound, shows a tip
        // and sends no message.
        if (GameManager.gameManager.PlayerDataPool.m_Money.GetMoney_YuanBao() >= 1280)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
            var msg = new CG_BuyZhanJiaShopSpecial();
            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            MessageTipManager.ShowTips(9109);
        }
    }
}
