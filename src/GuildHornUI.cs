/*
 * Lets the player write and send a guild horn broadcast, with a live preview of how the message
 * will look. When it opens it shows the horn item and how many the player owns, fills the preview
 * with the player's details, and puts in a suggested text that includes the guild name. Each edit
 * is passed through the shield-word filter and shown in the preview. Sending is checked against a
 * VIP level and the item count before the request goes to the server.
 */
using System.Text;
using Games.Item;
using UnityEngine;
using StringBuilder = System.Text.StringBuilder;
using Garrevex;
using Games;

class GuildHornUI : ComponentBase
{
    private GameObject ChatPrefab;
    private MyChatLabel chatLabel;
    public UILabel CSNeedItemDesc;
    public UIItemCtrl CSItemCtrl;
    public UILabel CSNeedMoneyDesc;
    private UILabel m_SuggestionLabel;
    private UIInput m_SuggestionInput;
    private const int NeedItemCount = 1;
    /// <summary>
    /// Item id of the horn item that the panel counts in the backpack and shows.
    /// </summary>
    private const int NeedItemId= 102500000;
    private UICommonTitle m_title;
    private int m_BitNum = 0;
    /// <summary>
    /// Updated only by initPanel, so the count is the one taken when the panel was last enabled.
    /// </summary>
    int ownItemCount = 0;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ITEM_SHOW_TYPE.ITST_GUILD_Horn);

        AttributeList tAttrList = transform.GetComponent<AttributeList>();
        ChatPrefab = tAttrList.m_lstGameObj[0];
        chatLabel = CheckAndAddComp<MyChatLabel>(ChatPrefab);
        CSNeedItemDesc = tAttrList.m_lstGameObj[1].GetComponent<UILabel>();
        CSItemCtrl = CheckAndAddComp<UIItemCtrl>(tAttrList.m_lstGameObj[2]);
        CSNeedMoneyDesc = tAttrList.m_lstGameObj[3].GetComponent<UILabel>();
        UIEventListener.Get(tAttrList.m_lstGameObj[4]).onClick = OnClickBtn;
        m_title = CheckAndAddComp<UICommonTitle>(tAttrList.m_lstGameObj[5]);
        // Adds the panel title with the three money types shown in it.
        m_title.Init((int)UIInfo.GuildHornUI, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        m_SuggestionInput = tAttrList.m_lstGameObj[6].GetComponent<UIInput>();
        m_SuggestionLabel = tAttrList.m_lstGameObj[7].GetComponent<UILabel>();
        // Clears the input's change handlers first, so that each edit calls OnInputChange only
        // once.
        m_SuggestionInput.onChange.Clear();
        m_SuggestionInput.onChange.Add(new EventDelegate(OnInputChange));
        // Calls OnEnable directly so the panel is filled in during Awake as well.
        OnEnable();
    }
    public override void OnEnable()
    {
        initPanel();
    }

    public void OnInputChange()
    {
        ResetChatLabel();
    }

    private void initPanel()
    {
        ownItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(NeedItemId);

        CItem mItem = new CItem();
        mItem.ItemId = NeedItemId;
        // The item shown carries the owned count and the need count of 1, so the control can
        // compare the two.
        mItem.ItemCount = ownItemCount;
        CSItemCtrl.SetNeedCount(NeedItemCount);
        CSItemCtrl.ChangeItem(mItem, m_BitNum);
        CSItemCtrl.SetBtnOnClickNoneBtn();

        chatLabel.SetChatBoardInfoForGuildHorn(GameManager.gameManager.PlayerDataPool.VipLvl, Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName, GameManager.gameManager.PlayerDataPool.AttrData.Level, Singleton<ObjManager>.Instance.MainPlayer.MenPai, GameManager.gameManager.PlayerDataPool.AttrData.Sex);
        m_SuggestionLabel.text = StrDictionary.GetClientDictionaryString(3601, GameManager.gameManager.PlayerDataPool.GuildName); //建议吧 贵帮名称
        if (m_SuggestionInput != null)
        {
            // Seeds the input with the label's processed text, which is the suggestion string
            // after the guild name has been put into it.
            m_SuggestionInput.value = m_SuggestionLabel.processedText;
            m_SuggestionInput.defaultText = "";
        }
    }

    void ResetChatLabel()
    {
        // Puts the input into string 3602 and runs it through the shield-word check, so the
        // preview shows the filtered text.
        string noHornStr = ChatTool.CheckShieldString(StrDictionary.GetClientDictionaryString(3602, m_SuggestionInput.value), null);
        chatLabel.SetTextForGuildHorn(noHornStr);
    }
    public void OnClickBtn(GameObject go)
    {

        // Below VIP 4 the panel opens a recharge tip with the level 4 passed along, then closes
        // itself without sending.
        if (GameManager.gameManager.PlayerDataPool.VipLvl < 4)
        {
            UIManager.ShowUI(UIInfo.TipRecharge, TipRecharge.OnOpenUI, StrDictionary.GetClientDictionaryString(3347), 4);
            UIManager.CloseUI(UIInfo.GuildHornUI);
            return;
        }
        // Lacking the item blocks sending only when this mission flag is set. Otherwise the
        // request is sent even with no item.
        if (ownItemCount < NeedItemCount 
            && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_Level2PwdStage))
        {
            UIManager.ShowUI(UIInfo.UIBuyKeyTipPanel);
            return;
        }
        CG_GuildHorn_Ask p = new CG_GuildHorn_Ask();
        // The request carries the raw input value, not the filtered text shown in the preview.
        p.Str = m_SuggestionInput.value;
        NetworkSystem.Instance.SendMessage(p);
    }
    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.GuildHornUI);
    }
}
