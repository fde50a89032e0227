/*
 * Shows one selectable category button whose lock state comes from its table row's unlock rules.
 * InitItem checks each rule against the player's level or the total ShengLing equip level. It
 * keeps the parameter of the first rule that fails, and a click then shows a tip with that
 * parameter or fires the boss-list update event with the row.
 */
using Games;
using Garrevex;
using UnityEngine;

public class ShengLingSelectItem : ComponentBase
{
	private UILabel m_SelectName;

	private Tab_ShengLingCopySceneType m_Data;

	private bool m_IsLock;

	private int m_LockParam;

	private void InitInspector()
	{
		AttributeList attributeList = transform.GetComponent<AttributeList>();
		m_SelectName = attributeList.m_lstGameObj[0].GetComponent<UILabel>();
		attributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(ItemBtnOnClick));
	}

	/// <summary>
	/// There is no Awake here, so widgets are wired on the first InitItem and later calls reuse
	/// them.
	/// </summary>
	public void InitItem(Tab_ShengLingCopySceneType vData)
	{
		if (m_SelectName == null)
		{
			InitInspector();
		}
		m_Data = vData;
		m_SelectName.text = vData.TypeName;
		m_SelectName.color = Utils.GetColorByString("2D303C");
		m_SelectName.effectStyle = UILabel.Effect.None;
		m_IsLock = false;
		// UnLockParamList is read at the same index, so it must be at least as long as
		// UnLockTypeList. Type -1 and unknown types never lock.
		for (int i = 0; i < vData.UnLockTypeList.Count; i++)
		{
			int unlockType = vData.UnLockTypeList[i];
			int unlockParam = vData.UnLockParamList[i];
			if (unlockType == -1)
			{
				continue;
			}
			switch (unlockType)
			{
			case 1:
				if (GameManager.gameManager.PlayerDataPool.AttrData.Level < unlockParam)
				{
					m_IsLock = true;
				}
				break;
			case 2:
				if (GameManager.gameManager.PlayerDataPool.PetData.GetAllShengLingEquipLvl() < unlockParam)
				{
					m_IsLock = true;
				}
				break;
			}
			if (m_IsLock)
			{
				m_LockParam = unlockParam;
				break;
			}
		}
		// The normal colour and effect are set earlier in InitItem, so a reused item that is now
		// unlocked goes back to the normal look.
		if (m_IsLock)
		{
			m_SelectName.color = Utils.GetColorByString("F93F4C");
			m_SelectName.effectStyle = UILabel.Effect.Outline;
		}
	}

	public void ItemBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		if (m_Data != null)
		{
			if (m_IsLock)
			{
				// The tip uses the parameter of the rule that failed.
				MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(m_Data.LockStrId, m_LockParam));
			}
			else
			{
				CEventManager.Instance.FireEvent<Tab_ShengLingCopySceneType>(EEventType.Event_UpdateShengLingBossList, m_Data);
			}
		}
	}
}
