/*
 * Shows one wish announcement as NGUI rich text with two links, one for the player and one for the
 * item won, and handles taps on them. InitNotice builds both links, keeps them for later position
 * lookups, and records the label height for the container. NoticeBtnOnClick finds the tapped link,
 * then either opens the own role panel, asks the server for another player's info, or shows item
 * tips beside the link.
 */
using Garrevex;
using System.Text;
using UnityEngine;

class StarWishNoticeItem : ComponentBase
{
    private UILabel m_NoticeLabel;       //公告Label
    /// <summary>
    /// Set at the end of InitNotice from the label height; it keeps its previous value when
    /// InitNotice returns early.
    /// </summary>
    public int Height;      //公告高度(用于计算容器高度)
    private string m_Url1;
    private string m_Url2;

    public override void Awake()
    {
        InitAttribute();
        OnEnable();
    }

    private void InitAttribute()
    {
        m_NoticeLabel = transform.Find("Label").GetComponent<UILabel>();
        EventDelegate.Add(m_NoticeLabel.GetComponent<UIButton>().onClick, NoticeBtnOnClick);
    }

    public void InitNotice(StarWishNotice vNotice)
    {
        // The number after "url=" is the link type that NoticeBtnOnClick parses from before the
        // underscore. For example, guid 123 yields "[url=0_123][u]" + name + "[/u][/url]".
        StringBuilder sb = MyStrBuilder.Get();
        sb.Append("[url=0_");
        sb.Append(vNotice.UserGuid);
        sb.Append("][u]");
        sb.Append(vNotice.UserName);
        sb.Append("[/u][/url]");
        string PlayerLink = sb.ToString();
        MyStrBuilder.Recycle(sb);

        m_Url1 = PlayerLink;

        string itemLink = "";
        int nColorIndex = -1;
        string strItemName;
        Games.Item.ItemTool.GetItemNameAndQuality(vNotice.ItemId, out strItemName, out nColorIndex);
        // With no item name or quality the method stops here, so the label text, m_Url2 and Height
        // all keep their previous values.
        if (nColorIndex < 0 || string.IsNullOrEmpty(strItemName))
        {
            return;
        }
        sb = MyStrBuilder.Get();
        // Example: item 42 won three times yields "[url=1_42]" + quality color + "[" + name +
        // "]*3[/url]".
        sb.Append("[url=1_");
        sb.Append(vNotice.ItemId);
        sb.Append("]");
        sb.Append(ColorManager.ItemQualityColor[nColorIndex]);
        sb.Append("[");
        sb.Append(strItemName);
        sb.Append("]*");
        sb.Append(vNotice.ItemCount);
        sb.Append("[/url]");
        itemLink = sb.ToString();
        MyStrBuilder.Recycle(sb);

        m_Url2 = itemLink;

        string message = StrDictionary.GetClientDictionaryString(30005000, PlayerLink, itemLink);
        m_NoticeLabel.text = message;

        Height = m_NoticeLabel.height;
    }


    public void NoticeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        Vector3 worldPos = UICamera.lastWorldPosition;
        // Looks up the link under the last touch point; a tap outside any link returns after the
        // sound has played.
        string strUrl = m_NoticeLabel.GetUrlAtPosition(worldPos);
        Vector3 myPos = Vector3.zero;
        bool isLefttSide = false;
        if (string.IsNullOrEmpty(strUrl)) return;
        string[] vUrl = strUrl.Split('_');
        int nUrlType = int.Parse(vUrl[0]);
        long nPlayerGuid = -1;
        int itemId = -1;
        Games.Item.CItem itemObj = null;
        //点击超链接的处理
        switch (nUrlType)
        {

            //玩家
            case (int)EChatUrlType.Player:
                {
                    nPlayerGuid = long.Parse(vUrl[1]);

                    if (ObjManager.Instance.MainPlayer.GUID == nPlayerGuid)   //打开自己的信息面板
                    {
                        UIManager.AddCacheUIInfoToUI(UIInfo.RoleInfoPanel);
                        UIManager.ShowUI(UIInfo.RoleInfoPanel);
                    }
                    else  //打开其他人的基本信息面板
                    {
                        // The link's position inside the label is moved into the local space of
                        // the first UI root. It is stored in ChatUrlPosition after the info
                        // request is sent.
                        ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url1, out myPos, false);
                        myPos = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(myPos));
                        CG_CheckOtherPlayerInfo msg = new CG_CheckOtherPlayerInfo();
                        msg.Guid = nPlayerGuid;
                        NetworkSystem.Instance.SendMessage(msg);
                        GameManager.gameManager.PlayerDataPool.ChatUrlPosition = myPos;
                    }
                }
                break;

            //物品
            case (int)EChatUrlType.Item:
                {
                    ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url2, out myPos, false);
                    myPos = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(myPos));
                    itemId = int.Parse(vUrl[1]);
                    EItemClass dataItem = Games.Item.ItemTool.GetItemClass(itemId);

                    // isLefttSide is true when the link lies at x 0 or left of it; for example, x
                    // -120 gives true and x 80 gives false.
                    isLefttSide = (myPos.x > 0f ? 0 : 1) != 0;
                    itemObj = new Games.Item.CItem();
                    itemObj.ItemId = itemId;

                    // An item with an equipment attribute table gets equipment tips; any other
                    // item gets common item tips.
                    if (itemObj.GetEquipAttrTab != null)
                    {
                        Singleton<TipsManager>.Instance.ShowCommonEquipTips(myPos, isLefttSide, itemObj, false, null, false);
                    }
                    else
                    {
                        Singleton<TipsManager>.Instance.ShowCommonItemTips(itemObj, isLefttSide, myPos, false, false, -1, null);
                    }
                }
                break;

            default:
                break;
        }
    }
}
