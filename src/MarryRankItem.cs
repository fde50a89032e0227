/*
 * Renders one row of a couple ranking list and tracks the selected row through static fields that
 * all rows share. A wrap-content list recycles the rows, so InitRankItem sets every visual from
 * the data and index, and it restores the selection marker by comparing its index with the stored
 * selected index. A click selects the row and clears the previous one. Unless the row is the local
 * player, it then requests that player's info and stores the row position in ChatUrlPosition.
 */
using UnityEngine;
using Garrevex;
using System;
using System.Text;

public class MarryRankItem : ComponentBase
{   
    #region 组件属性
    private UISprite m_RankNumSp;
    private UILabel m_RankNumLabel;
    private UISprite m_RankBg;
    private UILabel m_VipLabel;
    private UILabel m_NameLabel;
    private UILabel m_CharmNumLabel;
    private GameObject m_SelectIcon;
    #endregion
    
    private string[] m_NumIcons = {"paiming_01", "paiming_02", "paiming_03"};
    private string[] m_BgIcons = {"MarryRank_0", "MarryRank_1", "MarryRank_2", "MarryRank_3"};
    private long m_Guid;
    
    /// <summary>
    /// Shared by every row. The index survives row recycling, and the reference tells which
    /// object's marker to clear.
    /// </summary>
    public static MarryRankItem m_SelectItem = null;
    public static int m_SelectIndex = -1;

    private int m_Index;

    public override void Awake()
    {
        InitAttr();
    }

    private void InitAttr() 
    {
        AttributeList vList = GetAttrList();
        
        m_RankNumSp = vList.m_lstSprite[0];
        m_RankBg = vList.m_lstSprite[1];

        m_RankNumLabel = vList.m_lstLabel[0];
        m_VipLabel = vList.m_lstLabel[1];
        m_NameLabel = vList.m_lstLabel[2];
        m_CharmNumLabel = vList.m_lstLabel[3];

        m_SelectIcon = vList.m_lstGameObj[0];
        
        m_SelectIcon.SetActive(false);
        vList.m_lstUIButton[0].onClick.Add(new EventDelegate(RankItemOnClick));
    }

    public void InitRankItem(WELTATRORankUnit vData, int nIndex)
    {
        m_Guid = vData.Guid;
        m_Index = nIndex;
        // Indexes 0–2 (ranks 1–3) use a medal sprite and backgrounds 1–3; later ranks show the
        // number as text on background 0. Index 1 gives paiming_02 on MarryRank_2; index 7 gives
        // the label 8 on MarryRank_0.
        if(nIndex <= 2)
        {
            m_RankNumSp.gameObject.SetActive(true);
            m_RankNumLabel.gameObject.SetActive(false);
            m_RankBg.spriteName = m_BgIcons[nIndex + 1];
            m_RankNumSp.spriteName = m_NumIcons[nIndex];
        }
        else
        {
            m_RankNumSp.gameObject.SetActive(false);
            m_RankNumLabel.gameObject.SetActive(true);
            m_RankNumLabel.text = (nIndex + 1).ToString();
            m_RankBg.spriteName = m_BgIcons[0];
        }
        // Name and charm change only when the data carries them. Otherwise a recycled row keeps
        // the text it showed before.
        if (vData.StrParam1Specified) 
        {
            m_NameLabel.text = vData.StrParam1;
        }

        if (vData.IntParam1Specified) 
        {
            m_CharmNumLabel.text = vData.IntParam1.ToString();
        }

        if (vData.VipLvl <= 0)
        {
            m_VipLabel.gameObject.SetActive(false);
        }
        else
        {
            m_VipLabel.gameObject.SetActive(true);
            StringBuilder builder = MyStrBuilder.Get();
            builder.Append("V");
            builder.Append(vData.VipLvl);
            string strVip = builder.ToString();
            MyStrBuilder.Recycle(builder);
            m_VipLabel.text = strVip;
        }

        // A recycled object can move to a different index, so the marker follows the stored index
        // rather than the object.
        SetSelect(m_SelectIndex == nIndex);
    }

    public void RankItemOnClick() 
    { 
        if (m_SelectItem != null)
        {
            m_SelectItem.SetSelect(false);
        }

        m_SelectItem = this;
        m_SelectItem.SetSelect(true);
        // A click on the local player's own row still selects it, but it only shows a tip and
        // sends no request.
        if (Singleton<ObjManager>.Instance.MainPlayer.GUID == m_Guid) 
        {
            MessageTipManager.ShowTips(2030201);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_CheckOtherPlayerInfo pak = new CG_CheckOtherPlayerInfo();
        pak.Guid = m_Guid;
        NetworkSystem.Instance.SendMessage(pak);

        // Converts the row's origin from world space into the local space of the first UIRoot.
        Vector3 vv  = UIRoot.list[0].transform.InverseTransformPoint(this.transform.TransformPoint(Vector3.zero));
        GameManager.gameManager.PlayerDataPool.ChatUrlPosition = vv;
    }

    public void SetSelect(bool bSelect) 
    {   
        if(m_SelectIcon.activeSelf != bSelect) m_SelectIcon.SetActive(bSelect);
        // Selecting updates both statics, but deselecting leaves them as they are. Callers that
        // want no selection reset the statics themselves.
        if(bSelect) { m_SelectIndex = m_Index; m_SelectItem = this; }
    }
}
