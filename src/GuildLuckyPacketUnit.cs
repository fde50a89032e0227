/*
 * Drives one row of a lucky-packet list. Awake finds the state objects and labels under this
 * transform, points the Send, Open and Check clicks at the same handler, and attaches an effect to
 * Send. SetGuildLuckyPacketUnit must run after Awake. It stores the packet's Guid and list type,
 * fills the labels, and chooses which state objects to show by comparing the packet State and its
 * sender and receiver Guids with the main player's. OnClickOpBtn then acts on whichever of Send,
 * Open or Check is active, and re-fetches the packet by Guid from the list chosen by the stored
 * type.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Garrevex;

public class GuildLuckyPacketUnit : ComponentBase
{
    /// <summary>
    /// List selector from the caller. GetLuckyPacketByGuid reads GuildLuckyPacketList when this is
    /// 0 and GlobalLuckyPacketList for any other value, and the open request sends it as
    /// LuckyPacketType.
    /// </summary>
    private int m_Type;
    public UILabel m_NameLabel;
    public UISprite m_HeadIcon;
    public UILabel m_ContentLabel;
    public UILabel m_DescLabel;
    public GameObject m_Send;
    public GameObject m_None;
    public GameObject m_Open;
    public GameObject m_Already;
    public GameObject m_Miss;
    public GameObject m_Check;
    public GameObject m_SendBG;
    public UILabel m_lbCount;
    /// <summary>
    /// Guid of the packet shown. Clicks look the packet up by this value instead of keeping a
    /// reference, so share and check events carry the entry currently in the data pool.
    /// </summary>
    private Int64 m_Guid;
    private string m_OpenEffectName = "WSUIeffect/WS_UI_kaihongbao_01_shili";
    public override void Awake()
    {
        m_Send = transform.Find("State/Send").gameObject;
        m_None = transform.Find("State/None").gameObject;
        m_Open = transform.Find("State/Open").gameObject;
        m_Already = transform.Find("State/Already").gameObject;
        m_Miss = transform.Find("State/Miss").gameObject;
        m_Check = transform.Find("State/Check").gameObject;
        m_SendBG = transform.Find("Send").gameObject;
        // The label and sprite references come from AttributeList by index, so slots 0 to 4 on the
        // prefab must keep this order.
        var componentTmp = this.transform.GetComponent<AttributeList>();
        m_NameLabel = componentTmp.m_lstGameObj[0].GetComponent<UILabel>();
        m_HeadIcon = componentTmp.m_lstGameObj[1].GetComponent<UISprite>();
        m_ContentLabel = componentTmp.m_lstGameObj[2].GetComponent<UILabel>();
        m_DescLabel = componentTmp.m_lstGameObj[3].GetComponent<UILabel>();       
        m_lbCount = componentTmp.m_lstGameObj[4].GetComponent<UILabel>();

        UIEventListener.Get(m_Send).onClick = this.OnClickOpBtn;
        UIEventListener.Get(m_Open).onClick = this.OnClickOpBtn;
        UIEventListener.Get(m_Check).onClick = this.OnClickOpBtn;

        // This effect is attached to Send once here; Open gets its own effect lazily in
        // SetGuildLuckyPacketUnit.
        EffectManager.Instance.CreateEffect(m_OpenEffectName,m_Send,0,m_OpenEffectName,-1);
    }

    public void SetGuildLuckyPacketUnit(WELTATROGuildLuckyPacket LuckyPacket,int type)
    {
        m_Guid = LuckyPacket.Guid;
        m_Type = type;
        m_NameLabel.text = LuckyPacket.SenderName;
        GameManager.Instance.SetHeadIcon(m_HeadIcon, LuckyPacket.SenderMemPai, LuckyPacket.Sex);

        m_ContentLabel.text = LuckyPacket.Content;
        m_DescLabel.text = LuckyPacket.Desc;
        Int64 playerGUID = ObjManager.Instance.MainPlayer.GUID;
        // Every state object is hidden first so a reused row keeps nothing from its previous
        // packet, and each branch below turns on only what it needs. A State other than 1, 2 or 3
        // leaves only the description visible.
        m_Send.SetActive(false);
        m_None.SetActive(false);
        m_Open.SetActive(false);
        m_Already.SetActive(false);
        m_Check.SetActive(false);
        m_SendBG.SetActive(false);
        m_Miss.SetActive(false);
        m_DescLabel.gameObject.SetActive(true);
        // State 2: the sender sees Send with the money count, and everyone else sees None.
        if (LuckyPacket.State == 2)
        {
            if (LuckyPacket.SenderGuid == playerGUID)
            {
                m_Send.SetActive(true);
                m_SendBG.SetActive(true);
                m_lbCount.text = LuckyPacket.MoneyNum.ToString();
            }
            else
            {
                m_SendBG.SetActive(false);
                m_None.SetActive(true);
            }
        }
        else if (LuckyPacket.State == 1)
        {
            // State 1: a player already in CopyReceiverGuid sees Already and Check with the
            // description hidden; anyone else gets the Open button.
            if (LuckyPacket.CopyReceiverGuid.Contains(playerGUID))
            {
                m_Already.SetActive(true);
                m_Check.SetActive(true);
                m_DescLabel.gameObject.SetActive(false);
            }
            else
            {
                m_Open.SetActive(true);
                // The effect is created only while Open has no children, so binding the row again
                // does not stack duplicate effects.
                if (m_Open.transform.childCount == 0)
                {
                    EffectManager.Instance.CreateEffect(m_OpenEffectName, m_Open, 0, m_OpenEffectName, -1);
                }
            }
        }
        else if (LuckyPacket.State == 3)
        {
            // State 3: Check is shown either way, and Already or Miss depends on whether the
            // player is in CopyReceiverGuid.
            if (LuckyPacket.CopyReceiverGuid.Contains(playerGUID))
            {
                m_Already.SetActive(true);
            }
            else
            {
                m_Miss.SetActive(true);
            }
            m_Check.SetActive(true);
            m_DescLabel.gameObject.SetActive(false);
        }
    }

    public void OnClickOpBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // After SetGuildLuckyPacketUnit at most one of Send, Open and Check is active. Testing
        // them in this order picks sharing, an open request or viewing.
        if (m_Send.activeSelf)
        {
            //分享
            CEventManager.Instance.FireEvent<WELTATROGuildLuckyPacket>(EEventType.Event_ShareGuildLuckyPacket, GetLuckyPacketByGuid(m_Guid));
        }
        else if (m_Open.activeSelf)
        {
            //发送开红包请求
            CG_OpGuildLuckyPacket msg = new CG_OpGuildLuckyPacket();
            msg.Guid = m_Guid;
            // Op 3 and the stored list type go to the server; the row itself does not change state
            // here.
            msg.Op = 3;
            msg.LuckyPacketType = m_Type;
            NetworkSystem.Instance.SendMessage(msg);
        }
        else if (m_Check.activeSelf)
        {
            //查看
            CEventManager.Instance.FireEvent<WELTATROGuildLuckyPacket>(EEventType.Event_CheckGuildLuckyPacket, GetLuckyPacketByGuid(m_Guid));
        }
    }

    /// <summary>
    /// Linear search by Guid in the list chosen by m_Type. It returns null when that list is null
    /// or has no match, and the caller passes that null on with its event as it is.
    /// </summary>
    WELTATROGuildLuckyPacket GetLuckyPacketByGuid(Int64 Guid)
    {
        List<WELTATROGuildLuckyPacket> LuckyPacketList;
        if (m_Type == 0)
            LuckyPacketList = GameManager.gameManager.PlayerDataPool.GuildLuckyPacketList;
        else
            LuckyPacketList = GameManager.gameManager.PlayerDataPool.GlobalLuckyPacketList;
        if (LuckyPacketList != null)
        {
            for (int i = 0; i < LuckyPacketList.Count; i++)
            {
                if (Guid == LuckyPacketList[i].Guid)
                    return LuckyPacketList[i];
            }
        }

        return null;
    }
}
