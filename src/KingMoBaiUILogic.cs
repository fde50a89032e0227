/*
 * Shows the worship panel for the king NPC the player has selected: rank icons, guild and name, a
 * rendered model, the king's message board, and an input for sending that king a message. Awake
 * creates the row root, binds widgets and buttons in InitAttr and fills the quick messages.
 * InitKing then picks the king from the selected target, and OnEnable fills the board and
 * subscribes to message updates. A per-frame update timer drives Update, which refreshes the
 * cooldown label and the flag that MoBaiBtnOnClick checks before sending a CG_KingMessage_Ask.
 */
using System;
using Garrevex;

using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Item;
using Games.FakeObject;

/// <summary>
/// 膜拜
/// </summary>
public class KingMoBaiUILogic : ComponentBase
{
    #region 变量
    /// <summary>
    /// InitKing indexes both arrays by RoleBaseId % 10, one entry per lane from 0 to 2. The title
    /// entries complete a texture path under Texture/KingMoBai/.
    /// </summary>
    private string[] m_NumIcons = { "paiming_01", "paiming_02", "paiming_03" };
    private string[] m_TitleIcons = { "kingmobai_06", "kingmobai_03", "kingmobai_10" };

    private UITexture m_RankTitleIcon = null;
    private UISprite m_RankNumIcon = null;
    private UILabel m_GuildName = null;
    private UILabel m_PlayerName = null;
    private UITexture m_MainTex = null;
    private UILabel m_XuanYan = null;

    private UIScrollView m_MsgScrollView = null;
    private UITable m_MsgTable = null;
    private GameObject m_MoBaiMessageItemObj = null;
    /// <summary>
    /// Parent for message rows, created in Awake and passed to NGUITools.HideChildren and GetChild
    /// whenever the board is rebuilt.
    /// </summary>
    private GameObject itemRoot01 = null;

    /// <summary>
    /// 输入框
    /// </summary>
    private UIInput m_KingMessage = null;
    /// <summary>
    /// 输入框旁边的Label;
    /// </summary>
    private UILabel m_KingMsgLabel = null;

    private GameObject m_QuickMsgPanel = null;
    private GameObject m_QuickMsgRoot = null;

    private GameObject m_CDIcon = null;
    private UILabel m_CDLabel = null;

    /// <summary>
    /// Lane of the shown king, RoleBaseID % 10, which selects the cooldown id and the declaration
    /// text. It stays -1 if InitKing finds no king.
    /// </summary>
    int m_KingIndex = -1;

    private Games.LogicObj.Obj_NPC m_King;
    private FakeObject m_FakeObject;

    //是否CD冷却中
    private bool m_bIsCD;

    private AttributeList m_AttriList;
    /// <summary>
    /// True while the input label is right-pivoted, so ChangeInputLabelPos acts only when the state
    /// changes.
    /// </summary>
    private bool m_IsPosRight;
    #endregion


    /// <summary>
    /// Order matters here. InitAttr binds the widgets that InitQuickMsg, InitKing and the later
    /// calls write to, and InitKing sets m_King before OnEnable reads it in UpdateKingMessage. The
    /// frame timer created last is what drives Update.
    /// </summary>
    public override void Awake()
    {
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        InitAttr();
        InitQuickMsg();
        InitKing();
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Shows the model that InitFakeObj set up during InitKing; nothing happens if no king was
    /// found.
    /// </summary>
    private void Start()
    {
        if (m_FakeObject != null)
        {
            m_FakeObject.ShowFakeObj();
        }
    }

    /// <summary>
    /// Refreshes the board immediately, then follows later Event_UpdateKingMessage events until
    /// OnDisable unsubscribes.
    /// </summary>
    public override void OnEnable()
    {
        UpdateKingMessage();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateKingMessage, UpdateKingMessage);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateKingMessage, UpdateKingMessage);
        if (m_FakeObject != null)
        {
            m_FakeObject.HideFakeObj();
        }
    }

    /// <summary>
    /// Hides the model with a true argument, unlike the plain hide in OnDisable.
    /// </summary>
    public override void OnDestroy()
    {
        if (m_FakeObject != null)
        {
            m_FakeObject.HideFakeObj(true);
        }
    }

    public override void Update()
    {
        UpdateCDTime();
        ChangeInputLabelPos();
    }

    /// <summary>
    /// Switches the input label's anchor when its width crosses 360. At 360 or wider it is
    /// right-pivoted at x 178; below that it is left-pivoted at x -178. A label growing from 300 to
    /// 400 triggers one ChangePos(true), and later frames at 400 do nothing until it drops under
    /// 360.
    /// </summary>
    private void ChangeInputLabelPos()
    {
        if (!m_IsPosRight)
        {
            if (m_KingMsgLabel.width >= 360)
            {
                m_IsPosRight = true;
                ChangePos(m_IsPosRight);
            }
        }
        else
        {
            if (m_KingMsgLabel.width < 360)
            {
                m_IsPosRight = false;
                ChangePos(m_IsPosRight);
            }
        }
        
    }

    private void ChangePos(bool right)
    {
        if (right)
        {
            m_KingMsgLabel.pivot = UIWidget.Pivot.Right;
            m_KingMsgLabel.transform.localPosition = new Vector3(178f, 0f);
        }
        else
        {
            m_KingMsgLabel.pivot = UIWidget.Pivot.Left;
            m_KingMsgLabel.transform.localPosition = new Vector3(-178f, 0f);
        }
    }

    /// <summary>
    /// Only a selected NPC of king type with avatar data is shown. Otherwise every field stays
    /// empty, m_King stays null and m_KingIndex stays -1. The lane index picks the title texture,
    /// the rank sprite and the declaration string.
    /// </summary>
    private void InitKing()
    {
        var obj = Singleton<ObjManager>.Instance.MainPlayer.SelectTarget;
        if (obj != null)
        {
            if (obj.ObjType == Games.GlobeDefine.GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
            {
                var npc = obj as Obj_NPC;
                if(npc.NPCType == NPCType.NPCType_King)
                {
                    if(npc.m_KingAvatarData != null)
                    {
                        m_King = npc;
                        m_KingIndex = npc.BaseAttr.RoleBaseID % 10;
                        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/KingMoBai/" + m_TitleIcons[npc.RoleBaseId % 10], m_RankTitleIcon));
                        m_RankNumIcon.spriteName = m_NumIcons[npc.RoleBaseId % 10];
                        m_GuildName.text = npc.m_KingAvatarData.GuildName;
                        m_PlayerName.text = npc.m_KingAvatarData.Name;
                        InitFakeObj(npc);
                        switch (m_KingIndex)
                        {
                            case 0:
                                // Each lane has its own declaration string, 9208, 9210 or 9212,
                                // with any Nil or nil text removed before display.
                                m_XuanYan.text = StrDictionary.GetClientDictionaryString(9208)
                                    .Replace("Nil", "").Replace("nil", "");
                                break;
                            case 1:
                                m_XuanYan.text = StrDictionary.GetClientDictionaryString(9210)
                                    .Replace("Nil", "").Replace("nil", "");
                                break;
                            case 2:
                                m_XuanYan.text = StrDictionary.GetClientDictionaryString(9212)
                                    .Replace("Nil", "").Replace("nil", "");
                                break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Binds widgets by position in the attribute list, so the prefab's list order must match. That
    /// means objects 0 to 6, labels 0 to 4, one sprite, textures 0 and 1, and buttons 0 to 8 wired
    /// to their handlers.
    /// </summary>
    private void InitAttr()
    {
        m_AttriList = GetAttrList();
        m_MsgScrollView = m_AttriList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_MsgTable = m_AttriList.m_lstGameObj[1].GetComponent<UITable>();
        m_MoBaiMessageItemObj = m_AttriList.m_lstGameObj[2];
        m_KingMessage = m_AttriList.m_lstGameObj[3].GetComponent<UIInput>();
        m_QuickMsgPanel = m_AttriList.m_lstGameObj[4].gameObject;
        m_QuickMsgRoot = m_AttriList.m_lstGameObj[5].gameObject;
        m_CDIcon = m_AttriList.m_lstGameObj[6].gameObject;

        m_GuildName = m_AttriList.m_lstLabel[0];
        m_PlayerName = m_AttriList.m_lstLabel[1];
        m_KingMsgLabel = m_AttriList.m_lstLabel[2];
        m_CDLabel = m_AttriList.m_lstLabel[3];
        m_XuanYan = m_AttriList.m_lstLabel[4];

        m_RankNumIcon = m_AttriList.m_lstSprite[0];
        m_MainTex = m_AttriList.m_lstTexture[0];
        m_RankTitleIcon = m_AttriList.m_lstTexture[1];

        m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
        m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(QuickBtnOnClick));
        m_AttriList.m_lstUIButton[2].onClick.Add(new EventDelegate(MoBaiBtnOnClick));
        m_AttriList.m_lstUIButton[3].onClick.Add(new EventDelegate(Quick0BtnOnClick));
        m_AttriList.m_lstUIButton[4].onClick.Add(new EventDelegate(Quick1BtnOnClick));
        m_AttriList.m_lstUIButton[5].onClick.Add(new EventDelegate(Quick2BtnOnClick));
        m_AttriList.m_lstUIButton[6].onClick.Add(new EventDelegate(Quick3BtnOnClick));
        m_AttriList.m_lstUIButton[7].onClick.Add(new EventDelegate(CloseQuickPanel));
        m_AttriList.m_lstUIButton[8].onClick.Add(new EventDelegate(HelpBtnOnClick));
    }

    /// <summary>
    /// Builds the king's model only if the skin and model table rows exist for its cloth avatar;
    /// any missing row leaves no model.
    /// </summary>
    private void InitFakeObj(Games.LogicObj.Obj_NPC vNpc)
    {
        var kingData = vNpc.m_KingAvatarData;
        if (kingData == null)
            return;

        Tab_PlayerSkinBase skinData = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(kingData.ClothAvatarUnit.Id);
        if (skinData == null)
            return;


        Tab_CharModel tabCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(skinData.ModelID);
        if (tabCharModel == null)
            return;

        if(m_FakeObject == null)
        {
            m_FakeObject = new FakeObject();
        }
        // Integer division drops the last digit of MenPai: MenPai 23 gives 2, then 200, and with
        // Sex 1 the object id becomes 9201.
        var menpai = (kingData.MenPai / 10) * 100;
        var lObjId = 9000 + menpai + kingData.Sex;
        m_FakeObject.initFakeObject(lObjId, GameManager.gameManager.ActiveScene.FakeObjTrans, 
            GameDefine_Globe.EFakeObjType.KingNpc, -1, kingData.WingId, kingData.MenPai, kingData.StartNum, -1, -1, -1,
            EFakeObjActivityAvatarType.Type_UIShow, null, kingData.KneadFaceFinalData, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX
            ,ROTATE_TYPE.NONE);
        // The panel's main texture shows the target texture of the camera on FakeObjRoot, where
        // the model is drawn.
        m_MainTex.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
    }

    /// <summary>
    /// 界面显示的时候刷界面时调用
    /// </summary>
    private void UpdateKingMessage()
    {
        // Rebuilds the board from the chat manager's messages for this king's guid. With a null or
        // empty list nothing changes, so any rows already shown stay.
        if (m_King.m_KingAvatarData != null)
        {
            var msg = GameManager.gameManager.ChatManager.GetKingMsgByGuid(m_King.m_KingAvatarData.Guid);
            if (msg != null && msg.Count > 0)
            {
                // Existing rows are hidden first, then one row per message is fetched under
                // itemRoot01, so the visible row count follows the message count.
                NGUITools.HideChildren(m_MsgTable, itemRoot01);
                for (int i = 0; i < msg.Count; i++)
                {
                    var item = NGUITools.GetChild(m_MsgTable.gameObject, itemRoot01, m_MoBaiMessageItemObj);
                    // A VIP row shows the V label and moves the name from x 56 to x 98 so it sits
                    // after that label.
                    if (msg[i].VIPLvl != 0)
                    {
                        item.transform.Find("VIP").gameObject.SetActive(true);
                        item.transform.Find("Name").localPosition = new Vector3(98f, -24f, 0f);
                    }
                    else
                    {
                        item.transform.Find("VIP").gameObject.SetActive(false);
                        item.transform.Find("Name").localPosition = new Vector3(56f, -24f, 0f);
                    }
                    item.transform.Find("VIP").GetComponent<UILabel>().text =
                        "V" + msg[i].VIPLvl.ToString();
                    item.transform.Find("Name").GetComponent<UILabel>().text =
                        msg[i].UserName;
                    item.transform.Find("Message").GetComponent<UILabel>().text =
                        msg[i].Message;
                }
                // Reposition and ResetPosition run after every row is filled, so the table layout
                // and the scroll start reflect the new rows.
                m_MsgTable.Reposition();
                m_MsgScrollView.ResetPosition();
            }
        }
    }

    /// <summary>
    /// Runs each frame. It reads the cooldown left for the shown lane (ids 40002, 40003 and 40004
    /// for lanes 0 to 2) and sets m_bIsCD, the CD icon and the label.
    /// </summary>
    private void UpdateCDTime()
    {
        if(m_King != null)
        {
            var sb = MyStrBuilder.Get();
            if (m_KingIndex == 0)
            {
                var ms = GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdTimeLeft(40002);
                // Milliseconds become whole seconds by truncation, and the label shows one more.
                // So 2500 ms gives 2 and shows 3, while 800 ms gives 0 and counts as ready.
                int time = ms / 1000;
                if (time > 0)
                {
                    m_bIsCD = true;
                    if (!m_CDIcon.activeSelf)
                    {
                        m_CDIcon.SetActive(true);
                    }
                    sb.Append(StrDictionary.GetClientDictionaryString(1662267));
                    sb.Append(time + 1);
                    sb.Append(")");
                }
                else
                {
                    if (m_CDIcon.activeSelf)
                    {
                        m_CDIcon.SetActive(false);
                    }
                    m_bIsCD = false;
                    sb.Append(StrDictionary.GetClientDictionaryString(9216));
                }
            }
            else if (m_KingIndex == 1)
            {
                var ms = GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdTimeLeft(40003);
                int time = ms / 1000;
                if (time > 0)
                {
                    m_bIsCD = true;
                    if (!m_CDIcon.activeSelf)
                    {
                        m_CDIcon.SetActive(true);
                    }
                    sb.Append(StrDictionary.GetClientDictionaryString(1662267));
                    sb.Append(time + 1);
                    sb.Append(")");
                }
                else
                {
                    if (m_CDIcon.activeSelf)
                    {
                        m_CDIcon.SetActive(false);
                    }
                    m_bIsCD = false;
                    sb.Append(StrDictionary.GetClientDictionaryString(9216));
                }
            }
            else if (m_KingIndex == 2)
            {
                var ms = GameManager.gameManager.PlayerDataPool.CoolDownData.GetCdTimeLeft(40004);
                int time = ms / 1000;
                if (time > 0)
                {
                    m_bIsCD = true;
                    if (!m_CDIcon.activeSelf)
                    {
                        m_CDIcon.SetActive(true);
                    }
                    sb.Append(StrDictionary.GetClientDictionaryString(1662267));
                    sb.Append(time + 1);
                    sb.Append(")");
                }
                else
                {
                    if (m_CDIcon.activeSelf)
                    {
                        m_CDIcon.SetActive(false);
                    }
                    m_bIsCD = false;
                    sb.Append(StrDictionary.GetClientDictionaryString(9216));
                }
            }
            // For a lane index outside 0 to 2 the builder stays empty and the label keeps its old
            // text. The builder goes back to its pool after ToString.
            var str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            if (!string.IsNullOrEmpty(str))
            {
                m_CDLabel.text = str;
            }
        }
    }

    /// <summary>
    /// Child i of the quick root gets string 9200 + i, so the first four children match the strings
    /// that Quick0 to Quick3 put into the input.
    /// </summary>
    private void InitQuickMsg()
    {
        for (int i = 0; i < m_QuickMsgRoot.transform.childCount; i++)
        {
            m_QuickMsgRoot.transform.GetChild(i).GetComponent<UILabel>().text =
                StrDictionary.GetClientDictionaryString(9200 + i);
        }
    }

    /// <summary>
    /// Fills the input with a quick message and closes the panel; the message is sent only by
    /// MoBaiBtnOnClick.
    /// </summary>
    public void Quick0BtnOnClick()
    {
        m_KingMessage.value = StrDictionary.GetClientDictionaryString(9200);
        CloseQuickPanel();
    }

    public void Quick1BtnOnClick()
    {
        m_KingMessage.value = StrDictionary.GetClientDictionaryString(9201);
        CloseQuickPanel();
    }

    public void Quick2BtnOnClick()
    {
        m_KingMessage.value = StrDictionary.GetClientDictionaryString(9202);
        CloseQuickPanel();
    }

    public void Quick3BtnOnClick()
    {
        m_KingMessage.value = StrDictionary.GetClientDictionaryString(9203);
        CloseQuickPanel();
    }

    /// <summary>
    /// Checks in order that activity 46 is open, that the lane is not cooling down, and that the
    /// input is non-empty and differs from dictionary string 2010328. Only then does it send a type
    /// 3 request with the king's guid, the lane index and the text after
    /// ChatTool.CheckShieldString, and clear the input.
    /// </summary>
    public void MoBaiBtnOnClick()
    {
        if(!ActivityUtils.IsActivityTime(46))
        {
            MessageTipManager.ShowTips(1662272);
            return;
        }
        if (m_bIsCD)
        {
            MessageTipManager.ShowTips(1662269);
        }
        else
        {
            if (!string.IsNullOrEmpty(m_KingMessage.value)&& !m_KingMessage.value.Equals(StrDictionary.GetClientDictionaryString(2010328)))
            {
                if (m_King.m_KingAvatarData != null)
                {
                    CG_KingMessage_Ask ask = new CG_KingMessage_Ask()
                    {
                        Type = 3,
                        KingGuid = m_King.m_KingAvatarData.Guid,
                        Message = ChatTool.CheckShieldString(m_KingMessage.value, null, EChannalType.PRIVATE, false),
                        KingIndex = m_KingIndex,
                    };
                    NetworkSystem.Instance.SendMessage(ask);
                    m_KingMessage.value = string.Empty;
                }
            }
            else
            {
                //提示输入不能为空
                MessageTipManager.ShowTips(2100000);
            }
        }
    }

    /// <summary>
    /// Opens the quick message panel only during activity 46, the same gate used for sending.
    /// </summary>
    public void QuickBtnOnClick()
    {
        if (!ActivityUtils.IsActivityTime(46))
        {
            MessageTipManager.ShowTips(1662272);
            return;
        }
        m_QuickMsgPanel.SetActive(true);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    } 

    public void CloseQuickPanel()
    {
        m_QuickMsgPanel.SetActive(false);
    }

    public void HelpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Literal backslash-n sequences in the help text are turned into real line breaks before
        // display.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(9205).Replace(@"\n","\n"), 
            StrDictionary.GetClientDictionaryString(9204), NGUIText.Alignment.Left);
    }

    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI(298);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
    }
}
