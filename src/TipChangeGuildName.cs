/*
 * A guild rename panel. Awake binds the controls and title bar, then runs Start, which sets the
 * input placeholder. Init then shows the rename item from m_changeGuildNameId with the backpack
 * count and a need of one. The OK button stays hidden behind a disabled twin until the name has
 * been edited and at least one such item is held. On OK, the permission, the old name, CanChange
 * and the item count are checked in turn, then a confirm box is opened with ChangeNameAsk, which
 * sends CG_SetGuildName.
 */
using UnityEngine;
using Garrevex;
using Games.Item;

public class TipChangeGuildName : ComponentBase
{
	public UILabel NameLabel;

	public GameObject FreePanel;

	public UILabel FreeDesc;

	public UIInput NameInput;

	public UIItemCtrl ItemCtrl;

	public UIButton OKButton;

    public GameObject OKDisabledButton;

    public GameObject m_changeNameLabelRoot;

    private int m_changeGuildNameId = 102500062;

    private UICommonTitle m_title;

    private bool m_IsCanUseName = false;

	public override void Awake()
	{
        SetAttributes();
        // Start uses NameInput and ItemCtrl, which SetAttributes fills, so the calls must stay in
        // this order.
        Start();
	}

    void Start()
    {
        NameInput.defaultText = StrDictionary.GetClientDictionaryString(2020046);
        Init();
    }

    private void SetAttributes()
    {
        AttributeList attriList = GetAttrList();
        NameLabel = attriList.m_lstGameObj[0].GetComponent<UILabel>();
        FreePanel = attriList.m_lstGameObj[1];
        FreeDesc = attriList.m_lstGameObj[2].GetComponent<UILabel>();
        NameInput = attriList.m_lstGameObj[3].GetComponent<UIInput>();
        NameInput.onChange.Add(new EventDelegate(OnNameChange));
        ItemCtrl = CheckAndAddComp<UIItemCtrl>(attriList.m_lstGameObj[4], true);
        OKButton = attriList.m_lstGameObj[5].GetComponent<UIButton>();
        OKDisabledButton = attriList.m_lstGameObj[6];
        m_changeNameLabelRoot = attriList.m_lstGameObj[7];
        m_title = CheckAndAddComp<UICommonTitle>(attriList.m_lstGameObj[8], true);
        m_title.Init((int)UI_TITLE_TYPE.UI_COMMON_TITLE_CHANGE_NAME, true, false,
            MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        UIEventListener.Get(attriList.m_lstGameObj[5]).onClick = OnOKBtnClick;
        NameInput.GetComponent<UIButton>().onClick.Add(new EventDelegate(InputClick));     
    }

    private void OnNameChange()
    {
        // Any edit enables the button, even one that empties the field; CanChange rejects bad
        // names when OK is pressed.
        m_IsCanUseName = true;
        UpdateBtn();
    }

    private void InputClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
    }

	private void OnOKBtnClick(GameObject go)
	{
        if (!m_IsCanUseName)
        {
            return;
        }
        long PlayerId = Singleton<ObjManager>.Instance.MainPlayer.GUID;
        int curPosition = GameManager.gameManager.GuildManager.GetPositionInGuild(PlayerId);
        Tab_GuildPermission PermissionConfig = DataInstance<Tab_GuildPermission>.Instance.GetDataById(curPosition);
        // The rename is refused only when the permission list reaches that entry and the entry is
        // false; a shorter list passes this check.
        if (PermissionConfig.PermissionList.Count > (int)GUILD_UIFUNC_PERMISSION.GUILD_FUNC_PERMISSION_MOD_GUILD_NAME && PermissionConfig.PermissionList[(int)GUILD_UIFUNC_PERMISSION.GUILD_FUNC_PERMISSION_MOD_GUILD_NAME] == false)
        {
            MessageTipManager.ShowTips(14211);
            return;
        }
        // The name compared and sent is the label's text, while CanChange checks NameInput.value.
        string CurInputName = NameLabel.text;
        GuildMemberUnit guild = GameManager.gameManager.GuildManager.CurGuild;
        if (guild != null && CurInputName == guild.GuildName)//修改的名字和自己之前的名字一样，不做任何操作
        {
            MessageTipManager.ShowTips(14212);
            return;
        }
        if (!CanChange())
        {
            return;
        }
        var havaItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_changeGuildNameId);
        if (havaItemCount <= 0)
        {
            MessageTipManager.ShowTips(11718);
            return;
        }
        // The entered name is handed to the box along with ChangeNameAsk, which turns the object
        // it receives back into the name with ToString.
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(14215, CurInputName), null, ChangeNameAsk, null, CurInputName,
            null, NGUIText.Alignment.Center, -1, -1,
            StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
	}

    private void ChangeNameAsk(object o)
    {
        var CurGuild = GameManager.gameManager.GuildManager.CurGuild;
        // Nothing is sent if the player has no current guild when the box is confirmed.
        if (CurGuild == null)
        {
            return;
        }
        var CGMsg = new CG_SetGuildName();
        CGMsg.GuildId = CurGuild.GuildGuidId;
        CGMsg.Name = o.ToString();
        NetworkSystem.Instance.SendMessage(CGMsg);
    }

	private void Init()
	{
        int havaItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_changeGuildNameId);
        CItem cItem = ItemCtrl.Item;
        // ItemCtrl's current item is reused when present, and CleanUp resets it before the id and
        // count are set.
        if (cItem == null)
        {
            cItem = new CItem();
        }
        cItem.CleanUp();
        cItem.ItemId = m_changeGuildNameId;
        cItem.ItemCount = havaItemCount;
        ItemCtrl.SetNeedCount(1, true);
        ItemCtrl.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList((int)ItemShowCountType.ITEM_SHOW_COUNT_TYPE_NUMBER_NOT_CLEAN));
        ItemCtrl.SetBtnOnClickNoneBtn();
        UpdateBtn();
        NameLabel.text = StrDictionary.GetClientDictionaryString(2020046);
	}

    private void UpdateBtn()
    {
        bool bVisble = true;
        if (!m_IsCanUseName)
        {
            bVisble = false;
        }
        else
        {
            // The count is read again on each update, so the button follows the backpack at the
            // time of the edit.
            var havaItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_changeGuildNameId);
            if (havaItemCount <= 0)
            {
                bVisble = false;
            }
        }
        OKButton.gameObject.SetActive(bVisble);
        OKDisabledButton.SetActive(!bVisble);
    }

    private bool CanChange()
    {
        // Checks run in this order and stop at the first failure, each with its own tip. Length
        // counts UTF-16 units and must be 2 to 5, so any all-digit name fits an int and is
        // rejected, e.g. "12345". int.TryParse also accepts a sign or surrounding spaces, so "
        // -12" is rejected too.
        if (!CheckGuildNameCount())
        {
            MessageTipManager.ShowTips(3225);
            return false;
        }
        int intresult = 0;
        if (isNumberic(NameInput.value, out intresult))
        {
            MessageTipManager.ShowTips(2460);
            return false;
        }
        if (!CheckGuildNameNull())
        {
            MessageTipManager.ShowTips(3226);
            return false;
        }
        if (containsEmoji(NameInput.value))
        {
            // A name failing the character check clears both the input and the label before the
            // tip is shown.
            NameInput.value = null;
            NameLabel.text = null;
            MessageTipManager.ShowTips(1663058);
            return false;
        }
        if (UITool.HaveShieldStr(NameInput.value))
        {
            MessageTipManager.ShowTips(11304);
            return false;
        }
        return true;
    }

    private bool CheckGuildNameCount()
    {
        bool CheckResult = false;
        int NameLength = NameInput.value.Length;
        if (NameLength >= 2 && NameLength <= 5)
        {
            CheckResult = true;
        }
        return CheckResult;
    }

    private bool isNumberic(string message, out int result)
    {
        return int.TryParse(message, out result);
    }

    private bool CheckGuildNameNull()
    {
        if (string.IsNullOrEmpty(NameInput.value) || NameInput.value == StrDictionary.GetClientDictionaryString(3228))
        {
            return false;
        }
        return true;
    }

    private bool containsEmoji(string source)
    {
        // Returns true at the first character outside the ranges in isEmojiCharacter. Characters
        // beyond U+FFFF sit in a C# string as surrogate pairs in 0xD800 to 0xDFFF, which those
        // ranges leave out, so they count here. So do 0xFFFE, 0xFFFF, and control characters other
        // than tab, line feed and carriage return.
        int len = source.Length;
        for (int i = 0; i < len; i++)
        {
            char codePoint = source[i];
            if (!isEmojiCharacter(codePoint))
            { //如果不能匹配,则该字符是Emoji表情
                return true;
            }
        }
        return false;
    }

    private bool isEmojiCharacter(char codePoint)
    {
        return (codePoint == 0x0) || (codePoint == 0x9) || (codePoint == 0xA) ||
                (codePoint == 0xD) || ((codePoint >= 0x20) && (codePoint <= 0xD7FF)) ||
                ((codePoint >= 0xE000) && (codePoint <= 0xFFFD)) || ((codePoint >= 0x10000)
                && (codePoint <= 0x10FFFF));
    }
}
