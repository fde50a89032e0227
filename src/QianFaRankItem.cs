/*
 * Fills one row of a ranking list from a WELTATRORankUnit. Init rebinds the widgets on every call
 * and clears all three medal objects and all three backgrounds. It then shows a medal for the top
 * three rows, or a rank number with a background for the rest. Finally it writes the VIP level,
 * name, server and damage, with damage formatted by QianFaRankUILogic.ShowDamage.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;
using System;
using Garrevex;
using System.Text;

public class QianFaRankItem : ComponentBase
{
    private UILabel m_RankIndex;
    private UILabel m_Name;
    private UILabel m_Server;
    private UILabel m_Damage;
    private GameObject m_Num1;
    private GameObject m_Num2;
    private GameObject m_Num3;
    private GameObject m_Bg1;
    private GameObject m_Bg2;
    private GameObject m_Bg3;
    private UISprite m_BgIcon;
    private UILabel m_VIP;
    private AttributeList m_attrlist;
    private WELTATRORankUnit m_Data;
    /// <summary>
    /// Medal sprites indexed by the zero-based row 0 to 2.
    /// </summary>
    private string[] m_NumIcons = new string[3] { "paiming_01", "paiming_02", "paiming_03" };
    private void InitBind()
    {
        m_attrlist = GetAttrList();
        m_RankIndex = m_attrlist.m_lstLabel[0];
        m_Name = m_attrlist.m_lstLabel[1];
        m_Server = m_attrlist.m_lstLabel[2];
        m_Damage = m_attrlist.m_lstLabel[3];
        m_VIP = m_attrlist.m_lstLabel[4];
        m_Num1 = m_attrlist.m_lstGameObj[0];
        m_Num2 = m_attrlist.m_lstGameObj[1];
        m_Num3 = m_attrlist.m_lstGameObj[2];
        m_Bg1 = m_attrlist.m_lstGameObj[3];
        m_Bg2 = m_attrlist.m_lstGameObj[4];
        m_Bg3 = m_attrlist.m_lstGameObj[5];
        m_BgIcon = m_attrlist.m_lstSprite[0];
    }
    public override void OnDestroy()
    {
        m_RankIndex = null;
        m_Name = null;
        m_Server = null;
        m_Damage = null;
        m_Num1 = null;
        m_Num2 = null;
        m_Num3 = null;
        m_Bg1 = null;
        m_Bg2 = null;
        m_Bg3 = null;
        m_BgIcon = null;
        m_VIP = null;
        m_attrlist = null;
        m_Data = null;
    }
    public void Init(WELTATRORankUnit vData,int Index)
    {
        // Widgets are rebound on every call, because no other method in this class binds them.
        InitBind();
        m_Data = vData;
        m_Num1.SetActive(false);
        m_Num2.SetActive(false);
        m_Num3.SetActive(false);
        m_Bg1.SetActive(false);
        m_Bg2.SetActive(false);
        m_Bg3.SetActive(false);
        // Index is zero-based. Rows 0 to 2 get a medal sprite and number object with empty rank
        // text, and row 3 shows the text "4".
        if (Index <= 2)
        {
            m_RankIndex.text = string.Empty;
            m_BgIcon.spriteName = m_NumIcons[Index];
            m_BgIcon.gameObject.SetActive(true);
            switch (Index)
            {
                case 0:
                    {
                        m_Num1.SetActive(true);
                        break;
                    }
                case 1:
                    {
                        m_Num2.SetActive(true);
                        break;
                    }
                case 2:
                    {
                        m_Num3.SetActive(true);
                        break;
                    }
            }
        }
        else
        {
            m_RankIndex.text = (Index + 1).ToString();
            m_BgIcon.gameObject.SetActive(false);
            // Below the top three, the local player's own row uses the third background. Other
            // rows alternate: an even Index uses the first background and an odd one the second,
            // so Index 4 gets m_Bg1 and Index 5 gets m_Bg2.
            if (m_Data.Guid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
            {
                m_Bg3.SetActive(true);
            }
            else if(Index % 2 == 0)
            {
                m_Bg1.SetActive(true);
            }
            else
            {
                m_Bg2.SetActive(true);
            }
        }
        // VIP level 0 hides the label. Otherwise the label reads "V" followed by the level, for
        // example "V7". The text is built with a pooled StringBuilder, which is returned to the
        // pool once its string is taken.
        if(m_Data.VipLvl == 0)
        {
            m_VIP.gameObject.SetActive(false);
        }
        else
        {
            StringBuilder strBuilder = MyStrBuilder.Get();
            strBuilder.Append("V");
            strBuilder.Append(m_Data.VipLvl);
            string vipText = strBuilder.ToString();
            MyStrBuilder.Recycle(strBuilder);
            m_VIP.text = vipText;
            m_VIP.gameObject.SetActive(true);
        }
        
        // StrParam1, StrParam2 and LongParam1 fill the name, server and damage labels.
        m_Name.text = m_Data.StrParam1;
        m_Server.text = m_Data.StrParam2;
        m_Damage.text = QianFaRankUILogic.ShowDamage(m_Data.LongParam1);
    }
}
