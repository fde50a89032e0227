/*
 * Fills one currency-pack tile from a Tab_RMB row, showing an icon chosen by the tile's position,
 * the currency amount and the price. It can also play a fade-in. Awake binds the widgets and
 * tweens, so OnInitData and PlayTweenAlpha depend on it having run.
 */
using System.Text;
using Garrevex;
using UnityEngine;

public class ZaldaRaProductItem : ComponentBase
{
	private GameObject m_MoneyContainer;

	private GameObject m_RedPoint;

	public GameObject m_FanLi;

	private UILabel m_ZaldaRaNumLabel;

	private UILabel m_RMBNumLabel;

	private UISprite m_ItemIcon;

	private UISprite m_MoneyIcon;

	private TweenAlpha m_TweenAlpha;

	private TweenPosition m_TweenPos;

	private UIButtonScale m_ButtonScale;

	public Tab_RMB m_rmbData;

	public override void Awake()
	{
		SetAttributes();
	}

	private void SetAttributes()
	{
		AttributeList attrList = GetAttrList();
		var attrList2 = attrList.m_lstGameObj;
		m_MoneyContainer = attrList2[0];
		m_FanLi = attrList2[1];
		m_RedPoint = attrList2[2];
		var attrList3 = attrList.m_lstLabel;
		m_ZaldaRaNumLabel = attrList3[0];
		m_RMBNumLabel = attrList3[1];
		var attrList4 = attrList.m_lstSprite;
		m_ItemIcon = attrList4[0];
		m_MoneyIcon = attrList4[1];
		m_TweenAlpha = gameObject.GetComponent<TweenAlpha>();
		m_TweenPos = gameObject.GetComponent<TweenPosition>();
		m_ButtonScale = gameObject.GetComponent<UIButtonScale>();
	}

	public void OnInitData(Tab_RMB vRmbData, int index)
	{
		// Null rows, and rows with a ZaldaRa amount of zero or less, are ignored, which leaves the
		// tile as it was.
		if (vRmbData != null && !(vRmbData.ZaldaRa <= 0))
		{
			m_rmbData = vRmbData;
			// Names and sprites are 1-based, so index 0 becomes "1" and "ZaldaRa_Icon_1".
			gameObject.name = (index + 1).ToString();
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("ZaldaRa_Icon_");
			stringBuilder.Append(index + 1);
			string spriteName = stringBuilder.ToString();
			// The builder is handed back with Recycle once its string has been taken.
			MyStrBuilder.Recycle(stringBuilder);
			m_ItemIcon.spriteName = spriteName;
			m_ItemIcon.MakePixelPerfect();
			// With the "###,###" format, a zero would print as an empty string. Here ZaldaRa is at
			// least 1, but the price can round to zero.
			m_ZaldaRaNumLabel.text = vRmbData.ZaldaRa.ToString("###,###") + StrDictionary.GetClientDictionaryString(64010);
			// The price goes through integer division and then thousands grouping, so 123456
			// becomes 1234 and shows as "1,234".
			m_RMBNumLabel.text = (vRmbData.Price / 100).ToString("###,###");
		}
	}

	private void SetMoneyIconPos()
	{
	}

	public void PlayTweenAlpha()
	{
		// Without a TweenAlpha on this object, nothing happens.
		if (!(m_TweenAlpha == null))
		{
			gameObject.GetComponent<UIWidget>().alpha = 0f;
			m_TweenAlpha.enabled = true;
			m_TweenAlpha.PlayForward();
		}
	}
}
