/*
 * Shows a tip about opening a ShenQiRenZhu class and closes when OK is pressed. Awake binds the
 * title, labels, icon and button, and registers Init on the open-tip event, so the tip is filled
 * whenever that event carries a class id.
 */
using System;
using Garrevex;
using System.Collections.Generic;
using Games.FakeObject;

public class OpenShenQiRenZhuTip : ComponentBase
{
	private void GetAttr()
	{
		AttributeList attrList = GetAttrList();
		this.m_title = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[0], true, null);
		this.m_title.Init(510, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
		this.m_iconLabel = attrList.m_lstLabel[0];
		this.m_warnLabel = attrList.m_lstLabel[1];
		this.m_icon = attrList.m_lstSprite[0];
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickOkBtn)));
	}

	public override void Awake()
	{
		this.GetAttr();
		this.HandlerOnEnable();
	}

	public void HandlerOnEnable()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenShenQiRenZhuTip, new Action<int>(this.Init));
	}

	public override void OnDestroy()
	{
		// Unregisters the handler added in Awake, using an equal delegate built for the same
		// method.
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenShenQiRenZhuTip, new Action<int>(this.Init));
	}

	private void Init(int id)
	{
		Tab_ShenQiRenZhuClass dataById = DataInstance<Tab_ShenQiRenZhuClass>.Instance.GetDataById(id);
		if (dataById == null)
		{
			return;
		}
		this.m_icon.spriteName = dataById.Icon;
		this.m_iconLabel.text = dataById.Introduce;
		List<Tab_ShenQiRenZhuClass> listData = DataInstance<Tab_ShenQiRenZhuClass>.Instance.ListData;
		string text = "";
		for (int i = 0; i < listData.Count; i++)
		{
			// The prerequisite is the first row whose RewardId matches this row's
			// OpenConditionParam. With no match, the name stays empty.
			if (listData[i].RewardId == dataById.OpenConditionParam)
			{
				text = listData[i].Name;
				break;
			}
		}
		this.m_warnLabel.text = StrDictionary.GetClientDictionaryString(38006, new object[]
		{
			text,
			dataById.Name
		});
	}

	private void OnClickOkBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
		// Closes UI 510, the same id the title was set up with.
		UIManager.CloseUI(510, true, false, null, Array.Empty<object>());
	}

	private UICommonTitle m_title;

	private UILabel m_iconLabel;

	private UILabel m_warnLabel;

	private UISprite m_icon;
}
