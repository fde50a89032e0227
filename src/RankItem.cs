/*
 * Fills one row of a ranking list from a WELTATRORankUnit and turns a click on that row into
 * requests about the listed player. Awake caches the child widgets, then InitItem fills the row,
 * using GameManager.gameManager.RankManager.CacheRankeBaseId to choose how the extra value column
 * and the head level are shown. The static selectItem and lastSelectGuid are shared by every row.
 * They let a highlight move from one row to another, and they restore it when a row is filled
 * again with the same player. ClickRankBtn updates that shared selection before it sends its
 * network messages.
 */
using UnityEngine;
using System;
using System.Text;
using Garrevex;

public class RankItem : ComponentBase
{
    public UILabel m_RankNum;
    public UISprite m_RankNumIcon;
	public UILabel m_NameLabel;
    public UISprite m_MenPaiIcon;
    public UILabel m_MenPai;
    public UILabel m_OtherLabel;
	public UISprite m_Gift;
    public UISprite m_TitleIcon;
    /// <summary>
    /// Awake overwrites the three rank-badge objects and the select marker by looking up child
    /// paths, so any values set in the inspector are replaced.
    /// </summary>
    public GameObject m_Num1Icon;
    public GameObject m_Num2Icon;
    public GameObject m_Num3Icon;
    public GameObject m_selectIcon;
    public UIWidget m_RankItem;
    public GameObject m_DianFengLvl;
    public UILabel m_VipLvl;

    private UISprite m_HeadIcon;
    private UISprite m_HeadPeishi;
    private UISprite m_HeadLevelSp;
    private UILabel m_HeadLevel;
    private UILabel m_GuildName;

    /// <summary>
    /// Neither of these arrays is changed after creation. m_NumIcons is indexed by nIndex 0 to 2 in
    /// InitItem.
    /// </summary>
    string[] m_professionIcons = new string[] { "role_01", "role_02", "role_03", "role_04" };
    string[] m_NumIcons = new string[] { "paiming_01", "paiming_02", "paiming_03" };

    /// <summary>
    /// Shared by all rows. selectItem is the row that currently shows its select marker, so the
    /// next click can clear it. lastSelectGuid lets InitItem highlight the same player again after
    /// rows are filled anew.
    /// </summary>
    public static RankItem selectItem;
    public static long lastSelectGuid;
    public WELTATRORankUnit m_Data;
    int m_ItemId;
    public override void Awake()
    {
        m_Num1Icon = transform.Find("Num1").gameObject;
        m_Num2Icon = transform.Find("Num2").gameObject;
        m_Num3Icon = transform.Find("Num3").gameObject;
        m_selectIcon = transform.Find("Select").gameObject;
        m_DianFengLvl = transform.Find("Other/Sprite").gameObject;
        m_HeadIcon = transform.Find("HeadInfo/headIcon").GetComponent<UISprite>();
        m_HeadPeishi = transform.Find("HeadInfo/HeadPeiShi").GetComponent<UISprite>();
        m_HeadLevelSp = transform.Find("HeadInfo/Level/LevelSprite").GetComponent<UISprite>();
        m_HeadLevel = transform.Find("HeadInfo/Level").GetComponent<UILabel>();
        m_GuildName = transform.Find("GuildName").GetComponent<UILabel>();

        // Each index in the attribute lists must match the order of the prefab's list. A shifted
        // entry would give the wrong component or null.
        AttributeList attrList = GetAttrList();
        m_RankNum = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_RankNumIcon = attrList.m_lstGameObj[1].GetComponent<UISprite>();
        m_NameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_MenPaiIcon = attrList.m_lstGameObj[3].GetComponent<UISprite>();
        m_MenPai = attrList.m_lstGameObj[4].GetComponent<UILabel>();
        m_OtherLabel = attrList.m_lstGameObj[5].GetComponent<UILabel>();
        m_Gift = attrList.m_lstGameObj[6].GetComponent<UISprite>();
        m_TitleIcon = attrList.m_lstGameObj[7].GetComponent<UISprite>();
        m_RankItem = attrList.m_lstGameObj[8].GetComponent<UIWidget>();
        m_VipLvl = attrList.m_lstGameObj[9].GetComponent<UILabel>();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(RankBtnOnClick));
        this.OnEnable();
    }
    private VoidIntIntDelegate showFakeObjDel;
    private VoidIntIntDelegate updateCombatPowerDel;
    public delegate void VoidIntIntDelegate(int jobID, int wingID);

    /// <summary>
    /// Fills every part of the row from vData. Any part that a branch leaves unset keeps what an
    /// earlier call wrote, for example the extra value when IntParam1Specified is false, or the
    /// name when StrParam1Specified is false. The delegates are only stored here.
    /// </summary>
    public void InitItem(WELTATRORankUnit vData, int nIndex, VoidIntIntDelegate _showFakeObjDel = null, VoidIntIntDelegate _updateCombatPowerDel = null)
    {
        m_Data = vData;
        // Rows 0 to 2 show a badge sprite in place of a number, plus a reward from Tab_RankBonus
        // row nIndex + 1. For example, nIndex 1 reads bonus row 2, and with RankList.Count 5 and
        // CacheRankeBaseId 3 the item is RankList[3].
        if(nIndex >= 0 && nIndex <= 2)
        {
            m_RankNum.text = string.Empty;

            m_ItemId = -1;
            Tab_RankBonus tab_RankBonus = DataInstance<Tab_RankBonus>.Instance.GetDataById(nIndex + 1);
            if(tab_RankBonus != null)
            {
                if (tab_RankBonus.RankList.Count - 1 >= GameManager.gameManager.RankManager.CacheRankeBaseId)
                {
                    // m_ItemId is reset to -1 before the bonus row lookup, so a missing bonus row
                    // shows no reward.
                    m_ItemId = tab_RankBonus.RankList[GameManager.gameManager.RankManager.CacheRankeBaseId];
                    Tab_CommonItem tab_Item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_ItemId);
                    Tab_CommonItemDataAboutSex itemDataBySexData = DataInstance<Tab_CommonItemDataAboutSex>.Instance.GetDataById(m_ItemId);

                    if (itemDataBySexData != null)
                    {
                        // A sex-specific icon row takes precedence over the common item icon. Sex
                        // 1 picks MenIcon, and any other value picks WomenIcon.
                        if (GameManager.Instance.PlayerDataPool.AttrData.Sex == 1)
                            UIManager.SetSprite(m_Gift, itemDataBySexData.MenIcon);
                        else
                            UIManager.SetSprite(m_Gift, itemDataBySexData.WomenIcon);

                        UIEventListener.Get(m_Gift.gameObject).onClick = ItemBtnOnClick;
                    }
                    else if (tab_Item != null)
                    {
                        UIManager.SetSprite(m_Gift, tab_Item.Icon);
                        UIEventListener.Get(m_Gift.gameObject).onClick = ItemBtnOnClick;
                    }
                }
                else
                {
                    m_ItemId = -1;
                }

            }
            m_RankNumIcon.spriteName = m_NumIcons[nIndex];
            m_RankNumIcon.gameObject.SetActive(true);
            // The gift stays visible whenever an item id was taken from RankList, even if neither
            // icon table has a row for it.
            if (m_ItemId == -1)
            {
                m_Gift.gameObject.SetActive(false);
            }
            else
            {
                m_Gift.gameObject.SetActive(true);
            }
        }
        else
        {
            // Rows from index 3 onward show the 1-based rank as text, so nIndex 3 shows "4", and
            // they hide both the badge and the gift.
            m_RankNum.text = (nIndex + 1).ToString();
            m_RankNumIcon.gameObject.SetActive(false);
            m_Gift.gameObject.SetActive(false);
        }

        //排名哥三排名图片
        switch(nIndex)
        {
            case 0:                
                if (false == m_Num1Icon.activeSelf) m_Num1Icon.SetActive(true);
                if (true == m_Num2Icon.activeSelf)  m_Num2Icon.SetActive(false);
                if (true == m_Num3Icon.activeSelf) m_Num3Icon.SetActive(false);
                break;
            case 1:
                if (true == m_Num1Icon.activeSelf) m_Num1Icon.SetActive(false);
                if (false == m_Num2Icon.activeSelf)  m_Num2Icon.SetActive(true);
                if (true == m_Num3Icon.activeSelf) m_Num3Icon.SetActive(false);
                break;
            case 2:
                if (true == m_Num1Icon.activeSelf) m_Num1Icon.SetActive(false);
                if (true == m_Num2Icon.activeSelf)  m_Num2Icon.SetActive(false);
                if (false == m_Num3Icon.activeSelf) m_Num3Icon.SetActive(true);
                break;
            default:
                // A negative index leaves all three badge objects as they were.
                if (nIndex < 0) break;
                if (true == m_Num1Icon.activeSelf) m_Num1Icon.SetActive(false);
                if (true == m_Num2Icon.activeSelf)  m_Num2Icon.SetActive(false);
                if (true == m_Num3Icon.activeSelf) m_Num3Icon.SetActive(false);
                break;
        }

        m_TitleIcon.spriteName = UITool.GetJingJieSprite(m_Data.IntParam4);

        //VIP
        if (m_Data.VipLvl > 0)
        {
            // The builder comes from MyStrBuilder and is recycled only after ToString has produced
            // the text. VipLvl 5 gives "V5".
            StringBuilder sb1 = MyStrBuilder.Get();
            sb1.Append("V");
            sb1.Append(m_Data.VipLvl);
            string vipStr = sb1.ToString();
            MyStrBuilder.Recycle(sb1);

            m_VipLvl.text = vipStr;
        }
        else
        {
            m_VipLvl.text = string.Empty;
        }

        //vip显示
        Transform vipObj = m_VipLvl.transform.GetChild(0);
        if (vipObj != null)
        {
            vipObj.gameObject.SetActive(m_Data.VipLvl > 0 ? true : false);
        }

        // The label is set back to its default position on every call, so a position moved by an
        // earlier call's branch does not carry over.
        m_OtherLabel.transform.localPosition = new Vector3(164f, -24f, 0f);
        if (m_Data.IntParam1Specified)
        {
            m_DianFengLvl.SetActive(false);
            if (GameManager.gameManager.RankManager.CacheRankeBaseId == 1)
            {
                Tab_AdvancedBase tabdata = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(m_Data.IntParam1);
                if (tabdata != null)
                {
                    m_OtherLabel.text = tabdata.Name;
                }
			}
            else if (GameManager.gameManager.RankManager.CacheRankeBaseId == 2)
            {
                // For CacheRankeBaseId 2, values above 350 show the amount beyond 350 and turn on
                // the m_DianFengLvl sprite. For example, 360 shows "10" with the sprite, and 300
                // shows "300" without it.
                int temp = 350;
                if (m_Data.IntParam1 > temp)
                {
                    m_OtherLabel.text = (m_Data.IntParam1 - temp).ToString();
                    m_DianFengLvl.SetActive(true);
                }
                else
                {
                    m_OtherLabel.text = m_Data.IntParam1.ToString();
                }

                m_OtherLabel.transform.localPosition = new Vector3(170f, -24f, 0f);
            }
            else if (GameManager.gameManager.RankManager.CacheRankeBaseId == 8)
            {
                //RankBase.xlsx  id = 8
                if (m_Data.IntParam1 == 12008)
                {
                    m_OtherLabel.text = StrDictionary.GetClientDictionaryString(1662367);
                }
                else
                {
                    Tab_CopySceneTower tabdata = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(m_Data.IntParam1);
                    if (tabdata != null)
                    {
                        m_OtherLabel.text = tabdata.RankTowerName;
                        m_OtherLabel.transform.localPosition = new Vector3(168f, -24f, 0f); 
                    }
                    else
                    {
                        m_OtherLabel.text = StrDictionary.GetClientDictionaryString(1662368);
                    }
                }
            }
            else if (GameManager.gameManager.RankManager.CacheRankeBaseId == 22)
            {
                //RankBase.xlsx  id = 22
                if (m_Data.IntParam1 <= 0)
                {
                    m_OtherLabel.text = StrDictionary.GetClientDictionaryString(1662369);
                    m_OtherLabel.transform.localPosition = new Vector3(150f, -24f, 0f);
                }
                else
                {
                    m_OtherLabel.text = StrDictionary.GetClientDictionaryString(2110006, m_Data.IntParam1);
                }
            }
            else if (GameManager.gameManager.RankManager.CacheRankeBaseId == 20)
            {
                // These two rank types read LongParam1 instead of IntParam1.
                m_OtherLabel.text = Utils.GetBigValueStringByRank(m_Data.LongParam1);
            }
            else if (GameManager.gameManager.RankManager.CacheRankeBaseId == 0)
            {
                m_OtherLabel.text = Utils.GetCombatString(m_Data.LongParam1);
            }
            else if (GameManager.gameManager.RankManager.CacheRankeBaseId == 25 || GameManager.gameManager.RankManager.CacheRankeBaseId == 26)//巨灵排行榜
            {
                Tab_JuLingCSbase tabData = DataInstance<Tab_JuLingCSbase>.Instance.GetDataById(m_Data.IntParam1);
                if (tabData != null)
                {
                    m_OtherLabel.text = tabData.RankDesc;
                }
            }
            else if (GameManager.gameManager.RankManager.CacheRankeBaseId == 29)
            {
                m_OtherLabel.text = m_Data.IntParam1.ToString();
            }
            else
            {
                m_OtherLabel.text = m_Data.IntParam1.ToString();
			}
        }

        if (m_Data.StrParam1Specified)
        {
            m_NameLabel.text = m_Data.StrParam1;
        }

        showFakeObjDel = _showFakeObjDel;
        updateCombatPowerDel = _updateCombatPowerDel;

        // Restores the highlight when the row is filled with the last clicked player. Rows with
        // other players have their marker hidden.
        if (lastSelectGuid == m_Data.Guid)
        {
            m_selectIcon.SetActive(true);
            selectItem = this;
        }
        else
        {
            m_selectIcon.SetActive(false);
        }

        // 查询门派信息
        InitMeiPaiIcon();

        // 显示头像与等级
        InitHeadInfo();

        InitGuildName();
    }

    private void InitMeiPaiIcon()
    {
        m_MenPaiIcon.gameObject.SetActive(false);
    }

    /// <summary>
    /// Leaves the head untouched when there is no data or when any cached head widget is missing.
    /// </summary>
    private void InitHeadInfo()
    {
        if (m_Data == null)
            return;

        if (this.m_HeadIcon == null || this.m_HeadPeishi == null || this.m_HeadLevelSp == null || this.m_HeadLevel == null)
            return;

        //钓鱼排行榜（土豪榜）取名称（职业）
        int Job = m_Data.IntParam2;
        // Rank 23 keeps the job in IntParam3 instead of IntParam2. The check matches when either
        // the cached rank type or the row's own RankId is 23.
        if (GameManager.gameManager.RankManager.CacheRankeBaseId == 23 || m_Data.RankId == 23)
        {
            Job = m_Data.IntParam3;
        }

        // 性别  旧数据用职业 / 10判断性别
        int sex = m_Data.Sex > 0 ? m_Data.Sex : (((Job / 10) == 2) ? 2 : 1);

        // 头像
        StringBuilder headIcon = new StringBuilder();
        headIcon.Append("touxiang_icon_");
        headIcon.Append((Job / 10) * 10);
        headIcon.Append("_0"); headIcon.Append(sex);
        UIManager.SetSprite(this.m_HeadIcon, headIcon.ToString());
        headIcon.Clear();

        // 配饰
        PeiShiDatacs.SetPeiShi_Head(this.m_HeadPeishi, m_Data.HeadPeiShiId);

        // Only rank type 2 shows the head level, and it splits at 350 the same way as the extra
        // value column. Above 350 it shows the excess with sprite "DianFengLvl_00", otherwise the
        // raw value with "DianFengLvl_01".
        if (GameManager.gameManager.RankManager.CacheRankeBaseId == 2)
        {
            //点峰排行榜头像等级 点峰等级圆角特殊处理
            this.m_HeadLevel.gameObject.SetActive(true);
            int temp = 350;
            if (m_Data.IntParam1 > temp)
            {
				UIManager.SetLabel(this.m_HeadLevel, (m_Data.IntParam1 - temp).ToString());
				UIManager.SetSprite(this.m_HeadLevelSp, "DianFengLvl_00");
            }	
            else
            {
                UIManager.SetLabel(this.m_HeadLevel, m_Data.IntParam1.ToString());
                UIManager.SetSprite(this.m_HeadLevelSp, "DianFengLvl_01");
            }
        }
        else
        {
            this.m_HeadLevel.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Clears the guild label when the name is null or empty, so a reused row does not keep an
    /// earlier guild.
    /// </summary>
    private void InitGuildName()
    {
        if (m_Data == null)
            return;

        string name = m_Data.GuildName;
        if ( name == null || name == string.Empty)
        {
			//没有帮派
			UIManager.SetLabel(this.m_GuildName, "");
			return;
        }

		UIManager.SetLabel(this.m_GuildName, name);
    }
    void ItemBtnOnClick(GameObject go)
    {
    }
    public static bool isAutoClick;
    public static long playerId = 0L;
    public static long rankId = 0L;
    /// <summary>
    /// A click on the local player's own row plays a sound and shows a tip, then passes true. That
    /// skips the other-player info request in ClickRankBtn. Rows of other players pass false.
    /// </summary>
    public void RankBtnOnClick()
    {
        bool isSelf = (Singleton<ObjManager>.Instance.MainPlayer.GUID == m_Data.Guid);

        if (isSelf)
        {
            //如果是查看自己也是自动
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
            MessageTipManager.ShowTips(2030201);
        }

        ClickRankBtn( isSelf );
    }
    /// <summary>
    /// Does nothing without data or for rank type 19. Otherwise it moves the shared selection to
    /// this row. When auto is false, it plays a sound, asks for the player's info, and stores this
    /// row's position in the first UIRoot's local space as ChatUrlPosition. Every call that gets
    /// past the checks sends CG_RankViewPlayerInfo with the player's guid and rank id.
    /// </summary>
    public void ClickRankBtn(bool auto = true)
    {
        if (m_Data == null)
            return;
        if (GameManager.gameManager.RankManager.CacheRankeBaseId == 19)
            return;
        if (selectItem != null && selectItem.m_selectIcon != null)
        {
            selectItem.m_selectIcon.SetActive(false);
        }
        m_selectIcon.SetActive(true);
        RankItem.selectItem = this;
        RankItem.lastSelectGuid = m_Data.Guid;
        RankItem.isAutoClick = auto;

        
        if (isAutoClick == false)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

            CG_CheckOtherPlayerInfo vNetData = new CG_CheckOtherPlayerInfo();
            vNetData.Guid = m_Data.Guid;
            NetworkSystem.Instance.SendMessage(vNetData);

            Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint( m_RankItem.cachedTransform.TransformPoint(Vector3.zero));
            GameManager.gameManager.PlayerDataPool.ChatUrlPosition = pos;
        }

        CG_RankViewPlayerInfo friendInfo = new CG_RankViewPlayerInfo();
        friendInfo.guid = m_Data.Guid;
        friendInfo.rankId = m_Data.RankId;
        NetworkSystem.Instance.SendMessage(friendInfo);
    }

    /// <summary>
    /// Sets both cached ids to -1, not to their initial value of 0.
    /// </summary>
    public static void resetCacheID()
    {
        rankId = -1L;
        playerId = -1L;
    }
}
