/*
 * Displays a couple ranking board of up to 100 rows, with a footer showing the local player's own
 * rank, name, charm and VIP level. While the panel is enabled it listens for ranking updates and
 * handles only types 300 and 301. Each update sets the title, refills the recycled list through
 * the wrap-content helper and finds the player's own entry by guid. Disable, destroy and close all
 * reset the selection kept in MarryRankItem's statics, so a reopened list starts with no row
 * highlighted.
 */
using UnityEngine;
using Garrevex;
using System;
using System.Collections.Generic;

public class MarryRankPanel : ComponentBase
{   
    #region 组件属性
    private UILabel m_TitleLabel;
    private GameObject m_RankItem;
    private UIGrid m_Gird;
    private UIScrollView m_Srollview;
    private UIWrapContentHelper m_RankWrapContentHelp;
    private UICustomWrapContent m_RankWarpContent;

    private GameObject m_NoRankPanel;
    private UILabel m_MyRankLabel;
    private UILabel m_MyVipLabel;
    private UILabel m_MyNameLabel;
    private UILabel m_MyCharmNumLanel;
    private UISprite m_MyRankNumSp;
    private GameObject m_MyRankInfo;
    #endregion
    
    private string[] m_NumIcons = {"paiming_01", "paiming_02", "paiming_03"};
    private List<WELTATRORankUnit> m_RankList = new List<WELTATRORankUnit>();


    private string m_Str1;//活动排行榜；
    private string m_Str2;//情缘排行榜；
    private string m_Str3; //未上榜
    public override void Awake()
    {
        InitAttr();
        // The helper calls OnRenderWrapContentRank with a pooled row object and a list index
        // whenever a row needs content.
        m_RankWrapContentHelp = UIWrapContentHelper.Create(m_RankWarpContent);
        m_RankWrapContentHelp.OnRenderEvent = OnRenderWrapContentRank;
        OnEnable();
    }

    private void InitAttr() 
    {
        m_Str1 = StrDictionary.GetClientDictionaryString(172020);
        m_Str2 = StrDictionary.GetClientDictionaryString(172021);
        m_Str3 = StrDictionary.GetClientDictionaryString(172025);

        AttributeList vList = GetAttrList();
        m_TitleLabel = vList.m_lstLabel[0];

        m_MyRankLabel = vList.m_lstLabel[1];
        m_MyVipLabel = vList.m_lstLabel[2];
        m_MyNameLabel = vList.m_lstLabel[3];
        m_MyCharmNumLanel = vList.m_lstLabel[4];
        m_MyRankNumSp = vList.m_lstSprite[0];

        m_RankItem = vList.m_lstGameObj[0];
        m_Srollview = vList.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_RankWarpContent = vList.m_lstGameObj[2].GetComponent<UICustomWrapContent>();
        m_NoRankPanel = vList.m_lstGameObj[3];

        m_MyRankInfo = vList.m_lstGameObj[4];

        vList.m_lstUIButton[0].onClick.Add(new EventDelegate(ClosePanelOnClick));
    }

    private void OnRenderWrapContentRank(GameObject vObj, int nIndex)
    {
        // A missing or empty list leaves the pooled rows untouched.
        if (m_RankList == null || m_RankList.Count == 0) return;
        var ctrl = CheckAndAddComp<MarryRankItem>(vObj);
        var vData = m_RankList[nIndex];
        ctrl.InitRankItem(vData, nIndex);
    }

    public void RefreshRank(int nType, List<WELTATRORankUnit> vList, WELTATRORankUnit vMyUnit) 
    {
        // Type 300 uses the second title string; any other type uses the first.
        if(nType == 300) m_TitleLabel.text = m_Str2;
        else m_TitleLabel.text = m_Str1;

        // The scroll is reset before the list is swapped, so rendering starts again from the top.
        m_RankWrapContentHelp.ResetScroll();
        m_RankList = vList;
        if (vList == null || vList.Count == 0)
        {
            m_RankWrapContentHelp.Refresh(0);
            m_NoRankPanel.SetActive(true);
        }
        else 
        {
            m_NoRankPanel.SetActive(false);
            // Caps the visible list at 100 rows: a 250-entry answer shows indexes 0–99, and a
            // 40-entry answer shows all 40.
            if (m_RankList.Count < 100)
            {
                m_RankWrapContentHelp.Refresh(m_RankList.Count);
            }
            else
            {
                m_RankWrapContentHelp.Refresh(100);
            }
        }
        
        InitMyRankInfo(nType, vMyUnit);
    }


    private void InitMyRankInfo(int nType, WELTATRORankUnit vMyUnit) 
    {
        int nSex = GameManager.gameManager.PlayerDataPool.AttrData.Sex;
        // The own-rank footer is hidden on board 300 when sex is 2 and on board 301 when sex is 1.
        if ((nType == 300 && nSex == 2) || (nType == 301 && nSex == 1)) 
        {
            m_MyRankInfo.SetActive(false);
            return;
        }

        m_MyRankInfo.SetActive(true);
        WELTATRORankUnit vSelfRank = vMyUnit;
        // Reset to 28 on every call because the not-ranked case shrinks it to 20.
        m_MyRankLabel.fontSize = 28;
        if (vMyUnit != null)
        {   
            int nRankID = vSelfRank.RankId;
            // RankId is read as 1-based. Values 1–3 use medal sprites (rank 2 gives paiming_02),
            // values up to 100 show the number, and values above 100 or below 0 show the
            // not-ranked text in the smaller font.
            if (nRankID < 0 || nRankID > 100)
            {
                m_MyRankLabel.text = m_Str3;
                m_MyRankLabel.fontSize = 20;
                m_MyRankLabel.gameObject.SetActive(true);
                m_MyRankNumSp.gameObject.SetActive(false);
            }
            else if (nRankID <= 3)
            {
                m_MyRankLabel.gameObject.SetActive(false);
                m_MyRankNumSp.gameObject.SetActive(true);
                m_MyRankNumSp.spriteName = m_NumIcons[nRankID - 1];
            }
            else
            {
                m_MyRankLabel.gameObject.SetActive(true);
                m_MyRankNumSp.gameObject.SetActive(false);
                m_MyRankLabel.text = vSelfRank.RankId.ToString();
            }
            // Charm changes only when the entry carries it.
            if (vSelfRank.IntParam1Specified)
            {
                m_MyCharmNumLanel.text = vSelfRank.IntParam1.ToString();
            }
        }
        else 
        {
            // With no entry for the player, the footer shows a dash and zero charm.
            m_MyRankLabel.gameObject.SetActive(true);
            m_MyRankNumSp.gameObject.SetActive(false);
            m_MyRankLabel.text = "-";
            m_MyCharmNumLanel.text = "0";
        }
        // Name and VIP come from the local player's own data, not from the rank entry.
        m_MyNameLabel.text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;

        int nVip = GameManager.gameManager.PlayerDataPool.VipLvl;
        if (nVip <= 0) 
        {
            m_MyVipLabel.gameObject.SetActive(false);
        }
        else 
        {
            m_MyVipLabel.gameObject.SetActive(true);
            m_MyVipLabel.text = "V" + nVip.ToString();
        }
    }

    /// <summary>
    /// The couple boards' answers (RankManager fires Event_UpdateRankList for types 300 and 301)
    /// fill the list while the panel shows; the player's own row is looked up in the answer.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, List<WELTATRORankUnit>>(EEventType.Event_UpdateRankList, OnUpdateRankList);
    }

    private void OnUpdateRankList(int nType, List<WELTATRORankUnit> vList)
    {
        if (nType == 300 || nType == 301)
        {
            // The player's own row comes from this same answer; a null result means the player is
            // not on the board.
            RefreshRank(nType, vList, GetMyRank(vList));
        }
    }

    private WELTATRORankUnit GetMyRank(List<WELTATRORankUnit> vList)
    {
        WELTATRORankUnit vMyRank = null;
        // Linear search by guid, and the first match wins.
        for (int i = 0; i < vList.Count; i++)
        {
            var vData = vList[i];
            if (Singleton<ObjManager>.Instance.MainPlayer.GUID == vData.Guid)
            {
                vMyRank = vData;
                break;
            }
        }
        return vMyRank;
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, List<WELTATRORankUnit>>(EEventType.Event_UpdateRankList, OnUpdateRankList);
        // Clears the shared selection so the next list opens with no highlighted row.
        // ClosePanelOnClick runs the same reset.
        if (MarryRankItem.m_SelectItem != null)
        {
            MarryRankItem.m_SelectItem.SetSelect(false);
            MarryRankItem.m_SelectItem = null;
            MarryRankItem.m_SelectIndex = -1;
        }
    }

    public override void OnDestroy()
    {
        // Repeats the disable cleanup, which unregisters the listener and clears the selection.
        OnDisable();
    }

    private void ClosePanelOnClick() 
    {
        if (MarryRankItem.m_SelectItem != null)
        {
            MarryRankItem.m_SelectItem.SetSelect(false);
            MarryRankItem.m_SelectItem = null;
            MarryRankItem.m_SelectIndex = -1;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        this.gameObject.SetActive(false);
    }
}
