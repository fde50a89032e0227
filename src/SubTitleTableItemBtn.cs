/*
 * Renders one title entry in a list, switching between owned and unowned looks and between
 * selected and normal looks. Init binds a title row or none, then either fills four copies of the
 * name label or shows an image name with an optional sprite animation, and hooks the click
 * handler. The Owned and Selected setters toggle the matching objects afterwards; Selected reads
 * Owned to choose which group to change, so ownership should be set first. A red point shows when
 * the backpack holds items whose data id equals the title id.
 */
using Garrevex;
using UnityEngine;

public class SubTitleTableItemBtn : ComponentBase
{
    public GameObject m_wareFlag;

    public GameObject m_ownedObj;

    public GameObject m_unOwnedObj;

    public GameObject m_ownedSelectedObj;

    public GameObject m_unOwnedSelectedObj;

    public UILabel m_ownedNormalNameLabel;

    public UILabel m_unownedNormalNameLabel;

    public UILabel m_ownedSelectedNameLabel;

    public UILabel m_unownedSelectedNameLabel;

    public GrayUISprite m_imageNameSprite;

    public GameObject m_effectPoint;

    public GameObject m_newIcon;

    /// <summary>
    /// Null stands for the entry meaning no title.
    /// </summary>
    public Tab_TitleBase m_tb;

    public UISpriteAnimation m_effectAnimation;

    public UISprite m_effectSprite;
    private GameObject m_RedPoint;

    /// <summary>
    /// Last animation prefix applied, so the atlas and prefix are reassigned only when the effect
    /// changes.
    /// </summary>
    private string effectName = "";

    private bool m_owned;

    private bool m_selected;

    public int MainClassId { get; set; }
    
    public int SubClassId { get; set; }

    public int Index { get; set; }

    public WELTATROTitleUnitData Data { get; set; }

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        // Fifteen slots are read by position; reordering the prefab's attribute list changes which
        // object each field receives.
        AttributeList attributes = GetAttrList();
        m_wareFlag = attributes.m_lstGameObj[0];
        m_ownedObj = attributes.m_lstGameObj[1];
        m_unOwnedObj = attributes.m_lstGameObj[2];
        m_ownedSelectedObj = attributes.m_lstGameObj[3];
        m_unOwnedSelectedObj = attributes.m_lstGameObj[4];
        m_ownedNormalNameLabel = attributes.m_lstGameObj[5].GetComponent<UILabel>();
        m_unownedNormalNameLabel = attributes.m_lstGameObj[6].GetComponent<UILabel>();
        m_ownedSelectedNameLabel = attributes.m_lstGameObj[7].GetComponent<UILabel>();
        m_unownedSelectedNameLabel = attributes.m_lstGameObj[8].GetComponent<UILabel>();
        m_imageNameSprite = attributes.m_lstGameObj[9].GetComponent<GrayUISprite>();
        m_effectPoint = attributes.m_lstGameObj[10];
        m_newIcon = attributes.m_lstGameObj[11];
        m_effectAnimation = attributes.m_lstGameObj[12].GetComponent<UISpriteAnimation>();
        m_effectSprite = attributes.m_lstGameObj[13].GetComponent<UISprite>();
        m_RedPoint = attributes.m_lstGameObj[14];
    }

    public void Init(int index, Tab_TitleBase tb, UIEventListener.VoidDelegate onClick)
    {
        Index = index;
        m_tb = tb;
        // These resets run after m_tb is assigned, so the setters test the new title's Type; the
        // label visibility they set is overwritten further down.
        Owned = false;
        Selected = false;
        m_effectPoint.SetActive(false);
        if (tb != null)
        {
            // For this one title id, and only while it is worn, the name is built from the guild
            // name and position instead of the table name.
            if (tb.ID == 130000001 && GameManager.gameManager.PlayerDataPool.HonorData.CurrentTitleId == tb.ID)//特殊处理
            {
                int position = GameManager.gameManager.PlayerDataPool.GuildPosition;
                m_ownedNormalNameLabel.text = GameManager.gameManager.PlayerDataPool.HonorData.MakeGuildTitleName(GameManager.gameManager.PlayerDataPool.GuildName, position);
            }
            else
            {
                m_ownedNormalNameLabel.text = tb.Name;
            }
            
            m_wareFlag.SetActive(GameManager.gameManager.PlayerDataPool.HonorData.CurrentTitleId == tb.ID);
            UIManager.Set1stLevelUILabelColorByQuality(m_ownedNormalNameLabel, tb.Quality);
        }
        else
        {
            m_wareFlag.SetActive(false);
            m_ownedNormalNameLabel.text = StrDictionary.GetClientDictionaryString(1667028); //无称号
        }
        
        // Text-named titles use the owned-normal label as the source, copying its text and colour
        // to the other three and activating all four while hiding the image; other types hide the
        // text and show the icon.
        if (m_tb == null || m_tb.Type == 0)
        {
            m_unownedSelectedNameLabel.text = m_ownedNormalNameLabel.text;
            m_unownedNormalNameLabel.text = m_ownedNormalNameLabel.text;
            m_ownedSelectedNameLabel.text = m_ownedNormalNameLabel.text;
            m_unownedSelectedNameLabel.color = m_ownedNormalNameLabel.color;
            m_unownedNormalNameLabel.color = m_ownedNormalNameLabel.color;
            m_ownedSelectedNameLabel.color = m_ownedNormalNameLabel.color;

            m_unownedSelectedNameLabel.gameObject.SetActive(true);
            m_unownedNormalNameLabel.gameObject.SetActive(true);
            m_ownedSelectedNameLabel.gameObject.SetActive(true);
            m_ownedNormalNameLabel.gameObject.SetActive(true);
            m_imageNameSprite.gameObject.SetActive(false);
        }
        else
        {
            m_imageNameSprite.spriteName = m_tb.Icon;
            m_unownedSelectedNameLabel.gameObject.SetActive(false);
            m_unownedNormalNameLabel.gameObject.SetActive(false);
            m_ownedSelectedNameLabel.gameObject.SetActive(false);
            m_ownedNormalNameLabel.gameObject.SetActive(false);
            m_imageNameSprite.gameObject.SetActive(true);
            if (!string.IsNullOrEmpty(m_tb.EffectName))
            {
                // Reusing this item for a title with the same effect skips reassigning the atlas
                // and prefix.
                if (effectName != m_tb.EffectName)
                {
                    UIManager.SetTitleAtlas(m_effectSprite, m_tb.AtlasId);
                    m_effectAnimation.namePrefix = m_tb.EffectName;
                    effectName = m_tb.EffectName;
                }
                m_effectPoint.SetActive(true);
            }
            else
            {
                m_effectPoint.SetActive(false);
            }
        }

        
        // Assignment replaces any earlier handler, so a reused item does not stack callbacks.
        UIEventListener.Get(gameObject).onClick = onClick;
        UpdateSubRedPoint();
    }

    public bool Selected
    {
        get { return m_selected; }
        set
        {
            m_selected = value;
            // Only the current ownership group's selected frame follows the flag, and the other
            // group's frame is forced off; text labels swap only for text-named titles, so owned
            // plus selected shows the owned-selected label and hides the owned-normal one.
            if (Owned)
            {
                m_ownedSelectedObj.SetActive(m_selected);
                m_unOwnedSelectedObj.SetActive(false);
                if (m_tb == null || m_tb.Type == 0)
                {
                    m_ownedSelectedNameLabel.gameObject.SetActive(m_selected);
                    m_ownedNormalNameLabel.gameObject.SetActive(!m_selected);
                }
                   
            }
            else
            {
                m_unOwnedSelectedObj.SetActive(m_selected);
                m_ownedSelectedObj.SetActive(false);
                if (m_tb == null || m_tb.Type == 0)
                {
                    m_unownedSelectedNameLabel.gameObject.SetActive(m_selected);
                    m_unownedNormalNameLabel.gameObject.SetActive(!m_selected);
                }
            }
        }
    }

    public bool Owned
    {
        get { return m_owned; }
        set
        {
            m_owned = value;
            m_ownedObj.SetActive(m_owned);
            m_unOwnedObj.SetActive(!m_owned);
            // Unowned titles are grayed and lose their effect; owned titles with an effect hide
            // the static image and show the animated effect point instead.
            if (!m_owned)
            {
                m_imageNameSprite.SetGray();
                m_effectPoint.SetActive(false);
            }
            else
            {
                m_imageNameSprite.ClearGray();
                if (m_tb != null && !string.IsNullOrEmpty(m_tb.EffectName))
                {
                    m_imageNameSprite.gameObject.SetActive(false);
                    m_effectPoint.SetActive(true);
                }
                else
                {
                    m_effectPoint.SetActive(false);
                }
            }
        }
    }

    public void ShowRedPoint(bool isShow)
    {
        // Drives the new icon, separate from m_RedPoint, which UpdateSubRedPoint controls.
        m_newIcon.SetActive(isShow);
    }
    
    /// <summary>
    ///  三级称号拥有的时候，有道具才显示红点
    /// </summary>
    public void UpdateSubRedPoint()
    {
        // The no-title entry keeps whatever red-point state it already had.
        if (m_tb == null)
        {
            return;
        }
        // The title id doubles as the item data id; any count above zero shows the point.
        int itemNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_tb.ID);
        m_RedPoint.gameObject.SetActive(itemNum > 0);
    }
}
