/*
 * Shows the ranking window: a recycled scroll list of ranked players plus a fixed row for the
 * local player. Awake binds widgets and seeds the player's row (Init), and sets up the
 * wrap-content helper so each visible cell is filled by OnUIWrapContentRank. It also registers
 * RefreshRank for the rank-update event. RefreshRank stores the incoming list, or falls back to
 * the list in QianFaMoKuData when the event carries none. It refreshes the scroll with the list's
 * count, and CheckMyself then rewrites the player's row. ShowDamage is a static formatter shared
 * with QianFaRankItem.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;
public class QianFaRankUILogic : ComponentBase
{
    private UICustomWrapContent m_RankScrollView;
    private GameObject m_Tips;
    private GameObject m_MyRank;
    private AttributeList m_attrlist;
    private UIWrapContentHelper m_UIWrapContentHelper;
    private List<WELTATRORankUnit> m_list;
    private string[] m_NumIcons = new string[3] { "paiming_01", "paiming_02", "paiming_03" };
    /// <summary>
    /// Set by the first RefreshRank, so the scroll position is reset only once in this component's
    /// life.
    /// </summary>
    bool poscount = false;
    public override void Awake()
    {
        Init();
        m_UIWrapContentHelper = UIWrapContentHelper.Create(m_RankScrollView);
        m_UIWrapContentHelper.OnRenderEvent = OnUIWrapContentRank;
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<WELTATRORankUnit>>(EEventType.Event_UpdateQianFaRank, RefreshRank);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<WELTATRORankUnit>>(EEventType.Event_UpdateQianFaRank, RefreshRank);
    }

    public override void OnDestroy()
    {
        // Unregisters the rank event before clearing the fields, so RefreshRank does not stay
        // registered after destruction.
        OnDisable();
        m_RankScrollView = null;
        m_Tips = null;
        m_MyRank = null;
        m_attrlist = null;
        m_UIWrapContentHelper = null;
        if (m_list != null)
        {
            m_list = null;
        }
    }

    private void Init()
    {
        m_attrlist = GetAttrList();
        m_RankScrollView = m_attrlist.m_lstGameObj[0].GetComponent<UICustomWrapContent>();
        m_Tips = m_attrlist.m_lstGameObj[1];
        m_MyRank = m_attrlist.m_lstGameObj[2];
        // Adds a QianFaRankItem to each existing cell of the scroll content up front.
        for (int i = 0; i < m_RankScrollView.transform.childCount; i++)
        {
            this.CheckAndAddComp<QianFaRankItem>(m_RankScrollView.transform.GetChild(i).gameObject);
        }
        EventDelegate.Add(m_attrlist.m_lstUIButton[0].onClick, OnCloseBtnClick);

        // Until the first refresh, the player's row shows the dictionary text in place of a rank
        // and a damage of "0".
        m_MyRank.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1669015);//未上榜
        m_MyRank.transform.GetChild(1).GetComponent<UILabel>().text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
        m_MyRank.transform.GetChild(2).GetComponent<UILabel>().text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.ServerName;
        m_MyRank.transform.GetChild(3).GetComponent<UILabel>().text = "0";
        if (GameManager.gameManager.PlayerDataPool.VipLvl > 0)
        {
            // The VIP label is the first child of the name label.
            m_MyRank.transform.GetChild(1).GetChild(0).GetComponent<UILabel>().text = "V" + GameManager.gameManager.PlayerDataPool.VipLvl.ToString();
        }            
        m_MyRank.transform.GetChild(4).gameObject.SetActive(true);
    }

    private void OnUIWrapContentRank(GameObject vObj, int Index)
    {
        // Cells are left untouched while the list is null or empty. Otherwise Index must lie
        // within m_list.
        if (m_list != null && m_list.Count > 0)
        {
            QianFaRankItem vComp = this.CheckAndAddComp<QianFaRankItem>(vObj);
            vComp.Init(m_list[Index], Index);
        }
    }

    private void RefreshRank(List<WELTATRORankUnit> vList)
    {
        if (!poscount)
        {
            m_UIWrapContentHelper.ResetScroll();
            poscount = true;
        }
        m_list = vList;
        // A null or empty event list falls back to the list stored in QianFaMoKuData. Only when
        // that list is also empty does the empty tip show, and m_list becomes a new empty list so
        // CheckMyself can iterate it.
        if (vList == null || vList.Count == 0)
        {
            if(GameManager.gameManager.PlayerDataPool.QianFaMoKuData.m_list.Count  != 0)
            {
                m_list = GameManager.gameManager.PlayerDataPool.QianFaMoKuData.m_list;
                m_UIWrapContentHelper.Refresh(m_list.Count);
                m_Tips.SetActive(false);
            }
            else
            {
                m_list = new List<WELTATRORankUnit>();
                m_UIWrapContentHelper.Refresh(0);
                m_Tips.SetActive(true);
            }
        }
        else
        {
            m_UIWrapContentHelper.Refresh(vList.Count);
            m_Tips.SetActive(false);
        }
        CheckMyself();
    }
 
    private void CheckMyself()
    {
        // Children 4 to 7 of m_MyRank are mutually exclusive. All are hidden first, and the switch
        // below shows exactly one.
        m_MyRank.transform.GetChild(4).gameObject.SetActive(false);
        m_MyRank.transform.GetChild(5).gameObject.SetActive(false);
        m_MyRank.transform.GetChild(6).gameObject.SetActive(false);
        m_MyRank.transform.GetChild(7).gameObject.SetActive(false);
        long vGuid = Singleton<ObjManager>.Instance.MainPlayer.GUID;
        int index = -1;
        // Linear search by Guid. The first match gives a zero-based index, and a missing player
        // leaves index at -1.
        for (int i = 0; i < m_list.Count; i++)
        {
            if(m_list[i].Guid == vGuid)
            {
                index = i;
                break;
            }
        }
        if (index != -1)
        {
            m_MyRank.transform.GetChild(0).GetComponent<UILabel>().text = (index + 1).ToString();
        }
        else
        {
            m_MyRank.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1669015);
        }
        m_MyRank.transform.GetChild(1).GetComponent<UILabel>().text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
        m_MyRank.transform.GetChild(2).GetComponent<UILabel>().text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.ServerName;
        // The player's damage comes from QianFaMoKuData.Damage, not from the list entry.
        m_MyRank.transform.GetChild(3).GetComponent<UILabel>().text = ShowDamage(GameManager.gameManager.PlayerDataPool.QianFaMoKuData.Damage);
        if (GameManager.gameManager.PlayerDataPool.VipLvl > 0)
        {
            m_MyRank.transform.GetChild(1).GetChild(0).GetComponent<UILabel>().text = "V" + GameManager.gameManager.PlayerDataPool.VipLvl.ToString();
        }
        else
        {
            m_MyRank.transform.GetChild(1).GetChild(0).gameObject.SetActive(false);
        }
        // Index 0 to 2 shows children 5 to 7, so index 1 shows child 6. An index of -1, or any
        // rank from 3 up, falls to child 4.
        switch (index)
        {
            case 0:
                {
                    m_MyRank.transform.GetChild(5).gameObject.SetActive(true);
                    break;
                }
            case 1:
                {
                    m_MyRank.transform.GetChild(6).gameObject.SetActive(true);
                    break;
                }
            case 2:
                {
                    m_MyRank.transform.GetChild(7).gameObject.SetActive(true);
                    break;
                }
            default:
                {
                    m_MyRank.transform.GetChild(4).gameObject.SetActive(true);
                    break;
                }
        }
        // For the top three, the rank text is cleared and the medal sprite under child 0 is shown
        // instead; index 2 uses the third icon.
        if (index < 3 && index >= 0)
        {
            m_MyRank.transform.GetChild(0).GetComponent<UILabel>().text = string.Empty;
            m_MyRank.transform.GetChild(0).GetChild(0).GetComponent<UISprite>().spriteName = m_NumIcons[index];
            m_MyRank.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            m_MyRank.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
        }
    }

    private void OnCloseBtnClick()
    {
        UIManager.CloseUI((int)EUIINDEX.QianFaMoKuRanking);
    }

    /// <summary>
    /// Formats damage with two truncated decimals in steps of 10^4, 10^8 and 10^12, each followed
    /// by its own dictionary suffix. Values below 10000, including negatives, return the plain
    /// number. For example, 123456789 reaches the 10^8 branch: 1, then 23456789 / 1000000 = 23,
    /// giving "1.23" plus the suffix.
    /// </summary>
    public static string ShowDamage(long Damage)
    {
        int NormalNum = 10000;
        // 10^8 still fits in int.
        int W = 10000 * 10000;
        // 10^12 needs long. The L suffix makes the whole multiplication long, so it never passes
        // through int.
        long E = 10000L * 10000 * 10000;
        if (Damage < NormalNum)
        {
            return Damage.ToString();
        }
        else if (Damage < W)
        {
            StringBuilder strBuilder = MyStrBuilder.Get();
            strBuilder.Append(Damage / NormalNum);
            strBuilder.Append(".");
            int ForInterger = (int)(Damage % NormalNum);
            // The remainder is divided, not rounded, and padded to two digits, so 10500
            // gives "1.05" and 10050 gives "1.00".
            strBuilder.Append((ForInterger / (NormalNum / 100)).ToString("D2"));
            strBuilder.Append(StrDictionary.GetClientDictionaryString(1669005));
            string vStr1 = strBuilder.ToString();
            MyStrBuilder.Recycle(strBuilder);
            return vStr1;
        }
        else if(Damage < E)
        {
            StringBuilder strBuilder = MyStrBuilder.Get();
            strBuilder.Append(Damage / W);
            strBuilder.Append(".");
            // A remainder below 10^8 fits in int, and dividing it by 10^6 leaves 0 to 99 for the
            // two digits.
            int ForInterger = (int)(Damage % W);
            strBuilder.Append((ForInterger / (W / 100)).ToString("D2"));
            strBuilder.Append(StrDictionary.GetClientDictionaryString(1669006));
            string vStr1 = strBuilder.ToString();
            MyStrBuilder.Recycle(strBuilder);
           
            return vStr1;
        }
        else
        {
            StringBuilder strBuilder = MyStrBuilder.Get();
            strBuilder.Append(Damage / E);
            strBuilder.Append(".");
            long ForInterger = (Damage % E);
            strBuilder.Append((ForInterger / (E / 100)).ToString("D2"));
            strBuilder.Append(StrDictionary.GetClientDictionaryString(1669007));
            string vStr1 = strBuilder.ToString();
            MyStrBuilder.Recycle(strBuilder);
            return vStr1;
        }
    }
}
