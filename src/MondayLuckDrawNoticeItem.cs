/*
 * Turns one lucky-draw notice into a clickable label and reacts to clicks on its links. InitNotice
 * builds a player link tagged "0_" plus a GUID and an item link tagged "1_" plus an item id. It
 * keeps both in fields and writes the formatted text to the label. NoticeBtnOnClick reads the link
 * under the last touch and splits its tag on '_'. It then opens a UI, sends a player-info request,
 * or shows item tips at the link's position. InitAttribute must fill m_NoticeLabel before either
 * method runs.
 */
using UnityEngine;

public class MondayLuckDrawNoticeItem : ComponentBase
{
	private UILabel m_NoticeLabel;

	/// <summary>
	/// Player link markup, kept so a click can find where it sits in the label.
	/// </summary>
	private string m_Url1;

	/// <summary>
	/// Item link markup, set only when the item resolves to a name and a quality.
	/// </summary>
	private string m_Url2;

	public override void Awake()
	{
		InitAttribute();
		OnEnable();
	}

	private void InitAttribute()
	{
		m_NoticeLabel = transform.Find("Label").GetComponent<UILabel>();
		// Clicks go through the label's own UIButton, so the "Label" child must carry one.
		EventDelegate.Add(m_NoticeLabel.GetComponent<UIButton>().onClick, NoticeBtnOnClick);
	}

	public void InitNotice(Garrevex.MondayLuckDrawNotice vNotice)
	{
		System.Text.StringBuilder playerBuilder = MyStrBuilder.Get();
		string playerText = playerBuilder.Append("[url=0_").Append(vNotice.UserGuid.ToString())
			.Append("][u]")
			.Append(vNotice.UserName)
			.Append("[/u][/url]")
			.ToString();
		MyStrBuilder.Recycle(playerBuilder);
		string url = (m_Url1 = playerText);
		string itemUrl = "";
		int itemQuality = -1;
		string itemName = null;
		Games.Item.ItemTool.GetItemNameAndQuality(vNotice.ItemId, out itemName, out itemQuality);
		// When the item lacks a name or its quality is below 0, the label text stays unchanged and
		// m_Url2 keeps its earlier value.
		if (itemQuality >= 0 && !string.IsNullOrEmpty(itemName))
		{
			System.Text.StringBuilder itemBuilder = MyStrBuilder.Get();
			itemUrl = (m_Url2 = itemBuilder.Append("[url=1_").Append(vNotice.ItemId)
				.Append("]")
				.Append(ColorManager.ItemQualityColor[itemQuality])
				.Append('[')
				.Append(itemName)
				.Append('*')
				.Append(vNotice.ItemCount)
				.Append("][/url]")
				.ToString());
			MyStrBuilder.Recycle(itemBuilder);
			string rewardText = null;
			// RewardType 0 gets a colored string, 1 and 2 get their own strings, and any other
			// value falls through to 2011919.
			if (vNotice.RewardType == 0)
			{
				System.Text.StringBuilder rewardBuilder = MyStrBuilder.Get();
				rewardText = rewardBuilder.Append("[F93F4C]").Append(StrDictionary.GetClientDictionaryString(2011916))
					.Append("[-]")
					.ToString();
				MyStrBuilder.Recycle(rewardBuilder);
			}
			else if (vNotice.RewardType == 1)
			{
				rewardText = StrDictionary.GetClientDictionaryString(2011917);
			}
			else if (vNotice.RewardType == 2)
			{
				rewardText = StrDictionary.GetClientDictionaryString(2011918);
			}
			else
			{
				rewardText = StrDictionary.GetClientDictionaryString(2011919);
			}
			// The format string is filled in order with the player link, the reward text and the
			// item link.
			string clientDictionaryString = StrDictionary.GetClientDictionaryString(2011900, url, rewardText, itemUrl);
			m_NoticeLabel.text = clientDictionaryString;
		}
	}

	public void NoticeBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		Vector3 lastWorldPosition = UICamera.lastWorldPosition;
		string urlAtPosition = m_NoticeLabel.GetUrlAtPosition(lastWorldPosition);
		Vector3 localPosition = Vector3.zero;
		bool isLeft = false;
		if (string.IsNullOrEmpty(urlAtPosition))
		{
			return;
		}
		// A tag such as "0_123" gives type 0 and GUID 123, and "1_456" gives type 1 and item id
		// 456.
		string[] urlParts = urlAtPosition.Split('_');
		int urlType = int.Parse(urlParts[0]);
		long playerGuid = -1L;
		int itemId = -1;
		Games.Item.CItem item = null;
		switch (urlType)
		{
		case 0:
			playerGuid = long.Parse(urlParts[1]);
			// Clicking one's own name opens UI 861 instead of sending a request.
			if (Singleton<ObjManager>.Instance.MainPlayer.GUID == playerGuid)
			{
				UIManager.AddCacheUIInfoToUI(861, 0);
				UIManager.ShowUI(861);
				break;
			}
			ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url1, out localPosition, false);
			// Moves the link position from label space into the first UIRoot's space.
			localPosition = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(localPosition));
			Garrevex.CG_CheckOtherPlayerInfo checkPlayerInfo = new Garrevex.CG_CheckOtherPlayerInfo();
			checkPlayerInfo.Guid = playerGuid;
			Garrevex.NetworkSystem.Instance.SendMessage(checkPlayerInfo);
			GameManager.gameManager.PlayerDataPool.ChatUrlPosition = localPosition;
			break;
		case 1:
			ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url2, out localPosition, false);
			localPosition = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(localPosition));
			itemId = int.Parse(urlParts[1]);
			Games.Item.ItemTool.GetItemClass(itemId);
			// A link at x of 0 or less sets isLeft to true.
			isLeft = !(localPosition.x > 0f);
			item = new Games.Item.CItem();
			item.ItemId = itemId;
			// Items with an equipment attribute table get equipment tips, and all others get
			// common item tips.
			if (item.GetEquipAttrTab != null)
			{
				Singleton<TipsManager>.Instance.ShowCommonEquipTips(localPosition, isLeft, item);
			}
			else
			{
				Singleton<TipsManager>.Instance.ShowCommonItemTips(item, isLeft, localPosition);
			}
			break;
		}
	}
}
