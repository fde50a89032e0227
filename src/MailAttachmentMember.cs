/*
 * Shows one mail attachment in a slot, as experience, an item or a money amount, through a
 * UIItemCtrl. Awake must run first: it takes the item control and the m_YiLingQuSprite object from
 * the attribute list and works out the display bit number passed to every ChangeItem call.
 * SetMailAttachment keeps the mail and attachment indices and draws the attachment. A click sends
 * Event_ShowAttachment with those two indices, and SetYiLingQu only toggles the sprite object.
 */
using UnityEngine;

public class MailAttachmentMember : ComponentBase
{
    private UIItemCtrl m_itemCtrl;
    private GameObject m_YiLingQuSprite;
    //所属邮件的邮件号和附件号
    private int m_MailIndex;
    private int m_AttachmentIndex;
    private Garrevex.WELTATROMailAttachment m_MailAttachment;
    /// <summary>
    /// Initial value used until Awake replaces it with the bit number Utils returns for the mail
    /// attachment show type; every ChangeItem call in this class passes it.
    /// </summary>
    private int m_mailItemCtrlBitNum = 1048575;

    void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        // Attribute slot 0 must hold the item control object and slot 1 the m_YiLingQuSprite
        // object; the prefab's list order has to match.
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);
        m_YiLingQuSprite = attrList.m_lstGameObj[1];
    }

    public override void Awake()
    {
        SetAttributes();
        m_mailItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowType.TypeMailAttacheMent);
    }

    public int GetMailIndex()
    {
        return m_MailIndex;
    }

    public int GetAttachmentIndex()
    {
        return m_AttachmentIndex;
    }

    public Garrevex.WELTATROMailAttachment GetMailAttachment()
    {
        return m_MailAttachment;
    }

    public void SetMailAttachment(Garrevex.WELTATROMailAttachment Attachment, int MailIndex, int AttachmentIndex)
    {
        // The indices are stored before the null check, so an empty slot still reports them
        // through the getters and the click event.
        m_MailIndex = MailIndex;
        m_AttachmentIndex = AttachmentIndex;
        m_MailAttachment = Attachment;

        // A null attachment hides only the icon object; count text and other state left by an
        // earlier call stay as they were.
        if (m_MailAttachment == null)
        {
            m_itemCtrl.m_ItemIcon.gameObject.SetActive(false);
            return;
        }

        //邮件附件类型为经验
        if (m_MailAttachment.MailAttachmentType == 30)
        {
            // Type 30 draws the common item found under SpecialItem.Exp, and the count text is
            // Attachment.Exp formatted by GetExpStringNoDot.
            Garrevex.Tab_CommonItem ItemInfo = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById((int)SpecialItem.Exp);
            // In all three branches a failed table lookup skips drawing, so the slot keeps
            // whatever an earlier call showed.
            if (ItemInfo != null)
            {
                Games.Item.CItem item = new Games.Item.CItem();
                item.ItemId = ItemInfo.Id;
                m_itemCtrl.ChangeItem(item, m_mailItemCtrlBitNum);
                m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                m_itemCtrl.m_ItemCount.text = Utils.GetExpStringNoDot(Attachment.Exp);
            }
        }

        //邮件附件类型为物品
        else if (m_MailAttachment.MailAttachmentType == 31)
        {
            // Type 31 looks up ComItem.ItemId; count and bind flag come from the attachment, and
            // the item's own count is shown rather than a formatted amount.
            Garrevex.Tab_CommonItem ItemInfo = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(m_MailAttachment.ComItem.ItemId);
            if (ItemInfo != null)
            {
                Games.Item.CItem item = new Games.Item.CItem();
                item.ItemId = ItemInfo.Id;
                //如果是装备，则载入装备成长
                item.ItemCount = Attachment.ComItem.ItemCount;
                item.BindFlag = Attachment.ComItem.ItemBind;
                // The same item id is also looked up in the equipment table; when a row exists,
                // its star count is copied onto the item.
                Garrevex.Tab_EquipAttr EquipAttrInfo = Garrevex.DataInstance<Garrevex.Tab_EquipAttr>.Instance.GetDataById(m_MailAttachment.ComItem.ItemId);
                if (EquipAttrInfo != null)
                {
                    item.StartCount = EquipAttrInfo.StarCount;
                }
                m_itemCtrl.ChangeItem(item, m_mailItemCtrlBitNum);
                m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                // The get-way display is turned off only for real items.
                m_itemCtrl.SetShowGetWay(false);
            }		
        }

        //其他特殊物品
        else
        {
            // Any other type number is cast to MONEYTYPE to find the item id that stands for that
            // money. The amount comes from Attachment.Money, formatted with the same function as
            // experience.
            Garrevex.Tab_CommonItem ItemInfo = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(Utils.GetMoneyShowItemId((Garrevex.MONEYTYPE)m_MailAttachment.MailAttachmentType));
            if (ItemInfo != null)
            {
                Games.Item.CItem item = new Games.Item.CItem();
                item.ItemId = ItemInfo.Id;
                m_itemCtrl.ChangeItem(item, m_mailItemCtrlBitNum);
                m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                m_itemCtrl.m_ItemCount.text = Utils.GetExpStringNoDot(Attachment.Money);
            }
        }
    }

    public void SetYiLingQu(bool bState)
    {
        m_YiLingQuSprite.SetActive(bState);
    }
    
    public void MailAttachmentMemberOnClick()
    {
        // Event payload order is mail index, then attachment index.
        CEventManager.Instance.FireEvent<int, int>(EEventType.Event_ShowAttachment, m_MailIndex, m_AttachmentIndex);
    }
}
