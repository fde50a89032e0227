/*
 * A popup that lists card names, each colored by quality, under a title and a message. Confirming
 * closes it with an animation. When the list is not empty, it also returns to the card main panel,
 * switches the card game panel to the points shop tab, and leaves the star picture id in
 * CardGameData for the shop. The mask, cancel and close buttons only close it.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class CardShortageMessageBox : ComponentBase
{
    public UILabel m_titleLabel;
    public UILabel m_contentLabel;
    public UIScrollView m_scrollView;

    public GameObject m_prfbCardName;
    public UIGrid m_grid;

    private GameObject itemRoot01;

    private ListStarPictureInfo m_lspi;
    private List<ListCardInfo> m_cardList;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList listPrepeb = GetAttrList();

        m_titleLabel = listPrepeb.m_lstGameObj[0].GetComponent<UILabel>();
        m_contentLabel = listPrepeb.m_lstGameObj[1].GetComponent<UILabel>();
        m_scrollView = listPrepeb.m_lstGameObj[2].GetComponent<UIScrollView>();

        m_prfbCardName = listPrepeb.m_lstGameObj[3];
        m_grid = listPrepeb.m_lstGameObj[4].GetComponent<UIGrid>();

        if (null == itemRoot01)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        // Objects 5 to 8 are the mask, OK, cancel and close buttons, in that order.
        listPrepeb.m_lstGameObj[5].GetComponent<UIButton>().onClick.Add(new EventDelegate(MaskLayerOnClick));
        listPrepeb.m_lstGameObj[6].GetComponent<UIButton>().onClick.Add(new EventDelegate(OkBtnOnClick));
        listPrepeb.m_lstGameObj[7].GetComponent<UIButton>().onClick.Add(new EventDelegate(CancleBtnOnClick));
        listPrepeb.m_lstGameObj[8].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseBtnOnClick));
    }

    public void Init(ListStarPictureInfo lspi, string title, string content, List<ListCardInfo> list)
    {
        m_lspi = lspi;
        m_cardList = list;

        m_titleLabel.text = title;
        m_contentLabel.text = content;

        // Previous entries are hidden before new ones are fetched, so a null list leaves the grid
        // empty.
        NGUITools.HideChildren(m_grid, itemRoot01, 0);
        if(null != list)
        {
            CardNameTableItem cardNameTableItemSc;
            GameObject itemObj;
            Tab_CardBase vCardBase;

            for (int i = 0; i < list.Count; i++)
            {
                itemObj = NGUITools.GetChild(m_grid.gameObject, itemRoot01, m_prfbCardName);
                cardNameTableItemSc = CheckAndAddComp<CardNameTableItem>(itemObj);
                if (null != cardNameTableItemSc)
                {
                    // Names and quality come from Tab_CardBase, looked up by each ListCardInfo id.
                    vCardBase = DataInstance<Tab_CardBase>.Instance.GetDataById(list[i].Id);
                    cardNameTableItemSc.m_nameLabel.text = vCardBase.CardName;
                    UIManager.SetLabelColorByQuality(cardNameTableItemSc.m_nameLabel, vCardBase.Quality);
                }
            }
        }

        m_grid.RepositionNow = true;
        m_scrollView.ResetPosition();
    }

    public void GoToCardShopBtnOnClick()
    {
        if (m_cardList == null)
        {
            return;
        }

        // Nothing happens for a null or empty list, so the shop is offered only when cards are
        // listed.
        if (0 >= m_cardList.Count)
        {
            return;
        }

        // The set-tab event reaches CardGamePanel.SwitchTab with 2, the points shop. The shop
        // fields in CardGameData are written only after both events have fired.
        CEventManager.Instance.FireEvent(EEventType.Event_GetBackToCardMainPanel);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_SetCardGamePanelTab, (int)CardGamePanel.TabType.JiFenTab);
        OnShowShopPanel();
    }

    private void OnShowShopPanel()
    {
        GameManager.gameManager.PlayerDataPool.CardGameData.GoToCardShopType = CardGameData.eGoToCardShopType.FromStarPictureTab;
        GameManager.gameManager.PlayerDataPool.CardGameData.ShouldOpenPanel = true;
        // m_lspi must have been set by Init with a non-null value before a confirm with a
        // non-empty list reaches this point.
        GameManager.gameManager.PlayerDataPool.CardGameData.OpenPanelForStarPictureId = m_lspi.m_starPictureId;
    }

    public void OkBtnOnClick()
    {
        // The close starts first, and its animation callback later deactivates the object; the
        // shop jump runs right after, without waiting.
        CloseBtnOnClick();
        GoToCardShopBtnOnClick();
    }


    public void CancleBtnOnClick()
    {
        CloseBtnOnClick();
    }

    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        UIAnimationUtil.CommonCloseUI(this.gameObject, OnCloseFinished);
    }
    /// <summary>
    /// 界面关闭之后
    /// </summary>
    private void OnCloseFinished()
    {
        gameObject.SetActive(false);
    }


    public void MaskLayerOnClick()
    {
        CloseBtnOnClick();
    }
}
