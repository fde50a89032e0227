/*
 * Shows one server entry in a world-server list and opens a positioned tip when the entry is
 * clicked. Awake binds fixed attribute-list slots to the widgets and hooks the button. IniteItem,
 * or SetNullData for a null entry, then fills the widgets and sets m_Data. ItemBtnOnClick reads
 * m_Data and the icon's position to place the TipWorldServer panel. Until IniteItem has been given
 * a non-null entry, a click only plays the sound.
 */
using Garrevex;
using UnityEngine;

public class OtherWorldItem : ComponentBase
{
    public GrayUISprite m_ServerIcon;
    public GameObject m_RankNum;
    public UILabel m_ServerName;
    public GameObject m_ServerStateRoot;
    public GameObject m_RuQinObj;
    public UILabel m_OtherState;
    public UISprite m_BgIcon;

    private WorldServerInfo m_Data;
    /// <summary>
    /// Rank badge sprites indexed by RankNum 0 to 2. IniteItem reads this array only when RankNum
    /// is below 3.
    /// </summary>
    private string[] m_RanIcons = new string[] { "WorldServer_17", "WorldServer_18", "WorldServer_19", };
    /// <summary>
    /// Background sprites: entries 0 to 2 go with the top three ranks, and entry 3 is used for
    /// every other rank and for empty slots.
    /// </summary>
    private string[] m_BgIcons = new string[] { "WorldServer_10", "WorldServer_11", "WorldServer_12", "WorldServer_13" };
    public override void Awake()
    {
        // The slot order is fixed: GameObject slots 0 to 6 and button slot 0 must match the
        // prefab's attribute list.
        AttributeList attr_list = GetAttrList();
        this.m_ServerIcon = attr_list.m_lstGameObj[0].GetComponent<GrayUISprite>();
        this.m_RankNum = attr_list.m_lstGameObj[1];
        this.m_ServerName = attr_list.m_lstGameObj[2].GetComponent<UILabel>();
        this.m_ServerStateRoot = attr_list.m_lstGameObj[3];
        this.m_RuQinObj = attr_list.m_lstGameObj[4];
        this.m_OtherState = attr_list.m_lstGameObj[5].GetComponent<UILabel>();
        this.m_BgIcon = attr_list.m_lstGameObj[6].GetComponent<UISprite>();
        attr_list.m_lstUIButton[0].onClick.Add(new EventDelegate(ItemBtnOnClick));
    }

    public override void OnDestroy()
    {
        this.m_ServerIcon = null;
        this.m_RankNum = null;
        this.m_ServerName = null;
        this.m_ServerStateRoot = null;
        this.m_RuQinObj = null;
        this.m_OtherState = null;
        this.m_BgIcon = null;
        this.m_Data = null;
    }

    public void IniteItem(WorldServerInfo vInfo,string strIcon)
    {
        // The icon sprite is set before the null check, so an empty slot still shows the given
        // icon, which SetNullData then grays.
        this.m_ServerIcon.spriteName = strIcon;
        if (vInfo == null)
        {
            this.SetNullData();
            return;
        }
        this.m_Data = vInfo;
        this.m_ServerIcon.SetNormal();
        this.m_ServerName.text = this.m_Data.ServerName;
        this.m_ServerStateRoot.SetActive(false);

        // For example, RankNum 0 shows the first badge and first background, while RankNum 5 hides
        // the badge and uses the fourth background.
        if (vInfo.RankNum < 3)
        {
            this.m_RankNum.SetActive(true);
            this.m_RankNum.GetComponent<UISprite>().spriteName = m_RanIcons[vInfo.RankNum];
            this.m_BgIcon.spriteName = m_BgIcons[vInfo.RankNum];
        }
        else
        {
            this.m_RankNum.SetActive(false);
            this.m_BgIcon.spriteName = m_BgIcons[3];
        }

        this.m_ServerStateRoot.SetActive(true);
        this.m_RuQinObj.SetActive(false);
        this.m_OtherState.gameObject.SetActive(false);
        
        // The extra state label is shown only when the entry's InternalIp equals InternalServerIp
        // in the game's server config.
        if (vInfo.InternalIp == GameManager.gameManager.ServerCfg.InternalServerIp)
        {
            this.m_OtherState.gameObject.SetActive(true);
            this.m_OtherState.text = StrDictionary.GetClientDictionaryString(1662470);
        }
    }

    public void SetNullData()
    {
        this.m_Data = null;
        this.m_ServerIcon.SetGray();
        this.m_ServerName.text = string.Empty;
        this.m_RankNum.SetActive(false);
        this.m_ServerStateRoot.SetActive(false);
        this.m_BgIcon.spriteName = m_BgIcons[3];
    }
    public void ItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUISoundId.UI_System_ClickBtn, 1);
        // The click sound plays first; clicks on an inactive item or an empty slot then stop here.
        if (!this.gameObject.activeSelf)
        {
            return;
        }
        if (this.m_Data == null)
        {
            return;
        }
        bool bIsRight = false;
        // The icon's size in UI-root units is its widget size times its local scale, and its
        // position is converted into the first UIRoot's local space.
        float width = this.m_ServerIcon.width * this.m_ServerIcon.transform.localScale.x;
        float height = this.m_ServerIcon.height * this.m_ServerIcon.transform.localScale.y;
        Vector3 vPos = UIRoot.list[0].transform.InverseTransformPoint(this.m_ServerIcon.transform.position);
        // The tip anchors on the icon's inner edge. An icon right of the root centre (x > 0)
        // anchors on its left edge with bIsRight false; otherwise it anchors on its right edge
        // with bIsRight true. For example, width 100 at x 200 gives x 150. The y value then moves
        // up to the icon's top edge.
        if (vPos.x > 0)
        {
            vPos.x -= width / 2;
            bIsRight = false;
        }
        else
        {
            vPos.x += width / 2;
            bIsRight = true;
        }
        vPos.y += height / 2;
        // The callback runs after the tip UI loads and captures vPos and bIsRight. m_Data is read
        // as a field at that moment, not at click time.
        UIManager.ShowUI((int)EUIINDEX.TipWorldServer, (bool bSucc, object[] vParam) =>
        {
            GameObject vUIObj = UIManager.GetUIByUIInfo((int)EUIINDEX.TipWorldServer);
            if (vUIObj != null)
            {
                TipWorldServer vComp = this.CheckAndAddComp<TipWorldServer>(vUIObj);
                if (vComp != null)
                {
                    vComp.InitPanel(vPos, bIsRight, m_Data);
                }
            }
        });

    }
}
