/*
 * Shows progress for an experience instance: stage, kills, experience gained, buff and potion
 * bonuses, and the bonus from the equipped ShouHu item. Awake caches the label references and the
 * format strings, then calls OnEnable. OnEnable registers three event handlers and redraws right
 * away. UpdateCopySceneStage reads ExpCSData from the player data pool and picks a layout: scene
 * 702, stage one of a type-9 scene, or the stage-two panel of a type-9 scene. Experience for
 * HuaShen is cached in a field so that SetHuaShenExpShow can redraw it on its own when the exp-bar
 * event fires.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class ExpCopySceneStageUILogic : ComponentBase
{
	/// <summary>
	/// Last ShouHu rate written to the label. It starts at -1, so the first UpdateExpShouhu writes
	/// the label unless the computed rate is also -1.
	/// </summary>
	private int nRate = -1;

	public UILabel m_Title;

	public UILabel ExpCSStage;

	public UILabel ExpCSKill;

	public UILabel ExpCSExp;

	public UILabel ExpCSShouHu;

	public UILabel ExpCSBuff;

	public UILabel ExpCSPotion;

	public UILabel ExpCSTeam;

	public UILabel ExpCSBuff2;

	private GameObject m_PanelExp;

	private GameObject m_TuPoStage2;

	public UILabel m_Stage2Top;

	public UILabel m_Stage2Buttom;

	public UILabel m_HuaShenExp;

	private long huaShenExp;

	/// <summary>
	/// Format strings loaded in Awake and indexed by UpdateExpShouhu and UpdateCopySceneStage.
	/// </summary>
	private string[] m_StrList;

	public override void Awake()
	{
		// The strings come from eight consecutive dictionary ids. By use, index 0 formats ShouHu,
		// 1 stage, 2 kills, 3 experience, 4 buff, 6 potion, and 5 and 7 are the texts shown when
		// there is no buff or no potion.
		m_StrList = new string[8];
		for (int i = 0; i < m_StrList.Length; i++)
		{
			m_StrList[i] = StrDictionary.GetClientDictionaryString(2003189 + i);
		}
		m_PanelExp = transform.Find("GameObject").gameObject;
		m_TuPoStage2 = transform.Find("GameObject (1)").gameObject;
		// Labels are taken by position, so the attribute list must hold at least 12 labels in
		// exactly this order.
		List<UILabel> lstLabel = GetAttrList().m_lstLabel;
		m_Title = lstLabel[0];
		ExpCSStage = lstLabel[1];
		ExpCSKill = lstLabel[2];
		ExpCSExp = lstLabel[3];
		ExpCSShouHu = lstLabel[4];
		ExpCSBuff = lstLabel[5];
		ExpCSPotion = lstLabel[6];
		ExpCSTeam = lstLabel[7];
		ExpCSBuff2 = lstLabel[8];
		m_Stage2Top = lstLabel[9];
		m_Stage2Buttom = lstLabel[10];
		m_HuaShenExp = lstLabel[11];
		// Starts hidden; only SetHuaShenExpShow makes it visible.
		m_HuaShenExp.gameObject.SetActive(false);
		// Called here so the handlers are registered and the labels filled as soon as the
		// references above exist.
		OnEnable();
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShouHuInfo, UpdateExpShouhu);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeExpBar, SetHuaShenExpShow);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCopySceneStage, UpdateCopySceneStage);
		UpdateCopySceneStage();
		UpdateExpShouhu();
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShouHuInfo, UpdateExpShouhu);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeExpBar, SetHuaShenExpShow);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCopySceneStage, UpdateCopySceneStage);
	}

	private void UpdateExpShouhu()
	{
		int equipedShouHuExpRate = GetEquipedShouHuExpRate();
		// Skips the string format and label write when the rate has not changed since the last
		// call.
		if (nRate != equipedShouHuExpRate)
		{
			nRate = equipedShouHuExpRate;
			// One color tag is used for a zero rate and another for any other value. For example,
			// a rate of 15 gives the green tag followed by "15".
			string arg = ((equipedShouHuExpRate == 0) ? "[F93F4C]" : "[34BA45]") + equipedShouHuExpRate;
			ExpCSShouHu.text = string.Format(m_StrList[0], arg);
		}
	}

	private void UpdateCopySceneStage()
	{
		ExpCSData expCSData = GameManager.gameManager.PlayerDataPool.ExpCSData;
		// Nothing is drawn until stage data exists. The StageTime check also guards the division
		// by StageTime further down.
		if (expCSData == null || expCSData.StageTime == 0)
		{
			return;
		}
		int copySceneId = GameManager.gameManager.PlayerDataPool.CopySceneId;
		// Scene 702 takes its own branch, which divides the scene's logic time into stages. The
		// type-9 branches below show a fixed stage count instead.
		if (copySceneId == 702)
		{
			Tab_CopySceneLimit dataById = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(702);
			m_PanelExp.SetActive(true);
			m_TuPoStage2.SetActive(false);
			// If the table row is missing, the title and stage labels keep their old text, but the
			// other labels are still updated.
			if (dataById != null)
			{
				m_Title.text = dataById.Name;
				// Total stage count is LogicTime / 1000 / StageTime with integer division. For
				// example, 1,800,000 and 60 give 1800 / 60 = 30.
				ExpCSStage.text = string.Format(m_StrList[1], expCSData.Stage, dataById.LogicTime / 1000 / expCSData.StageTime);
			}
			ExpCSKill.text = string.Format(m_StrList[2], expCSData.MonsterKillNum);
			ExpCSExp.text = string.Format(m_StrList[3], Utils.GetExpString(expCSData.Exp));
			// Cached so a later Event_ChangeExpBar can redraw this value without ExpCSData.
			huaShenExp = expCSData.HuaShenExp;
			SetHuaShenExpShow();
			int encouragePoints = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BindMoneyEncouragement) + GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoEncouragement);
			string arg;
			if (encouragePoints != 0)
			{
				string colorTag = "[34BA45]";
				// Each point from the two mission data values adds 10 percent. For example, 2 + 1
				// gives 30, shown as "30%".
				int buffPercent = encouragePoints * 10;
				arg = colorTag + buffPercent.ToString() + "%";
			}
			else
			{
				arg = m_StrList[5];
			}
			string arg2 = arg;
			ExpCSBuff.text = string.Format(m_StrList[4], arg2);
			arg2 = ((expCSData.ExpPotion == 0) ? m_StrList[7] : ("[34BA45]" + expCSData.ExpPotion + "%"));
			ExpCSPotion.text = string.Format(m_StrList[6], arg2);
			ExpCSTeam.gameObject.SetActive(true);
			ExpCSTeam.text = StrDictionary.GetClientDictionaryString(2003287);
			return;
		}
		Tab_CopySceneLimit dataById2 = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(copySceneId);
		// Any scene other than 702 is drawn only when its table row exists and has CopySceneType
		// 9.
		if (dataById2 == null || dataById2.CopySceneType != 9)
		{
			return;
		}
		// A Stage1Str other than -1 selects the stage-one layout. Otherwise the code falls through
		// to the stage-two panel.
		if (expCSData.Stage1Str != -1)
		{
			m_PanelExp.SetActive(true);
			m_TuPoStage2.SetActive(false);
			m_Title.text = dataById2.Name;
			// The stage total is fixed at 3 here instead of being derived from the table.
			ExpCSStage.text = string.Format(m_StrList[1], expCSData.Stage, 3);
			ExpCSKill.text = string.Format(m_StrList[2], expCSData.MonsterKillNum);
			ExpCSExp.text = string.Format(m_StrList[3], Utils.GetExpString(expCSData.Exp));
			huaShenExp = expCSData.HuaShenExp;
			SetHuaShenExpShow();
			int encouragePoints = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BindMoneyEncouragement) + GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoEncouragement);
			string buffText;
			if (encouragePoints != 0)
			{
				string colorTag = "[34BA45]";
				int buffPercent = encouragePoints * 10;
				buffText = colorTag + buffPercent;
			}
			else
			{
				buffText = m_StrList[5];
			}
			string arg3 = buffText;
			ExpCSBuff.text = string.Format(m_StrList[4], arg3);
			arg3 = ((expCSData.ExpPotion == 0) ? m_StrList[7] : ("[34BA45]" + expCSData.ExpPotion));
			ExpCSPotion.text = string.Format(m_StrList[6], arg3);
			ExpCSTeam.text = StrDictionary.GetClientDictionaryString(2003287);
			return;
		}
		// Stage two swaps the panels and fills only the title, the second buff label and two
		// dictionary strings chosen by ExpCSData.
		m_PanelExp.SetActive(false);
		m_TuPoStage2.SetActive(true);
		m_Title.text = dataById2.Name;
		int stage2EncouragePoints = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BindMoneyEncouragement) + GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoEncouragement);
		string stage2BuffText;
		if (stage2EncouragePoints != 0)
		{
			string colorTag = "[34BA45]";
			int buffPercent = stage2EncouragePoints * 10;
			stage2BuffText = colorTag + buffPercent;
		}
		else
		{
			stage2BuffText = m_StrList[5];
		}
		string arg4 = stage2BuffText;
		ExpCSBuff2.text = string.Format(m_StrList[4], arg4);
		m_Stage2Top.text = StrDictionary.GetClientDictionaryString_WithNameSex(expCSData.Stage2TopStr);
		m_Stage2Buttom.text = StrDictionary.GetClientDictionaryString_WithNameSex(expCSData.Stage2ButtomStr);
	}

	/// <summary>
	/// Reads the item equipped in component slot 10 and returns the value of its first attribute
	/// slot, checked 0 through 5, whose ID is 53. The value is divided by 100. It returns 0 when
	/// nothing is equipped, the item has no Tab_EquipAttr row, or no slot matches.
	/// </summary>
	public static int GetEquipedShouHuExpRate()
	{
		int result = 0;
		CItem equipedItemByComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(10);
		if (equipedItemByComponent != null)
		{
			Tab_EquipAttr dataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(equipedItemByComponent.ItemId);
			if (dataById != null)
			{
				if (dataById.Attribute0ID == 53)
				{
					// Integer division truncates. For example, 1550 gives 15.
					result = dataById.Attribute0Value / 100;
				}
				else if (dataById.Attribute1ID == 53)
				{
					result = dataById.Attribute1Value / 100;
				}
				else if (dataById.Attribute2ID == 53)
				{
					result = dataById.Attribute2Value / 100;
				}
				else if (dataById.Attribute3ID == 53)
				{
					result = dataById.Attribute3Value / 100;
				}
				else if (dataById.Attribute4ID == 53)
				{
					result = dataById.Attribute4Value / 100;
				}
				else if (dataById.Attribute5ID == 53)
				{
					result = dataById.Attribute5Value / 100;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Same slot search as GetEquipedShouHuExpRate, but for any item id rather than the equipped
	/// one.
	/// </summary>
	public static int GetShouHuExpRate(int id)
	{
		int result = 0;
		Tab_EquipAttr dataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(id);
		if (dataById != null)
		{
			if (dataById.Attribute0ID == 53)
			{
				result = dataById.Attribute0Value / 100;
			}
			else if (dataById.Attribute1ID == 53)
			{
				result = dataById.Attribute1Value / 100;
			}
			else if (dataById.Attribute2ID == 53)
			{
				result = dataById.Attribute2Value / 100;
			}
			else if (dataById.Attribute3ID == 53)
			{
				result = dataById.Attribute3Value / 100;
			}
			else if (dataById.Attribute4ID == 53)
			{
				result = dataById.Attribute4Value / 100;
			}
			else if (dataById.Attribute5ID == 53)
			{
				result = dataById.Attribute5Value / 100;
			}
		}
		return result;
	}

	/// <summary>
	/// Visibility follows CheckShowHuaShenExp. The shown value is the last huaShenExp cached by
	/// UpdateCopySceneStage, which stays 0 until that method runs.
	/// </summary>
	private void SetHuaShenExpShow()
	{
		if (GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp(-1))
		{
			// activeSelf is checked first so SetActive is called only when the state actually
			// changes.
			if (!m_HuaShenExp.gameObject.activeSelf)
			{
				m_HuaShenExp.gameObject.SetActive(true);
			}
			m_HuaShenExp.text = StrDictionary.GetClientDictionaryString(194008, Utils.GetExpString(huaShenExp));
		}
		else if (m_HuaShenExp.gameObject.activeSelf)
		{
			m_HuaShenExp.gameObject.SetActive(false);
		}
	}
}
