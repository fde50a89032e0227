/*
 * Fills one ladder mission row with a reward icon and count, a tier caption, the target text, a
 * progress bar with current/target, and one of three buttons for claimed, claimable or unfinished.
 * InitItem binds the widgets and fills them from the mission unit and its Tab_LadderMission row.
 * The claim button sends a ladder request that carries the row index given to InitItem.
 */
using System.Text;
using Garrevex;
using UnityEngine;

public class LadderMissionItem : ComponentBase
{
	private UIItemCtrl m_MssionCtrl;

	private UILabel m_MissionType;

	private UILabel m_MissionLimit;

	private UIProgressBar m_Bar;

	private UILabel m_BarLabel;

	private GameObject m_DoneBtn;

	private GameObject m_GetBtn;

	private GameObject m_NoOpenBtn;

	private GameObject m_jinDuTiaoEffect;

	private WELTATROLadderMissionUnit m_Data;

	private int m_Index;

	/// <summary>
	/// Display flags for the reward icon; InitInspector fetches them and ChangeItem receives them.
	/// </summary>
	private int m_bitNum = 0;

	private void InitInspector()
	{
		m_bitNum = Utils.GetBitNumOfItemShowTypeList(10012);
		AttributeList attrList = GetAttrList();
		m_MssionCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);
		m_MissionType = attrList.m_lstGameObj[1].GetComponent<UILabel>();
		m_MissionLimit = attrList.m_lstGameObj[2].GetComponent<UILabel>();
		m_Bar = attrList.m_lstGameObj[3].GetComponent<UIProgressBar>();
		m_BarLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();
		m_DoneBtn = attrList.m_lstGameObj[5];
		m_GetBtn = attrList.m_lstGameObj[6];
		m_NoOpenBtn = attrList.m_lstGameObj[7];
		m_jinDuTiaoEffect = attrList.m_lstGameObj[8];
		UIEventListener.Get(m_GetBtn).onClick = GetBtnOnClick;
	}

	/// <summary>
	/// Rebinds the widgets on every call, then looks up the table row MissionType + 1. If that row
	/// is missing, it stops and leaves the widgets unfilled.
	/// </summary>
	public void InitItem(WELTATROLadderMissionUnit vData, int nIdx)
	{
		InitInspector();
		m_Data = vData;
		m_Index = nIdx;
		Tab_LadderMission dataById = DataInstance<Tab_LadderMission>.Instance.GetDataById(m_Data.MissionType + 1);
		if (dataById == null)
		{
			return;
		}
		// Index of the last TargetList entry equal to the mission target, or 0 if none matches. It
		// selects the reward count and the caption; for example, TargetList {5, 10, 20} with
		// target 10 gives 1.
		int targetIndex = 0;
		for (int i = 0; i < dataById.TargetList.Count; i++)
		{
			if (dataById.TargetList[i] == m_Data.MissionTarget)
			{
				targetIndex = i;
			}
		}
		Games.Item.CItem vItem = new Games.Item.CItem
		{
			ItemId = dataById.ShowId,
			ItemCount = dataById.HonorList[targetIndex]
		};
		m_MssionCtrl.ChangeItem(vItem, m_bitNum);
		switch (targetIndex)
		{
		case 0:
			m_MissionType.text = StrDictionary.GetClientDictionaryString(1662283);
			break;
		case 1:
			m_MissionType.text = StrDictionary.GetClientDictionaryString(1662284);
			break;
		case 2:
			m_MissionType.text = StrDictionary.GetClientDictionaryString(1662285);
			break;
		}
		m_MissionLimit.text = StrDictionary.GetClientDictionaryString(dataById.IdStrDic, m_Data.MissionTarget);
		float progress = (float)m_Data.CurProgress / (float)m_Data.MissionTarget;
		m_Bar.value = progress;
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append(m_Data.CurProgress);
		stringBuilder.Append("/");
		stringBuilder.Append(m_Data.MissionTarget);
		string text = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		m_BarLabel.text = text;
		m_jinDuTiaoEffect.SetActive(m_Bar.value > 0f);
		m_DoneBtn.SetActive(value: false);
		m_GetBtn.SetActive(value: false);
		m_NoOpenBtn.SetActive(value: false);
		// Claimed takes priority over complete. Otherwise progress of 1 or more shows the claim
		// button, and anything lower shows the unfinished one.
		if (m_Data.IsAward)
		{
			m_DoneBtn.SetActive(value: true);
		}
		else if (progress >= 1f)
		{
			m_GetBtn.SetActive(value: true);
		}
		else
		{
			m_NoOpenBtn.SetActive(value: true);
		}
	}

	/// <summary>
	/// Sends LadderType 4 with the stored row index as MissionId. It is skipped in another world or
	/// when the mission is already claimed.
	/// </summary>
	public void GetBtnOnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		if (Utils.IsInOtherWorld())
		{
			return;
		}
		if (!m_Data.IsAward)
		{
			CG_LadderData cG_LadderData = new CG_LadderData();
			cG_LadderData.LadderType = 4;
			cG_LadderData.MissionId = m_Index;
			NetworkSystem.Instance.SendMessage(cG_LadderData);
		}
	}
}
