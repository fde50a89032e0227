/*
 * Renders one row of the VIP notification settings: an activity's name, its weekly schedule, its
 * start time, and a check mark showing whether pushes for it are on. VipSetLogic calls
 * InitActivity once per row. Clicking the check flips the push flag for the activity's
 * TunSongIndex in GameSettingManager, but only for VIP level 1 or higher. Times are read as day ×
 * 10000 + hour × 100 + minute.
 */
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

public class VipSetItem : ComponentBase
{
	private void InitInspector()
	{
		// Once vScripy is cached, the method returns early, so InitActivity can run many times on
		// a reused row without binding the click handler twice.
		if (this.vScripy != null)
		{
			return;
		}

		this.vScripy = base.transform.GetComponent<AttributeList>();
		List<GameObject> lstGameObj = this.vScripy.m_lstGameObj;
		this.m_ActivityName = lstGameObj[0].GetComponent<UILabel>();
		this.m_ZhouQi = lstGameObj[1].GetComponent<UILabel>();
		this.m_TimeLabel = lstGameObj[2].GetComponent<UILabel>();
		this.m_DuiHao = lstGameObj[3];
		this.m_BgIcon = lstGameObj[4].GetComponent<UISprite>();
		this.vScripy.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.DuiHaoBtnOnClick)));
	}

	public void InitActivity(int nIndex, Tab_ActivityBase vActivityData)
	{
		this.InitInspector();
		this.m_ActivityData = vActivityData;
		this.m_ActivityName.text = this.m_ActivityData.Name;
		this.m_ZhouQi.text = this.GetZhouQiTime();
		this.m_TimeLabel.text = this.GetActivityTime();
		this.m_BgIcon.alpha = 0.15f;
		int tunSongIndex = this.m_ActivityData.TunSongIndex;
		// A TunSongIndex of -1 means the activity has no push setting, so the check mark stays
		// hidden.
		if (tunSongIndex != -1)
		{
			bool isPush = GameManager.gameManager.GameSettingManager.IsPush(tunSongIndex);
			this.m_DuiHao.SetActive(isPush);
			return;
		}
		this.m_DuiHao.SetActive(false);
	}

	private string GetZhouQiTime()
	{
		List<int> openTimeList = this.m_ActivityData.OpenTimeList;
		List<int> endTimeList = this.m_ActivityData.EndTimeList;
		// Only the first entry is checked for the all-day patterns: 0 to 2359, or 10000 to 72359.
		if ((openTimeList[0] == 0 && endTimeList[0] == 2359) || (openTimeList[0] == 10000 && endTimeList[0] == 72359))
		{
			return StrDictionary.GetClientDictionaryString(1662040, new object[0]);
		}
		int openTimeType = this.m_ActivityData.OpenTimeType;
		if (openTimeType == 0)
		{
			return StrDictionary.GetClientDictionaryString(1662265, new object[0]);
		}
		// OpenTimeType 0 gets a fixed string and 1 gets a list of weekdays; any other type shows
		// nothing.
		if (openTimeType != 1)
		{
			return string.Empty;
		}
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append(StrDictionary.GetClientDictionaryString(1662027, new object[0]));
		for (int i = 0; i < openTimeList.Count; i++)
		{
			if (openTimeList[i] != -1)
			{
				// The day is the ten-thousands part of the value, so 30930 gives index 3. Entries
				// of -1 are skipped, and entries after the first are separated by "、".
				int index = openTimeList[i] / 10000;
				if (i == 0)
				{
					stringBuilder.Append(this.m_WeekDay[index]);
				}
				else
				{
					stringBuilder.Append("、");
					stringBuilder.Append(this.m_WeekDay[index]);
				}
			}
		}
		string result = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		return result;
	}

	private string GetActivityTime()
	{
		List<int> openTimeList = this.m_ActivityData.OpenTimeList;
		// Only the first open time is used. Hour and minute are zero-padded and joined with no
		// separator, so 30930 shows as "0930".
		int hour = openTimeList[0] % 10000 / 100;
		int minute = openTimeList[0] % 100;
		StringBuilder stringBuilder = MyStrBuilder.Get();
		if (hour < 10)
		{
			stringBuilder.Append("0");
		}
		stringBuilder.Append(hour);
		if (minute < 10)
		{
			stringBuilder.Append("0");
		}
		stringBuilder.Append(minute);
		string result = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		return result;
	}

	public void DuiHaoBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021u, 1f);
		// Below VIP 1, a tip is shown and neither the mark nor the setting changes.
		if (GameManager.gameManager.PlayerDataPool.VipLvl < 1)
		{
			MessageTipManager.ShowTips(1662266, new object[0]);
			return;
		}
		// This reads m_ActivityData, so InitActivity must have run before the first click.
		int tunSongIndex = this.m_ActivityData.TunSongIndex;
		bool isPush = GameManager.gameManager.GameSettingManager.IsPush(tunSongIndex);
		this.m_DuiHao.SetActive(!isPush);
		GameManager.gameManager.GameSettingManager.SetCommonPushSet(tunSongIndex, !isPush);
	}

	private UILabel m_ActivityName;

	private UILabel m_ZhouQi;

	private UILabel m_TimeLabel;

	private GameObject m_DuiHao;

	private UISprite m_BgIcon;

	private Tab_ActivityBase m_ActivityData;

	/// <summary>
	/// Indexed by the day code 0 to 7. Entries 0 and 7 use the same dictionary string, so both
	/// codes show the same name.
	/// </summary>
	private string[] m_WeekDay = new string[]
	{
		StrDictionary.GetClientDictionaryString(1662012, new object[0]),
		StrDictionary.GetClientDictionaryString(1662013, new object[0]),
		StrDictionary.GetClientDictionaryString(1662014, new object[0]),
		StrDictionary.GetClientDictionaryString(1662015, new object[0]),
		StrDictionary.GetClientDictionaryString(1662016, new object[0]),
		StrDictionary.GetClientDictionaryString(1662017, new object[0]),
		StrDictionary.GetClientDictionaryString(1662018, new object[0]),
		StrDictionary.GetClientDictionaryString(1662012, new object[0])
	};

	private AttributeList vScripy;
}
