/*
 * Shows one selectable tier row: a price from Tab_RMB for Type 4 rows, otherwise the yuan bao
 * cost, and fires Event_SelectYuanBao with the row ID when clicked.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class YuanBaoSelectTag : ComponentBase
{
	public UILabel m_YuanBaoLabel;
	private UnityEngine.GameObject m_YuanBaoObj;
	private UILabel m_PriceLabel;
	public Tab_SYHYuanBaoInvestType ShopData;
	public int Index = 1;

	public override void Awake()
	{
		AttributeList attList = GetAttrList();
		m_YuanBaoObj = attList.m_lstGameObj[1];
		m_YuanBaoLabel = attList.m_lstLabel[0];
		m_PriceLabel = attList.m_lstLabel[1];
		UIEventListener.Get(attList.m_lstGameObj[0]).onClick = SelectOnClick;
		m_YuanBaoObj.gameObject.SetActive(false);
		m_PriceLabel.gameObject.SetActive(false);
	}

	public void InitItem(Tab_SYHYuanBaoInvestType vShopInfo, int index)
	{
		// Also binds the click to the label's parent, in addition to the object bound in Awake.
		List<UILabel> LabelList = GetAttrList().m_lstLabel;
		m_YuanBaoLabel = LabelList[0];
		UIEventListener.Get(m_YuanBaoLabel.transform.parent.gameObject).onClick = SelectOnClick;
		Index = index;
		ShopData = vShopInfo;
		if (vShopInfo == null)
		{
			return;
		}
		if (vShopInfo.Type == 4)
		{
			var tabInfo = DataInstance<Tab_RMB>.Instance.GetDataById(vShopInfo.RMBID);
			if (tabInfo != null)
			{
				m_PriceLabel.gameObject.SetActive(true);
				// Price is divided by 100.0, so 600 is shown as 6.
				m_PriceLabel.text = StrDictionary.GetClientDictionaryString(2080017, (tabInfo.Price / 100.0d));
			}
			return;
		}
		else
		{
			m_YuanBaoObj.gameObject.SetActive(true);
			m_YuanBaoLabel.text = ShopData.MoneyConsum.ToString();
		}
	}

	public void SelectOnClick(GameObject vObj)
	{
		CEventManager.Instance.FireEvent(EEventType.Event_SelectYuanBao, Index);
	}
}
