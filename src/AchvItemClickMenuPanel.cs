/*
 * Shows one achievement's details in a popup. An Event_ShareAchievement event carrying an
 * AchieveParams reaches ShowAchvItemClickMenu, which calls Init. Init looks up the achievement
 * table row and fills the icon, name, description, owner and time widgets. The listener is added
 * in Awake through OnEnable and removed in OnDestroy through OnDisable.
 */
using System;
using UnityEngine;
using Garrevex;
public class AchvItemClickMenuPanel : ComponentBase
{
	private UISprite m_achvIcon;
	private UILabel m_achvNameLabel;
	private UILabel m_achvContentLabel;
	private UILabel m_ownerLabel;
	private UILabel m_timeLabel;
	public override void Awake()
	{
		this.SetAttributes();
		this.OnEnable();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		this.OnDisable();
	}
	/// <summary>
	/// Widgets come from fixed attribute-list slots, so the prefab's slot order must match these
	/// indexes; slots 6 and 7 both close the panel.
	/// </summary>
	private void SetAttributes()
	{
		AttributeList attrList = base.GetAttrList();
		this.m_achvIcon = attrList.m_lstGameObj[0].GetComponent<UISprite>();
		this.m_achvNameLabel = attrList.m_lstGameObj[1].GetComponent<UILabel>();
		this.m_achvContentLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
		this.m_ownerLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
		this.m_timeLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();
		attrList.m_lstGameObj[6].GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.CloseBtnOnClick)));
		attrList.m_lstGameObj[7].GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.CloseBtnOnClick)));
	}
	public void Init(AchieveParams achvItemData)
	{
		Tab_AchievementBase dataById = DataInstance<Tab_AchievementBase>.Instance.GetDataById(achvItemData.Id);
		// An unknown id leaves whatever the panel showed before.
		if (dataById == null)
		{
			return;
		}
		UIManager.SetSprite(this.m_achvIcon, dataById.Icon);
		UIManager.SetLabel(this.m_achvNameLabel, dataById.Name);
		UIManager.SetLabel(this.m_achvContentLabel, StrDictionary.GetClientDictionaryString(dataById.StrDictID, new object[0]));
		UIManager.SetLabel(this.m_ownerLabel, achvItemData.OwnerName);
		// A DateTime tick is 100 ns, so AchvedTime is read as milliseconds since 1 January of year
		// 1; 1500 becomes 15,000,000 ticks.
		DateTime dateTime = new DateTime(achvItemData.AchvedTime * 10000L);
		UIManager.SetLabel(this.m_timeLabel, dateTime.ToString(StrDictionary.GetClientDictionaryString(2003018, new object[0])));
	}
	public void CloseBtnOnClick()
	{
		UIManager.CloseUI(311, true, false, null, new object[0]);
	}
	private void ShowAchvItemClickMenu(AchieveParams param)
	{
		this.Init(param);
	}
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<AchieveParams>(EEventType.Event_ShareAchievement, new Action<AchieveParams>(this.ShowAchvItemClickMenu));
	}
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<AchieveParams>(EEventType.Event_ShareAchievement, new Action<AchieveParams>(this.ShowAchvItemClickMenu));
	}
}
