/*
 * Caches references to a gift pack entry's child widgets so other code can fill them. Awake reads
 * ten attribute-list entries and locates labels and sprites by fixed child paths under the first
 * three. The red point is hidden at bind time. No other behaviour is defined.
 */
using UnityEngine;
using System.Collections.Generic;

public class GiftPackItem : ComponentBase
{
    /// <summary>
    /// These objects come from attribute-list entries 0 to 9. The labels and sprites below are
    /// found by paths under them.
    /// </summary>
    public GameObject m_BaseInfo;
    public GameObject m_PriceInfo;
    public GameObject m_LimitInfo;
    public GameObject m_Sprite;

    public GameObject m_Xin;

    public GameObject m_RedPoint;

    public GameObject m_OtherLable;


    public GameObject m_Click;

    public GameObject m_SmallPanel;

    public GameObject m_SquareItem;

    public GameObject m_PriPrice;


    public UILabel m_BaseName;

    /// <summary>
    /// All found under m_PriceInfo. The old and now price labels and the description sit under its
    /// "Price" child.
    /// </summary>
    public UILabel m_PriLim_1;
    public UILabel m_PriLim_2;
    public UILabel m_PriDisLab;
    public UILabel m_PriPriOld;
    public UILabel m_PriPriNow;
    public UILabel m_PriPriDes;

    public UILabel m_LimLab;
    public UILabel m_OtherLab;



    public UISprite m_PriDiscount;
    public UISprite m_BaeIcon;
    public UISprite m_PriPriOldSpr;

    public UISprite m_LimBg;

    public UITable m_PriTable;

    public override void Awake()
    {
        // The list needs at least ten entries in this order, or the indexing throws.
        List<GameObject> attrList = GetAttrList().m_lstGameObj;

        m_BaseInfo = attrList[0];
        // Transform.Find returns null for a missing path, and the GetComponent call on it then
        // throws, so these child names must match the prefab.
        m_BaseName = m_BaseInfo.transform.Find("Name").GetComponent<UILabel>();
        m_BaeIcon = m_BaseInfo.transform.Find("Icon").GetComponent<UISprite>();

        m_PriceInfo = attrList[1];
        // The same "Price" child is kept both as a GameObject and as its UITable.
        m_PriPrice = m_PriceInfo.transform.Find("Price").gameObject;
        m_PriTable = m_PriceInfo.transform.Find("Price").GetComponent<UITable>();

        m_PriLim_1 = m_PriceInfo.transform.Find("LimitNum_1").GetComponent<UILabel>();
        m_PriLim_2 = m_PriceInfo.transform.Find("LimitNum_2").GetComponent<UILabel>();
        m_PriDiscount = m_PriceInfo.transform.Find("DisCount").GetComponent<UISprite>();
        // The discount label sits under the DisCount sprite, not directly under the price info.
        m_PriDisLab = m_PriceInfo.transform.Find("DisCount/Label").GetComponent<UILabel>();

        m_PriPriOld = m_PriceInfo.transform.Find("Price/OldLabel").GetComponent<UILabel>();
        m_PriPriNow = m_PriceInfo.transform.Find("Price/NowLabel").GetComponent<UILabel>();
        m_PriPriDes = m_PriceInfo.transform.Find("Price/NowDes").GetComponent<UILabel>();
        // The strike sprite is nested under the old price label.
        m_PriPriOldSpr = m_PriceInfo.transform.Find("Price/OldLabel/OldSprite").GetComponent<UISprite>();
        

        m_LimitInfo = attrList[2];
        m_LimLab = m_LimitInfo.transform.Find("Label").GetComponent<UILabel>();
        m_LimBg = m_LimitInfo.transform.Find("Bg").GetComponent<UISprite>();

        m_Sprite = attrList[3];
        m_Xin = attrList[4];
        // The red point stays hidden until something enables it.
        m_RedPoint = attrList[5];m_RedPoint.SetActive(false);

        m_OtherLable = attrList[6];
        // The label component sits on the attribute object itself, not on a child.
        m_OtherLab = m_OtherLable.GetComponent<UILabel>();



        m_Click = attrList[7];


        m_SmallPanel = attrList[8];

         m_SquareItem = attrList[9];

    }

}
