/*
 * Fills one row of a ladder ranking list from a Garrevex.LadderPlayerUnit and turns a click on
 * that row into a ladder data request to the server. Awake binds the prefab's widgets by fixed
 * attribute-list positions and registers ItemBtnOnClick. The list owner then calls InitItem for a
 * regular ladder row or InitXinRuiItem for a XinRui row, and each sets the rank badge, background,
 * text labels and label colours. Both paths store the player record and the selected season in
 * fields that the click handlers read later, so a row must be filled before it is clicked. The two
 * paths differ in which secondary rank triggers the special badge, how combat power is formatted,
 * and which operate type the request carries.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class LadderRankItem : ComponentBase
{
    private UILabel m_RankNum;
    private UISprite m_RankNumIcon;
    private UILabel m_NameLabel;
    private UILabel m_VipLvl;
    private UILabel m_MenPai;
    private UILabel m_CombatPower;
    private UILabel m_PlatformName;
    private UILabel m_ServerName;
    private UILabel m_LadderScore;
    private GameObject m_BgIcon1;
    private GameObject m_BgIcon2;
    private GameObject m_BgIcon3;
    private GameObject m_Num1Icon;
    private GameObject m_Num2Icon;
    private GameObject m_Num3Icon;
    private GameObject m_Num4Icon;
    private UIButton m_ItemBtn;
    private UISprite m_jingJieIcon;

    /// <summary>
    /// Season passed to the last Init call; it is sent back as SeasonId when the row is clicked.
    /// </summary>
    private int m_SelectSeason;
    /// <summary>
    /// Player record shown by this row; the click handlers read its CharGuid.
    /// </summary>
    private Garrevex.LadderPlayerUnit m_Data;
    /// <summary>
    /// Sprite names for ranks 1 to 3, read at index rank minus one.
    /// </summary>
    private string[] m_NumIcons;
    private string m_XinRuiInHundredIcon;
    /// <summary>
    /// Prefab colours of the five secondary labels, in the order MenPai, CombatPower, PlatformName,
    /// ServerName, LadderScore; SetLabelColor restores them by these indexes after a row has been
    /// recoloured for a rank above 3.
    /// </summary>
    private Color[] m_DefaultLabelColors;

    public override void Awake()
    {
        InitInspector();
    }

    public override void OnDestroy()
    {
        // Removes whichever click delegate InitInspector or InitXinRuiItem registered before the
        // widget references are dropped.
        m_ItemBtn.onClick.Clear();
        m_RankNum = null;
        m_RankNumIcon = null;
        m_NameLabel = null;
        m_VipLvl = null;
        m_MenPai = null;
        m_CombatPower = null;
        m_PlatformName = null;
        m_ServerName = null;
        m_LadderScore = null;
        m_BgIcon1 = null;
        m_BgIcon2 = null;
        m_BgIcon3 = null;
        m_Num1Icon = null;
        m_Num2Icon = null;
        m_Num3Icon = null;
        m_Num4Icon = null;
    }

    /// <summary>
    /// Binds widgets by their position in the attribute list, so the prefab must list its 17
    /// objects in exactly this order and supply at least one button; reordering the prefab list
    /// would bind the wrong widgets.
    /// </summary>
    private void InitInspector()
    {
        m_NumIcons = new string[]
        {
            "paiming_01","paiming_02","paiming_03",
        };
        AttributeList nAttr = GetAttrList();
        List<GameObject> tmpObj = nAttr.m_lstGameObj;
        m_RankNum = tmpObj[0].GetComponent<UILabel>();
        m_RankNumIcon = tmpObj[1].GetComponent<UISprite>();
        m_NameLabel = tmpObj[2].GetComponent<UILabel>();
        m_VipLvl = tmpObj[3].GetComponent<UILabel>();
        m_MenPai = tmpObj[4].GetComponent<UILabel>();
        m_CombatPower = tmpObj[5].GetComponent<UILabel>();
        m_PlatformName = tmpObj[6].GetComponent<UILabel>();
        m_ServerName = tmpObj[7].GetComponent<UILabel>();
        m_LadderScore = tmpObj[8].GetComponent<UILabel>();
        m_BgIcon1 = tmpObj[9];
        m_BgIcon2 = tmpObj[10];
        m_BgIcon3 = tmpObj[11];
        m_Num1Icon = tmpObj[12];
        m_Num2Icon = tmpObj[13];
        m_Num3Icon = tmpObj[14];
        m_Num4Icon = tmpObj[15];
        m_jingJieIcon = tmpObj[16].GetComponent<UISprite>();
        // Runs before any SetLabelColor call, so the saved colours are the untouched prefab ones.
        m_DefaultLabelColors = new Color[] { m_MenPai.color, m_CombatPower.color, m_PlatformName.color, m_ServerName.color, m_LadderScore.color };
        m_ItemBtn = nAttr.m_lstUIButton[0];
        // Registers the regular-ladder click handler; InitXinRuiItem clears it and adds its own.
        m_ItemBtn.onClick.Add(new EventDelegate(ItemBtnOnClick));
        m_XinRuiInHundredIcon = "xinruibang_baiqiang";
    }

    /// <summary>
    /// Sets the rank badge and background first, then the text labels and icons, and finally the
    /// label colours for the rank.
    /// </summary>
    public void InitItem(Garrevex.LadderPlayerUnit vData, int nIndex, int nSelectSeason)
    {
        m_Data = vData;
        int nRank = vData.Rank;
        // A hall rank only counts when the field is present and positive; otherwise -1 is used, so
        // the badge and background helpers, which test for a value above zero, fall back to the
        // plain rank.
        int nZhongShenDianRank = vData.ZhongShenDianRankSpecified && vData.ZhongShenDianRank > 0 ? vData.ZhongShenDianRank : -1;
        m_SelectSeason = nSelectSeason;
        InitRankIcon(nRank, nZhongShenDianRank);
        InitBg(nRank, nZhongShenDianRank, m_Data.CharGuid);

        // When VipLvl is above zero the VIP label is shown with text such as "V5" for level 5 and
        // the name sits at x -355; otherwise the VIP label is hidden and the name moves to x -368.
        if (vData.VipLvl > 0)
        {
            m_NameLabel.transform.localPosition = new Vector3(-355, 0, 0);
            m_VipLvl.gameObject.SetActive(true);
            // The pooled builder is turned into a string before it is recycled, because it may be
            // handed out again afterwards.
            StringBuilder tmpSb = MyStrBuilder.Get();
            tmpSb.Append("V");
            tmpSb.Append(vData.VipLvl);
            string nVipStr = tmpSb.ToString();
            MyStrBuilder.Recycle(tmpSb);
            m_VipLvl.text = nVipStr;
        }
        else
        {
            m_NameLabel.transform.localPosition = new Vector3(-368, 0, 0);
            m_VipLvl.gameObject.SetActive(false);
        }
        m_jingJieIcon.spriteName = UITool.GetJingJieSprite(m_Data.JingJie);
        m_NameLabel.text = m_Data.CharName;
        // Looks up the sect entry by MenpaiExtra; when no table row exists, the label keeps
        // whatever text it had from an earlier fill.
        Garrevex.Tab_ChangeJobBase tmpMenPai = Garrevex.DataInstance<Garrevex.Tab_ChangeJobBase>.Instance.GetDataById(m_Data.MenpaiExtra);
        if (tmpMenPai != null)
        {
            m_MenPai.text = tmpMenPai.MenPaiName;
        }
        // Combat power goes through Utils.GetCombatString here, whereas the XinRui path shows the
        // raw number.
        m_CombatPower.text = Utils.GetCombatString(m_Data.FightScore);
        m_PlatformName.text = m_Data.PlatformName;
        m_LadderScore.text = m_Data.LadderScore.ToString();
        int serverIdx = Garrevex.RandomHelper.Instance.Range(0, serverArr.Length);
        string serverStr = serverArr[serverIdx];
        m_ServerName.text = StrDictionary.GetClientDictionaryString(71308, serverStr);
        // Runs last so the colours match this row's rank even when the item is reused for a
        // different rank.
        SetLabelColor(nRank);
    }
    private string[] serverArr = new string[] { "A", "B", "C", "D", "E", "F", "G", "H" };
    /// <summary>
    /// 初始化名次图标
    /// </summary>
    /// <param name="nRank"></param>
    private void InitRankIcon(int nRank, int nZhongShenDianRank)
    {
        // Each call starts from a cleared number label and a visible badge, then chooses one
        // display: a hall-rank icon at 60 by 60, a top-3 number sprite, or plain rank text for
        // rank 4 and above with the badge hidden.
        m_RankNum.text = null;
        m_RankNumIcon.gameObject.SetActive(true);
        if (nZhongShenDianRank > 0)
        {
            Garrevex.Tab_ZhongShenDian tmpZhongShenDianRank = GetZhongShenDianRank(nZhongShenDianRank);
            // If no table entry comes back, the badge stays visible with the sprite it already
            // had.
            if (tmpZhongShenDianRank != null)
            {
                UIManager.SetSprite(m_RankNumIcon, tmpZhongShenDianRank.Icon);
                m_RankNumIcon.width = 60;
                m_RankNumIcon.height = 60;
            }
        }
        else
        {
            if (nRank < 4)
            {
                // Ranks 1, 2 and 3 map to m_NumIcons[0], [1] and [2]; for example, rank 2 shows
                // paiming_02 at 56 by 48.
                m_RankNumIcon.spriteName = m_NumIcons[nRank - 1];
                m_RankNumIcon.width = 56;
                m_RankNumIcon.height = 48;
            }
            else
            {
                m_RankNum.text = nRank.ToString();
                m_RankNumIcon.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// All seven decorations are hidden first, then at most one is shown. A positive hall rank
    /// shows m_Num4Icon and returns; ranks 1 to 3 show their own number frame; from rank 4 on, the
    /// local player's row gets m_BgIcon3 and other rows alternate, with even ranks getting
    /// m_BgIcon1 and odd ranks m_BgIcon2 (rank 4 gives m_BgIcon1, rank 5 gives m_BgIcon2).
    /// </summary>
    private void InitBg(int nRank, int nZhongShenDianRank, long lGuid)
    {
        m_BgIcon1.SetActive(false);
        m_BgIcon2.SetActive(false);
        m_BgIcon3.SetActive(false);
        m_Num1Icon.SetActive(false);
        m_Num2Icon.SetActive(false);
        m_Num3Icon.SetActive(false);
        m_Num4Icon.SetActive(false);
        if (nZhongShenDianRank > 0)
        {
            m_Num4Icon.SetActive(true);
            return;
        }
        if (nRank < 4)
        {
            switch (nRank)
            {
                case 1:
                    m_Num1Icon.SetActive(true);
                    break;
                case 2:
                    m_Num2Icon.SetActive(true);
                    break;
                case 3:
                    m_Num3Icon.SetActive(true);
                    break;
            }
        }
        else
        {
            // Compares against the main player's GUID, so ObjManager must hold a main player
            // whenever rows are filled.
            if (lGuid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
            {
                m_BgIcon3.SetActive(true);
            }
            else
            {
                if (nRank % 2 == 0)
                {
                    m_BgIcon1.SetActive(true);
                }
                else
                {
                    m_BgIcon2.SetActive(true);
                }
            }
        }
    }

    //获取最后一个匹配对象
    private Garrevex.Tab_ZhongShenDian GetZhongShenDianRank(int nRank)
    {
        // Walks the whole table and keeps the last entry in list order whose ID is at most nRank,
        // so with IDs 1, 10, 50 and nRank 30 it returns the entry with ID 10. tmpZhongShenDian1
        // ends as the table's last entry and becomes the result when no ID qualifies; for example,
        // nRank 3 with IDs 5, 10 returns ID 10. An empty table returns null.
        Garrevex.Tab_ZhongShenDian tmpZhongShenDian    = null;
        Garrevex.Tab_ZhongShenDian tmpZhongShenDian1   = null;
        List<Garrevex.Tab_ZhongShenDian> tmpList = Garrevex.DataInstance<Garrevex.Tab_ZhongShenDian>.Instance.ListData;
        for(int i = 0; i < tmpList.Count; i++)
        {
            tmpZhongShenDian1 = tmpList[i];
            if (tmpList[i].ID <= nRank)
            {
                tmpZhongShenDian = tmpList[i];
            }
        }
        if(tmpZhongShenDian == null)
        {
            tmpZhongShenDian = tmpZhongShenDian1;
        }
        return tmpZhongShenDian;
    }

    /// <summary>
    /// Does the same fill as InitItem for the XinRui board. The click handler is swapped to
    /// XinRuiItemBtnOnClick, SoloRank replaces the hall rank as the special-badge trigger, and
    /// combat power is shown as a plain number.
    /// </summary>
    public void InitXinRuiItem(Garrevex.LadderPlayerUnit vData, int nIndex, int nSelectSeason)
    {
        m_ItemBtn.onClick.Clear();
        m_ItemBtn.onClick.Add(new EventDelegate(XinRuiItemBtnOnClick));
        m_Data = vData;
        int nRank = vData.Rank;
        // -1 marks an absent or non-positive SoloRank, so the helpers use the ordinary rank
        // instead.
        int nSoloRank = vData.SoloRankSpecified && vData.SoloRank > 0 ? vData.SoloRank : -1;
        m_SelectSeason = nSelectSeason;
        InitXinRuiRankIcon(nRank, nSoloRank);
        InitXinRuiBg(nRank, nSoloRank, m_Data.CharGuid);

        if (vData.VipLvl > 0)
        {
            m_NameLabel.transform.localPosition = new Vector3(-355, 0, 0);
            m_VipLvl.gameObject.SetActive(true);
            StringBuilder tmpSb = MyStrBuilder.Get();
            tmpSb.Append("V");
            tmpSb.Append(vData.VipLvl);
            string nVipStr = tmpSb.ToString();
            MyStrBuilder.Recycle(tmpSb);
            m_VipLvl.text = nVipStr;
        }
        else
        {
            m_NameLabel.transform.localPosition = new Vector3(-368, 0, 0);
            m_VipLvl.gameObject.SetActive(false);
        }
        m_jingJieIcon.spriteName = UITool.GetJingJieSprite(m_Data.JingJie);
        m_NameLabel.text = m_Data.CharName;
        Garrevex.Tab_ChangeJobBase tmpMenPai = Garrevex.DataInstance<Garrevex.Tab_ChangeJobBase>.Instance.GetDataById(m_Data.MenpaiExtra);
        if (tmpMenPai != null)
        {
            m_MenPai.text = tmpMenPai.MenPaiName;
        }
        m_CombatPower.text = m_Data.FightScore.ToString();
        m_PlatformName.text = m_Data.PlatformName;
        m_LadderScore.text = m_Data.LadderScore.ToString();
        int serverIdx = Garrevex.RandomHelper.Instance.Range(0, serverArr.Length);
        string serverStr = serverArr[serverIdx];
        m_ServerName.text = StrDictionary.GetClientDictionaryString(71308, serverStr);
        SetLabelColor(nRank);
    }

    /// <summary>
    /// 初始化名次图标
    /// </summary>
    /// <param name="nRank"></param>
    private void InitXinRuiRankIcon(int nRank, int nSoloRank)
    {
        m_RankNum.text = null;
        m_RankNumIcon.gameObject.SetActive(true);
        if (nSoloRank > 0)
        {
            // Any positive SoloRank shows the same fixed XinRui badge, whereas the hall path looks
            // up an icon for each rank.
            UIManager.SetSprite(m_RankNumIcon, m_XinRuiInHundredIcon);
            m_RankNumIcon.width = 60;
            m_RankNumIcon.height = 60;
        }
        else
        {
            if (nRank < 4)
            {
                m_RankNumIcon.spriteName = m_NumIcons[nRank - 1];
                m_RankNumIcon.width = 56;
                m_RankNumIcon.height = 48;
            }
            else
            {
                m_RankNum.text = nRank.ToString();
                m_RankNumIcon.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Works like InitBg, except that a positive SoloRank triggers the m_Num4Icon frame.
    /// </summary>
    private void InitXinRuiBg(int nRank, int nSoloRank, long lGuid)
    {
        m_BgIcon1.SetActive(false);
        m_BgIcon2.SetActive(false);
        m_BgIcon3.SetActive(false);
        m_Num1Icon.SetActive(false);
        m_Num2Icon.SetActive(false);
        m_Num3Icon.SetActive(false);
        m_Num4Icon.SetActive(false);
        if (nSoloRank > 0)
        {
            m_Num4Icon.SetActive(true);
            return;
        }
        if (nRank < 4)
        {
            switch (nRank)
            {
                case 1:
                    m_Num1Icon.SetActive(true);
                    break;
                case 2:
                    m_Num2Icon.SetActive(true);
                    break;
                case 3:
                    m_Num3Icon.SetActive(true);
                    break;
            }
        }
        else
        {
            if (lGuid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
            {
                m_BgIcon3.SetActive(true);
            }
            else
            {
                if (nRank % 2 == 0)
                {
                    m_BgIcon1.SetActive(true);
                }
                else
                {
                    m_BgIcon2.SetActive(true);
                }
            }
        }
    }

    private void SetLabelColor(int nRank)
    {
        // Only rows below the top 3 get the darker colour, and top-3 rows get back the colours
        // the prefab labels had.
        if (nRank > 3)
        {
            UIManager.SetLabelColor(m_MenPai, "[4E3831ff]");
            UIManager.SetLabelColor(m_CombatPower, "[4E3831ff]");
            UIManager.SetLabelColor(m_PlatformName, "[4E3831ff]");
            UIManager.SetLabelColor(m_ServerName, "[4E3831ff]");
            UIManager.SetLabelColor(m_LadderScore, "[4E3831ff]");
        }
        else
        {
            m_MenPai.color = m_DefaultLabelColors[0];
            m_CombatPower.color = m_DefaultLabelColors[1];
            m_PlatformName.color = m_DefaultLabelColors[2];
            m_ServerName.color = m_DefaultLabelColors[3];
            m_LadderScore.color = m_DefaultLabelColors[4];
        }
    }

    public void ItemBtnOnClick()
    {
        // Plays the click sound and asks the server for ladder data on this row's player, for the
        // season the row was filled with, tagged with operate type TianTi.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        Garrevex.CG_LadderData tmpMsg = new Garrevex.CG_LadderData();
        tmpMsg.LadderType = (int)Garrevex.LadderType.Three;
        tmpMsg.TargetGuid = m_Data.CharGuid;
        tmpMsg.SeasonId = m_SelectSeason;
        tmpMsg.Type = (int)Garrevex.LadderOperateType.TianTi;
        Garrevex.NetworkSystem.Instance.SendMessage(tmpMsg);
    }

    public void XinRuiItemBtnOnClick()
    {
        // Sends the same request as ItemBtnOnClick with operate type XinRuiSolo; only
        // InitXinRuiItem attaches this handler.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        Garrevex.CG_LadderData tmpMsg = new Garrevex.CG_LadderData();
        tmpMsg.LadderType = (int)Garrevex.LadderType.Three;
        tmpMsg.TargetGuid = m_Data.CharGuid;
        tmpMsg.SeasonId = m_SelectSeason;
        tmpMsg.Type = (int)Garrevex.LadderOperateType.XinRuiSolo;
        Garrevex.NetworkSystem.Instance.SendMessage(tmpMsg);
    }
}
