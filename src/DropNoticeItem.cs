/*
 * Renders one row of a drop-notice list and handles clicks on it. The two InitNotice methods turn
 * a DropItemNotice into UILabel markup with clickable [url=type_id] spans for the player and the
 * item, and keep those spans in m_Url1 and m_Url2. On a click, NoticeBtnOnClick reads the url
 * under the last touch and splits its numeric type from its id. It then opens the local player's
 * own panel, sends a request to the server, or shows an item tip anchored near the clicked span.
 * InitNotice emits url types 0–2 and InitNotice_Other emits 3–5, so the switch must keep matching
 * those prefixes.
 */
using System.Text;
using UnityEngine;
using Garrevex;
using Games.LogicObj;
using Games.Item;
using System;

/// <summary>
/// One component per list row; the fields hold only what the latest InitNotice or InitNotice_Other
/// call wrote, so a reused row shows and links the newest notice.
/// </summary>
public class DropNoticeItem : ComponentBase
{
    /// <summary>
    /// Background toggled per row index to stripe the list.
    /// </summary>
    private GameObject m_BgIcon = null;
    private UILabel m_NoticeLabel = null;
    /// <summary>
    /// Shown only when the notice is passed in with bIsTop set.
    /// </summary>
    private GameObject m_Top = null;

    // 公告中的跳转链接
    private string m_Url1;
    /// <summary>
    /// Full item link markup; the click handler searches the label text for it to place the tip.
    /// </summary>
    private string m_Url2;

    /// <summary>
    /// InitAttribute has to run before anything else reads the child references, so it comes first
    /// here.
    /// </summary>
    public override void Awake()
    {
        InitAttribute();
        OnEnable();
    }

    private void InitAttribute()
    {
        // Transform.Find returns null for a missing child, so the prefab must have children named
        // Bg, Label and Top, and Label must carry a UIButton, or this throws.
        m_BgIcon = this.transform.Find("Bg").gameObject;
        m_NoticeLabel = transform.Find("Label").GetComponent<UILabel>();
        m_Top = transform.Find("Top").gameObject;
        // Registered once per instance because Awake runs once, so the handler is not added twice.
        EventDelegate.Add(m_NoticeLabel.GetComponent<UIButton>().onClick, NoticeBtnOnClick);
    }

    /// <summary>
    /// 物品，装备公告
    /// </summary>
    public void InitNotice(DropItemNotice vNotice, bool bIsTop, int nIndex)
    {
        // Even indexes show the background: 0, 2 and 4 get it, 1 and 3 do not.
        m_BgIcon.SetActive(nIndex % 2 == 0);
        m_Top.SetActive(bIsTop);
        // The DateTime(long) constructor reads Time as ticks of 100 ns counted from 0001-01-01.
        DateTime tempTime = new DateTime(vNotice.Time);

        // Type 0 link carrying the player guid; case 0 of the click handler parses it back as a
        // long.
        m_Url1 = string.Format("[url=0_{0}][{1}][/url]", vNotice.UserGuid, vNotice.UserName);

        string scenceName = "";
        // A scene id with no table row leaves the scene name empty instead of failing.
        Tab_SceneClass theSceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(vNotice.SceneId);
        if (theSceneClass != null)
        {
            scenceName = theSceneClass.Name;
        }
        string monsterName = vNotice.MonsterName;
        string dropNumStr = vNotice.ItemCount.ToString() ?? "";
        string itemNameStr = "";
        int itemQuality = -1;
        string itemName = null;
        // Unknown items come back with a negative quality or an empty name.
        ItemTool.GetItemNameAndQuality(vNotice.ItemId, out itemName, out itemQuality);
        // Unknown items clear the label text and m_Url2 left from the previous notice,
        // since this row can be reused for another notice.
        if (itemQuality < 0 || string.IsNullOrEmpty(itemName))
        {
            m_Url2 = "";
            m_NoticeLabel.text = "";
            return;
        }
        // 物品
        if (vNotice.DropType == 0)
        {
            // Type 1 link carries the static ItemId. The quality indexes ItemQualityColor, so it
            // must be inside that array. The trailing [FBFFFF] restores the base text colour.
            itemNameStr = $"[url=1_{vNotice.ItemId}]{ColorManager.ItemQualityColor[itemQuality]}[{itemName}][/url][FBFFFF]";
        }
        else if (vNotice.DropType == 1)
        {
            // DropType 1 and 2 both emit type 2 links carrying FindID, so clicking asks the server
            // about that specific drop.
            itemNameStr = $"[url=2_{vNotice.FindID}]{ColorManager.ItemQualityColor[itemQuality]}[{itemName}][/url][FBFFFF]";
        }
        // 装备
        else if (vNotice.DropType == 2)
        {
            // Equipment drops the trailing colour reset, and ChatTool.SetTextColor wraps the whole
            // span in UITextColor[0] instead.
            itemNameStr = $"[url=2_{vNotice.FindID}]{ColorManager.ItemQualityColor[itemQuality]}[{itemName}][/url]";
            itemNameStr = ChatTool.SetTextColor(ColorManager.UITextColor[0], itemNameStr);
        }

        // A DropType other than 0, 1 or 2 leaves itemNameStr empty, so the notice still shows,
        // with a blank item and an empty m_Url2.
        m_Url2 = itemNameStr;

        // The tag, the CJK text and [-] sit inside the format string, where DateTime formatting
        // copies them literally, so they make a colour-tagged span between the date and the time
        // and another after the time.
        string str = $"[FBFFFF]{tempTime.ToString("yyyy-MM-dd[00000000]間距[-]HH:mm:ss")}[00000000]間距[-]";

        // JieYuan items use dictionary text 35060 and all others use 35030. Both get the same five
        // arguments in this order: player link, scene, monster, count, item link.
        if (Games.Item.ItemTool.GetItemClass(vNotice.ItemId) == EItemClass.EItem_JieYuan)
            str += $"{StrDictionary.GetClientDictionaryString(35060, $"{m_Url1}", $"{scenceName}", $"{monsterName}", $"{dropNumStr}", $"{itemNameStr}")}";
        else
            str += $"{StrDictionary.GetClientDictionaryString(35030, $"{m_Url1}", $"{scenceName}", $"{monsterName}", $"{dropNumStr}", $"{itemNameStr}")}";

        m_NoticeLabel.text = str;
    }

    /// <summary>
    /// 其他类型公告
    /// </summary>
    public void InitNotice_Other(DropItemNotice vNotice, bool bIsTop, int nIndex)
    {
        // Same striping and top marker rule as InitNotice.
        m_BgIcon.SetActive(nIndex % 2 == 0);
        m_Top.SetActive(bIsTop);
        DateTime tempTime = new DateTime(vNotice.Time);

        StringBuilder tempBuilder = new StringBuilder();

        tempBuilder.Append("[FBFFFF]");
        // Unlike InitNotice, only a plain space separates the date and time, and one more space
        // comes before the message.
        tempBuilder.Append(tempTime.ToString("yyyy-MM-dd HH:mm:ss"));
        string timeStr = tempBuilder.ToString();
        tempBuilder.Clear();

        // Type 3 player link; it is also stored in m_Url1 so the click handler can find its
        // position.
        tempBuilder.Append("[url=3_");
        tempBuilder.Append(vNotice.UserGuid);
        tempBuilder.Append("][");
        tempBuilder.Append(vNotice.UserName);
        tempBuilder.Append("][/url]");
        string userName = tempBuilder.ToString();
        m_Url1 = userName;
        tempBuilder.Clear();

        string scenceName = "";
        Tab_SceneClass theSceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(vNotice.SceneId);
        if (theSceneClass != null)
        {
            scenceName = theSceneClass.Name;
        }

        string monsterName = vNotice.MonsterName;

        string dropNumStr = vNotice.ItemCount.ToString() ?? "";
        string itemNameStr = "";
        int itemQuality = -1;
        string itemName = null;
        ItemTool.GetItemNameAndQuality(vNotice.ItemId, out itemName, out itemQuality);
        // Returns after m_Url1 is already set, leaving m_NoticeLabel.text and m_Url2 as they were.
        if (itemQuality < 0 || string.IsNullOrEmpty(itemName))
        {
            return;
        }
        // 物品
        if (vNotice.DropType == 0)
        {
            // Type 4 carries ItemId and is handled by case 4, which has no ShenWang branch.
            tempBuilder.Append("[url=4_");
            tempBuilder.Append(vNotice.ItemId);
            tempBuilder.Append("]");
            tempBuilder.Append(ColorManager.ItemQualityColor[itemQuality]);
            tempBuilder.Append("[");
            tempBuilder.Append(itemName);
            tempBuilder.Append("][/url][FBFFFF]");
            itemNameStr = tempBuilder.ToString();
            tempBuilder.Clear();
        }
        else if (vNotice.DropType == 1)
        {
            // Types from both DropType 1 and 2 carry FindID here; case 5 sends
            // CG_WorldDropNotice_Ask with it.
            tempBuilder.Append("[url=5_");
            tempBuilder.Append(vNotice.FindID);
            tempBuilder.Append("]");
            tempBuilder.Append(ColorManager.ItemQualityColor[itemQuality]);
            tempBuilder.Append("[");
            tempBuilder.Append(itemName);
            tempBuilder.Append("][/url][FBFFFF]");
            itemNameStr = tempBuilder.ToString();
            tempBuilder.Clear();
        }
        // 装备
        else if (vNotice.DropType == 2)
        {
            tempBuilder.Append("[url=5_");
            tempBuilder.Append(vNotice.FindID);
            tempBuilder.Append("]");
            tempBuilder.Append(ColorManager.ItemQualityColor[itemQuality]);
            tempBuilder.Append("[");
            tempBuilder.Append(itemName);
            tempBuilder.Append("][/url]");
            itemNameStr = tempBuilder.ToString();
            tempBuilder.Clear();
            // Equipment is wrapped in UITextColor[0], as in InitNotice.
            itemNameStr = ChatTool.SetTextColor(ColorManager.UITextColor[0], itemNameStr);
        }

        m_Url2 = itemNameStr;

        string personalInfo = "";

        // userName equals m_Url1, so the player link inside the text matches the string the click
        // handler searches for.
        if (Games.Item.ItemTool.GetItemClass(vNotice.ItemId) == EItemClass.EItem_JieYuan)
        {
            personalInfo = StrDictionary.GetClientDictionaryString(35060, $"{userName}", $"{scenceName}", $"{monsterName}", $"{dropNumStr}", $"{itemNameStr}");
        }
        else
        {
            personalInfo = StrDictionary.GetClientDictionaryString(35030, $"{userName}", $"{scenceName}", $"{monsterName}", $"{dropNumStr}", $"{itemNameStr}");
        }

        // The final text is timeStr, a space, then the dictionary text.
        tempBuilder.Append(timeStr);
        tempBuilder.Append(" ");
        tempBuilder.Append(personalInfo);

        m_NoticeLabel.text = tempBuilder.ToString();
        tempBuilder.Clear();
    }

    /// <summary>
    /// The url is the tag value without brackets, such as "1_1234", which splits into type "1" and
    /// id "1234". int.Parse and long.Parse throw on any other shape, so only links built by the two
    /// InitNotice methods should reach here.
    /// </summary>
    public void NoticeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        Vector3 worldPosition = UICamera.lastWorldPosition;
        string url = m_NoticeLabel.GetUrlAtPosition(worldPosition);
        Vector3 osPos = Vector3.zero;
        // Clicks outside any link return after the sound has already played.
        if (string.IsNullOrEmpty(url))
        {
            return;
        }
        else
        {
            string[] urlArray = url.Split('_');
            int urlType = int.Parse(urlArray[0]);
            long guid = -1;
            int itemId = -1;
            CItem vItem = null;
            bool isRight = false;
            EItemClass itemClass;

            switch (urlType)
            {
                // Own guid opens UI 861 with cached info and sends no request; any other guid
                // sends CG_CheckOtherPlayerInfo.
                case 0:
                    guid = long.Parse(urlArray[1]);

                    if (Singleton<ObjManager>.Instance.MainPlayer.GUID == guid)
                    {
                        UIManager.AddCacheUIInfoToUI(861, 0);
                        UIManager.ShowUI(861);
                        return;
                    }

                    // GetUrlPositionInLabel returns a label-local point. It is lifted to world
                    // space and then into the first UIRoot's space so tips and stored positions
                    // share one frame. Only this call passes true as the last argument.
                    ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url1, out osPos, true);
                    osPos = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(osPos));
                    CG_CheckOtherPlayerInfo playerInfoAsk = new CG_CheckOtherPlayerInfo();
                    playerInfoAsk.Guid = guid;
                    playerInfoAsk.isRight = true;
                    NetworkSystem.Instance.SendMessage(playerInfoAsk);

                    // The request carries no position, so the anchor is kept in
                    // PlayerDataPool.ChatUrlPosition.
                    GameManager.gameManager.PlayerDataPool.ChatUrlPosition = osPos;

                    break;
                case 1:
                    ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url2, out osPos, false);
                    osPos = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(osPos));
                    itemId = int.Parse(urlArray[1]);
                    itemClass = ItemTool.GetItemClass(itemId);
                    // isRight is true when the link sits at or left of the root origin: x = -120
                    // gives true, x = 35 gives false.
                    isRight = osPos.x > 0 ? false : true;

                    // Each special item class has its own tip. ShenShou and WarPet equipment write
                    // their id into PlayerDataPool first, because those tip calls take no id.
                    if (itemClass == EItemClass.EItem_JieYuan)
                    {
                        WELTATROJieYuanItemUnit jieYuanInfo = new WELTATROJieYuanItemUnit() { Id = itemId };
                        Singleton<TipsManager>.Instance.ShowCommonJieYuanTips(osPos, isRight, jieYuanInfo, false, false);
                    }
                    else if (itemClass == EItemClass.EItem_ShenShou)
                    {
                        GameManager.gameManager.PlayerDataPool.m_ShenShouEquipId = itemId;
                        Singleton<TipsManager>.Instance.ShowShenShouEquipTips(osPos, isRight, false);
                    }
                    else if (itemClass == EItemClass.EItem_WarPetEquip)
                    {
                        GameManager.gameManager.PlayerDataPool.m_WarPetEquipId = itemId;
                        Singleton<TipsManager>.Instance.ShowWarPetEquipTips(osPos, isRight, false, false, -1);
                    }
                    else if (itemClass == EItemClass.EItem_ShenWangEquip)
                    {
                        // ShenWang tips need the table row's Component; a missing row logs an
                        // error and shows no tip.
                        Tab_ShenWangZhanJiaEquip equipData = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(itemId);
                        if (equipData != null)
                        {
                            WELTATROShenWangEquip vEquip = new WELTATROShenWangEquip() { TabId = itemId, Component = equipData.Component };
                            GameManager.gameManager.PlayerDataPool.TipZhanJiaEquipItem = vEquip;
                            GameManager.gameManager.PlayerDataPool.m_ZhanJiaEquipId = itemId;
                            Singleton<TipsManager>.Instance.ShowZhanJiaEquipTips(osPos, isRight, false, false, null, true);
                        }
                        else
                        {
                            Debug.LogErrorFormat("Tab_ShenWangZhanJiaEquip id = {0} id null !", itemId);
                        }
                    }
                    else
                    {
                        // The generic path builds a CItem with only ItemId set. It shows an
                        // equipment tip when an equip attribute table exists, and an item tip
                        // otherwise.
                        vItem = new CItem() { ItemId = itemId };
                        if (vItem.GetEquipAttrTab != null)
                            Singleton<TipsManager>.Instance.ShowCommonEquipTips(osPos, isRight, vItem, false, null, false);
                        else
                            Singleton<TipsManager>.Instance.ShowCommonItemTips(vItem, isRight, osPos, false, false, -1);
                    }
                    break;
                // No tip is shown locally; the FindID is sent as EquipGuid with AskType 1, and the
                // anchor is stored for the reply.
                case 2:
                    ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url2, out osPos, false);
                    osPos = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(osPos));

                    CG_DropNotice_Ask askCGDrop = new CG_DropNotice_Ask();
                    askCGDrop.AskType = 1;
                    askCGDrop.EquipGuid = long.Parse(urlArray[1]);
                    NetworkSystem.Instance.SendMessage(askCGDrop);
                    GameManager.gameManager.PlayerDataPool.ChatUrlPosition = osPos;
                    break;
                // Same own-player shortcut as case 0, but other players are requested with
                // CG_LookOtherWorldPlayer.
                case 3:
                    guid = long.Parse(urlArray[1]);

                    if (Singleton<ObjManager>.Instance.MainPlayer.GUID == guid)
                    {
                        UIManager.AddCacheUIInfoToUI(861, 0);
                        UIManager.ShowUI(861);
                        return;
                    }

                    ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url1, out osPos, false);
                    osPos = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(osPos));
                    CG_LookOtherWorldPlayer playerInfoAskC = new CG_LookOtherWorldPlayer();
                    playerInfoAskC.Guid = guid;
                    NetworkSystem.Instance.SendMessage(playerInfoAskC);

                    GameManager.gameManager.PlayerDataPool.ChatUrlPosition = osPos;
                    break;
                // Mirrors case 1 without the ShenWang branch, so ShenWang items fall through to
                // the generic CItem tips.
                case 4:
                    ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url2, out osPos, false);
                    osPos = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(osPos));
                    isRight = osPos.x > 0 ? false : true;
                    itemId = int.Parse(urlArray[1]);
                    itemClass = ItemTool.GetItemClass(itemId);

                    if (itemClass == EItemClass.EItem_JieYuan)
                    {
                        WELTATROJieYuanItemUnit jieYuanInfo = new WELTATROJieYuanItemUnit() { Id = itemId };
                        Singleton<TipsManager>.Instance.ShowCommonJieYuanTips(osPos, isRight, jieYuanInfo, false, false);
                    }
                    else if (itemClass == EItemClass.EItem_ShenShou)
                    {
                        GameManager.gameManager.PlayerDataPool.m_ShenShouEquipId = itemId;
                        Singleton<TipsManager>.Instance.ShowShenShouEquipTips(osPos, isRight, false);
                    }
                    else if (itemClass == EItemClass.EItem_WarPetEquip)
                    {
                        GameManager.gameManager.PlayerDataPool.m_WarPetEquipId = itemId;
                        Singleton<TipsManager>.Instance.ShowWarPetEquipTips(osPos, isRight, false, false, -1);
                    }
                    else
                    {
                        vItem = new CItem() { ItemId = itemId };
                        if (vItem.GetEquipAttrTab != null)
                            Singleton<TipsManager>.Instance.ShowCommonEquipTips(osPos, isRight, vItem, false, null, false);
                        else
                            Singleton<TipsManager>.Instance.ShowCommonItemTips(vItem, isRight, osPos, false, false, -1);
                    }
                    break;
                // The anchor is stored before CG_WorldDropNotice_Ask is sent.
                case 5:
                    ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url2, out osPos, false);
                    osPos = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(osPos));
                    GameManager.gameManager.PlayerDataPool.ChatUrlPosition = osPos;
                    CG_WorldDropNotice_Ask askCGDropC = new CG_WorldDropNotice_Ask();
                    askCGDropC.AskType = 1;
                    askCGDropC.EquipGuid = long.Parse(urlArray[1]);
                    NetworkSystem.Instance.SendMessage(askCGDropC);
                    break;
                // Any other prefix is ignored.
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Moves the last UI hit point into the widget's local space, then adds the widget's world x
    /// and y. For example, a local point (10, 5) with the widget at (100, 200) returns (110, 205).
    /// </summary>
    private Vector2 GetTouchPoint(UIWidget vWidget)
    {
        Vector3 hitPoint = vWidget.transform.worldToLocalMatrix.MultiplyPoint(UICamera.lastHit.point);
        return new Vector2(hitPoint.x + vWidget.transform.position.x, hitPoint.y + vWidget.transform.position.y);
    }
}
