/*
 * One row of a server list. Awake binds the widgets from fixed attribute slots and hooks press and
 * release to the Selected property. Setting ServerName writes all three name labels and styles
 * them from the static title table, keyed by the trimmed BgIcon of m_ServerList, or with a plain
 * style. m_ServerList must be set before ServerName, since that setter reads it unchecked, while
 * Selected skips all styling when it is null. UpdateSvrTitle separately shows a configured server
 * title as a texture or an atlas sprite.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ServerItemProperty : ComponentBase
{
    // Unity
    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;

    public UISprite m_selectedBgSp;
    public UISprite m_unSelectedBgSp;

    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;

    public GameObject m_roleInfoContainer;
    public UILabel m_roleNameLabel;
    public UILabel m_roleLevelLabel;
    public UISprite m_dianFengIcon;

    public GameObject m_faceContainer;
    public UISprite m_faceIconSprite;

    public UILabel m_openTimeLabel;

    public UISprite m_flag;

    public GameObject m_TuijianSprite;

    public GameObject m_NewSignSprite;

    public UILabel m_serverNameLabel;

    //Cache
    private string m_serverName;
    private string m_serverIpAddress = "127.0.0.1:9080";
    private int m_index;
    private bool m_Selected = false;

    public int count = 100;

    public LoginUI.OwnedAccountData m_ownedAccountData;
    public UISprite SvrTitleSp;
    public UITexture SvrTitleTex;

    public Garrevex.Tab_fwqlist m_ServerList;

    #region 还原服务器标题名
    /// <summary>
    /// The constructor takes the highlight icon first and the normal icon second, which is the
    /// reverse of the field order.
    /// </summary>
    public class SvTitleInfo
    {
        public string norBgIcon, hlBgIcon, labNorCol, labOutCol;
        public SvTitleInfo(string hlBgIcon, string norBgIcon, string labNorCol, string labOutCol)
        {
            this.norBgIcon = norBgIcon;
            this.hlBgIcon = hlBgIcon;
            this.labNorCol = labNorCol;
            this.labOutCol = labOutCol;
        }
    }

    /// <summary>
    /// Keys are trimmed BgIcon values; only rows whose key is present get the mapped title sprite
    /// and outlined labels.
    /// </summary>
    static Dictionary<string, SvTitleInfo> mSvrBgNameDict = new Dictionary<string, SvTitleInfo>();
    static ServerItemProperty()
    {
        mSvrBgNameDict.Add("20001", new SvTitleInfo("20001", "20001", "FFFFFF", "FFFFFF"));
        mSvrBgNameDict.Add("20002", new SvTitleInfo("20002", "20002", "FFFFFF", "FFFFFF"));
        mSvrBgNameDict.Add("20003", new SvTitleInfo("20003", "20003", "FFFFFF", "FFFFFF"));
    }
    #endregion

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_selectedBg = attrList.m_lstGameObj[0];
        m_unSelectedBg = attrList.m_lstGameObj[1];
        m_selectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_roleInfoContainer = attrList.m_lstGameObj[4];
        m_roleNameLabel = attrList.m_lstGameObj[5].GetComponent<UILabel>();
        m_roleLevelLabel = attrList.m_lstGameObj[6].GetComponent<UILabel>();
        m_dianFengIcon = attrList.m_lstGameObj[7].GetComponent<UISprite>();
        m_faceContainer = attrList.m_lstGameObj[8];
        m_faceIconSprite = attrList.m_lstGameObj[9].GetComponent<UISprite>();
        m_openTimeLabel = attrList.m_lstGameObj[10].GetComponent<UILabel>();
        m_flag = attrList.m_lstGameObj[11].GetComponent<UISprite>();
        m_TuijianSprite = attrList.m_lstGameObj[12];
        m_NewSignSprite = attrList.m_lstGameObj[13];
        m_serverNameLabel = attrList.m_lstGameObj[14].GetComponent<UILabel>();
        SvrTitleTex = attrList.m_lstGameObj[15].GetComponent<UITexture>();
        SvrTitleSp = attrList.m_lstGameObj[16].GetComponent<UISprite>();

        // The object must carry a UIEventTrigger. Clearing both lists before adding keeps a
        // repeated Awake from stacking duplicate handlers.
        UIEventTrigger trigger = this.transform.GetComponent<UIEventTrigger>();
        trigger.onPress.Clear();
        trigger.onPress.Add(new EventDelegate(OnServerItemPropertyPress));
        trigger.onRelease.Clear();
        trigger.onRelease.Add(new EventDelegate(OnServerItemPropertyRelease));
        m_selectedBgSp = m_selectedBg.GetComponent<UISprite>();
        m_unSelectedBgSp = m_unSelectedBg.GetComponent<UISprite>();

    }
    
	public bool IsOwnedAccountPage { get; set; }
    public string ServerName
    {
        get
        {
            return m_serverName;
        }
        set
        {
            m_serverName = value;
            m_selectedNameLabel.text = value;
            m_unSelectedNameLabel.text = value;
            m_serverNameLabel.text = value;

            // BgIcon is trimmed, so " 20002 " matches the key "20002" and takes the mapped branch;
            // any other value takes the plain branch.
            string bgName = m_ServerList.BgIcon.Trim();
            SvTitleInfo titleInfo;
            if (IsSvnNaming() && mSvrBgNameDict.TryGetValue(bgName, out titleInfo))
            {
                UIChecker.SetSprite(SvrTitleSp, titleInfo.norBgIcon);
                UIChecker.SetActive(SvrTitleSp.gameObject, true);

                m_selectedNameLabel.color = Utils.GetColorByString(titleInfo.labNorCol);
                m_unSelectedNameLabel.color = Utils.GetColorByString(titleInfo.labNorCol);
                m_selectedNameLabel.effectColor = Utils.GetColorByString(titleInfo.labOutCol);
                m_unSelectedNameLabel.effectColor = Utils.GetColorByString(titleInfo.labOutCol);
                m_selectedNameLabel.effectStyle = UILabel.Effect.Outline;
                m_unSelectedNameLabel.effectStyle = UILabel.Effect.Outline;
            }
            else
            {
                // The plain branch hides the title sprite and sets only the text color.
                UIChecker.SetActive(SvrTitleSp.gameObject, false);

                m_selectedNameLabel.color = Utils.GetColorByString("2D303C");
                m_unSelectedNameLabel.color = Utils.GetColorByString("2D303C");
                // The plain style removes the outline. The mapped branch turns the outline back on
                // with its own effectColor.
                m_selectedNameLabel.effectStyle = UILabel.Effect.None;
                m_unSelectedNameLabel.effectStyle = UILabel.Effect.None;
            }
        }
    }

    public bool IsSvnNaming()
    {
        string bgName = m_ServerList.BgIcon.Trim();
        return mSvrBgNameDict.ContainsKey(bgName);
    }

    /// <summary>
    /// Passing true shows only m_serverNameLabel; passing false shows the two selection labels
    /// instead.
    /// </summary>
    public void SetServerNameInPlayerInfo(bool isSet)
    {
        m_selectedNameLabel.gameObject.SetActive(!isSet);
        m_unSelectedNameLabel.gameObject.SetActive(!isSet);
        m_serverNameLabel.gameObject.SetActive(isSet);
    }

    /// <summary>
    /// Each call adds to the current position, so two calls with 5 move the labels 10 up in total.
    /// </summary>
    public void SetServerNameOffset(int nYOffset)
    {
        m_selectedNameLabel.gameObject.transform.localPosition += new Vector3(0f,nYOffset);
        m_unSelectedNameLabel.gameObject.transform.localPosition += new Vector3(0f,nYOffset);
    }

    public string ServerIP
    {
        get
        {
            return m_serverIpAddress;
        }

        set
        {
            m_serverIpAddress = value;
        }
    }

    public int IndexNumber
    {
        get
        {
            return m_index;
        }
        set
        {
            m_index = value;
        }
    }

    /// <summary>
    /// 点击时只有选中这个状态了，会被设置为true
    /// </summary>

    public bool Selected
    {
        get
        {
            return m_Selected;
        }
        set
        {
            // The flag is stored even when m_ServerList is null; only the visual changes are
            // skipped then.
            m_Selected = value;

            if (null != m_ServerList)
            {
                string bgName = m_ServerList.BgIcon.Trim();
                SvTitleInfo titleInfo;
                if (IsSvnNaming() && mSvrBgNameDict.TryGetValue(bgName, out titleInfo))
                {
                    // For mapped rows, the title sprite switches between highlight and normal
                    // icons, and the sprite components are enabled or disabled on top of the
                    // object toggles below.
                    UIChecker.SetSprite(SvrTitleSp, (m_Selected ? titleInfo.hlBgIcon : titleInfo.norBgIcon));
                    m_selectedBgSp.enabled = m_Selected;
                    m_unSelectedBgSp.enabled = !m_Selected;
                    m_selectedNameLabel.color = Utils.GetColorByString(titleInfo.labNorCol);
                }

                // The background objects follow the selection for every row with a server entry,
                // mapped or not.
                if (m_selectedBg != null)
                    UIChecker.SetActive(m_selectedBg, m_Selected);

                if(m_unSelectedBg != null)
                    UIChecker.SetActive(m_unSelectedBg, !m_Selected);

                SetOpenTimeColor(value);
            }
        }
    }

    /// <summary>
    /// Press selects and release deselects, so the highlighted look lasts only while the row is
    /// held.
    /// </summary>
    public void OnServerItemPropertyPress()
    {
        Selected = true;
    }

    public void OnServerItemPropertyRelease()
    {
        Selected = false;
    }

    /// <summary>
    /// 根据服务器开放时间，设置条目上出现的X服开服
    /// </summary>
    public void SetOpenTime(string openTime)
    {
        // The label shows the given time followed by a client dictionary string; the label is made
        // visible and the flag sprite changed.
        m_openTimeLabel.text = openTime + StrDictionary.GetClientDictionaryString(1667013);
        m_openTimeLabel.gameObject.SetActive(true);
        m_flag.spriteName = "4_status";
    }

    public void SetOpenTimeColor(bool bSelect)
    {
        // A hidden open-time label is left alone, so only rows after SetOpenTime change this color
        // on selection.
        if (m_openTimeLabel != null &&
            !m_openTimeLabel.gameObject.activeSelf)
        { 
            return;
        }

        string bgColor = bSelect ? "04A15C" : "34BA45";
        m_openTimeLabel.color = Utils.GetColorByString(bgColor);
    }

    public void HideOpenTime()
    {
        m_openTimeLabel.gameObject.SetActive(false);
    }

    public void HideSvrTitle()
    {
        UIChecker.SetActive(SvrTitleTex?.gameObject, false);
    }

    /// <summary>
    /// Both the title sprite and the texture are hidden first, and any sprite animation is stopped.
    /// Then at most one of them is shown, chosen by the config kind. A null config leaves both
    /// hidden.
    /// </summary>
    public void UpdateSvrTitle(SvrTitle svrCfg, Texture texture, PreloadRsTask task)
    {
        if (null != SvrTitleSp)
        {
            UIChecker.SetActive(SvrTitleSp.gameObject, false);
            var ani = SvrTitleSp.GetComponent<UISpriteAnimation>();
            if (null != ani)
            {
                ani.enabled = false;
            }
        }
        if (null != SvrTitleTex)
        {
            UIChecker.SetActive(SvrTitleTex.gameObject, false);
        }
        if (null != svrCfg)
        {
            if (svrCfg.IsCDNTex())//cdn贴图
            {
                // A CDN title uses the texture passed in and shows it at once.
                SvrTitleTex.mainTexture = texture;
                UIChecker.SetActive(SvrTitleTex?.gameObject, true);
            }
            else if (svrCfg.IsPkgTex())//安装包贴图
            {
                // A package title is loaded by a queued task and only shown in its load callback.
                TexutrueLoadTask newTask = new TexutrueLoadTask(svrCfg.Pargma1, SvrTitleTex, new TexutrueLoadTask.OnTexutrueLoad(()=> {
                    UIChecker.SetActive(SvrTitleTex?.gameObject, true);
                }));
                GameManager.gameManager.ABManager.AddLoadTask(newTask);
            }
            else if (svrCfg.IsAtlas())//图集
            {
                // The atlas comes from the main object of the task's bundle. If the task is null
                // or no UIAtlas is found, the sprite stays hidden with no atlas.
                SvrTitleSp.atlas = null;
                if (null != task)
                {
                    SvrTitleSp.atlas = null;
                    if (null != task)
                    {
                        var obj = task.m_ABLoader.bundleInfo.mainObject as GameObject;
                        if (null != obj)
                        {
                            var atlas = obj.GetComponent<UIAtlas>();
                            if (null != atlas)
                            {
                                // The depth is one below the server name label, so the name draws
                                // over the title.
                                SvrTitleSp.depth = this.m_serverNameLabel.depth - 1;
                                SvrTitleSp.atlas = atlas;
                                SvrTitleSp.spriteName = svrCfg.Pargma2;
                                UIChecker.SetActive(SvrTitleSp.gameObject, true);
                            }
                        }
                    }
                }
            }
            else if (svrCfg.IsAtlasAni())//动图集
            {
                SvrTitleSp.atlas = null;
                if (null != task)
                {
                    var obj = task.m_ABLoader.bundleInfo.mainObject as GameObject;
                    if (null != obj)
                    {
                        var atlas = obj.GetComponent<UIAtlas>();
                        if (null != atlas)
                        {
                            SvrTitleSp.atlas = atlas;
                            SvrTitleSp.spriteName = svrCfg.Pargma2;
                            UIChecker.SetActive(SvrTitleSp.gameObject, true);

                            // The animated kind also adds a UISpriteAnimation, enabled with the
                            // sprite name as frame prefix.
                            var ani = NGUITools.GetAndAddComponent<UISpriteAnimation>(SvrTitleSp);
                            if (null != ani)
                            {
                                ani.namePrefix = svrCfg.Pargma2;
                                ani.enabled = true;
                            }
                        }
                    }
                }
            }
            // Size and position from the config are applied after the branch, even before a
            // package texture has finished loading.
            if (svrCfg.IsCDNTex() || svrCfg.IsPkgTex())
            {
                SvrTitleTex.width = svrCfg.Width;
                SvrTitleTex.height = svrCfg.Height;
                SvrTitleTex.transform.localPosition = new Vector3(svrCfg.X, svrCfg.Y, svrCfg.Z);
            }
            else if (svrCfg.IsAtlas() || svrCfg.IsAtlasAni())
            {
                SvrTitleSp.width = svrCfg.Width;
                SvrTitleSp.height = svrCfg.Height;
                SvrTitleSp.transform.localPosition = new Vector3(svrCfg.X, svrCfg.Y, svrCfg.Z);
            }
        }
    }
}
