/*
 * Lets the player pick another sect and sex to switch to, using a bag item. OnShowUI fires
 * Event_ShowChangeMenPaiUI with the item guid, and Init, registered in OnEnable, receives it. Init
 * builds the left list from the create-player table and clicks its first entry. A click stores the
 * job id and sex, loads a preview model whose load callback supplies m_Meshctrl, and rebuilds the
 * condition list. OnChangeBtnClick rechecks the conditions and, once the model has loaded, sends
 * CG_ChangeMenPai_Ask before closing UI 348.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.FakeObject;
public class ChangeMenPaiUILogic : ComponentBase
{
	private GameObject MenPaiUnit;
	private UIGrid MenPaiList;
	private Transform MenPaiListTr;
	private UIScrollView ScrollView;
	private GameObject ConditionUnit;
	private UIGrid ConditionList;
	private Transform ConditionListTr;
	private UITexture FakeTexture;
	/// <summary>
	/// Job id of the selected entry. It stays -1 until an entry is chosen, and OnChangeBtnClick
	/// does nothing while it is negative.
	/// </summary>
	private int CurId = -1;
	private GameObject selectItem;
	private FakeObject FakeObj = new FakeObject();
	private long ItemGuid = -1L;
	private MeshControlHelper m_Meshctrl;
	private int m_curSelectSex = -1;
	private GameObject title;
	/// <summary>
	/// The fake-object camera's target texture is shown here, so the preview model that camera
	/// renders appears in the panel. OnEnable is called directly so the show event is heard from
	/// creation.
	/// </summary>
	public override void Awake()
	{
		this.InitAttr();
		base.CheckAndAddComp<UICommonTitle>(this.title, true, null).Init(348, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
		this.MenPaiList = base.transform.Find("ChangeMePaiPanel/LeftPanel/SVRoot/Scroll View/Grid").GetComponent<UIGrid>();
		this.MenPaiListTr = this.MenPaiList.transform;
		this.ConditionUnit = base.transform.Find("ChangeMePaiPanel/RightPanel/Conditon/Grid/ConditionUnit").gameObject;
		this.ConditionList = base.transform.Find("ChangeMePaiPanel/RightPanel/Conditon/Grid").GetComponent<UIGrid>();
		this.ConditionListTr = this.ConditionList.transform;
		this.FakeTexture = base.transform.Find("ChangeMePaiPanel/FakeTexture").GetComponent<UITexture>();
		this.FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
		this.OnEnable();
	}
	/// <summary>
	/// The prefab must keep this slot order: the unit template, scroll view and title, with button
	/// slot 2 as the change button.
	/// </summary>
	private void InitAttr()
	{
		AttributeList attrList = base.GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		this.MenPaiUnit = lstGameObj[0];
		this.ScrollView = lstGameObj[1].GetComponent<UIScrollView>();
		this.title = lstGameObj[2];
		List<UIButton> lstUIButton = attrList.m_lstUIButton;
		lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnChangeBtnClick)));
	}
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<long>(EEventType.Event_ShowChangeMenPaiUI, new Action<long>(this.Init));
	}
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_ShowChangeMenPaiUI, new Action<long>(this.Init));
	}
	public override void OnDestroy()
	{
		this.OnDisable();
		this.FakeObj.HideFakeObj(true);
	}
	/// <summary>
	/// The GameObject name holds the job id, and the name of SexIdRoot's first child holds the sex;
	/// InitLeftList writes both. A click on the current selection is ignored.
	/// </summary>
	public void OnMenPaiUnitBtnClick(GameObject go)
	{
		if (this.selectItem == go)
		{
			return;
		}
		int jobId = -1;
		int sexId = -1;
		if (!int.TryParse(go.name, out jobId))
		{
			return;
		}
		Tab_ChangeJobBase dataById = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(jobId);
		if (dataById == null)
		{
			return;
		}
		if (this.selectItem != null)
		{
			this.selectItem.transform.Find("Select").gameObject.SetActive(false);
		}
		this.selectItem = go;
		this.selectItem.transform.Find("Select").gameObject.SetActive(true);
		if (!int.TryParse(go.transform.Find("SexIdRoot").GetChild(0).name, out sexId))
		{
			return;
		}
		this.m_curSelectSex = sexId;
		// Sex 1 loads the male card model and sex 2 the female one. Any other value loads no model
		// but still updates CurId and the conditions.
		if (sexId == 1)
		{
			this.InitFakeObj(dataById.CardFakeObjId);
		}
		else if (sexId == 2)
		{
			this.InitFakeObj(dataById.CardFakeObjIdFemale);
		}
		this.CurId = jobId;
		this.InitRightPanel();
	}
	/// <summary>
	/// Conditions are checked in table order, and the first failing one shows its tip and ends the
	/// loop. Because of that break, flag is true whenever a row starts.
	/// </summary>
	public void OnChangeBtnClick()
	{
		if (this.CurId < 0)
		{
			return;
		}
		if (DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(this.CurId) == null)
		{
			return;
		}
		bool flag = true;
		List<Tab_ChangeMenPaiCondition> listData = DataInstance<Tab_ChangeMenPaiCondition>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			switch ((EChangeMenPaiConditionType)listData[i].Type)
			{
			case EChangeMenPaiConditionType.Level:
				flag = (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level >= listData[i].Param);
				if (!flag)
				{
					MessageTipManager.ShowTips(48007, new object[0]);
				}
				break;
			case EChangeMenPaiConditionType.Scene:
				flag = (GameManager.gameManager.PlayerDataPool.CurSceneClassId == listData[i].Param);
				if (!flag)
				{
					MessageTipManager.ShowTips(48008, new object[0]);
				}
				break;
			case EChangeMenPaiConditionType.BagSize:
				flag = (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() >= listData[i].Param);
				if (!flag)
				{
					MessageTipManager.ShowTips(48009, new object[0]);
				}
				break;
			// When this rule does not apply (function bit 185 off, or the sex unchanged), flag
			// keeps its true value and the row passes.
			case EChangeMenPaiConditionType.Marry:
				if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 185) && this.isChangeSex(this.m_curSelectSex))
				{
					flag = (GameManager.gameManager.PlayerDataPool.PartnerGuid <= 0L);
				}
				if (!flag)
				{
					MessageTipManager.ShowTips(34610, new object[0]);
				}
				break;
			}
			if (!flag)
			{
				break;
			}
		}
		if (!flag)
		{
			return;
		}
		// Default face data needs the loaded model's mesh helper. Without it no request is sent,
		// but the panel still closes below.
		if (this.m_Meshctrl != null)
		{
			CG_ChangeMenPai_Ask cG_ChangeMenPai_Ask = new CG_ChangeMenPai_Ask();
			// Integer division drops the last digit, turning a job id back into its sect base, so
			// 22 becomes 20.
			cG_ChangeMenPai_Ask.MenPai = this.CurId / 10 * 10;
			cG_ChangeMenPai_Ask.Sex = this.m_curSelectSex;
			cG_ChangeMenPai_Ask.ItemGuid = this.ItemGuid;
			cG_ChangeMenPai_Ask.KneadFaceFinalData = this.m_Meshctrl.GetDefaultKneadFaceData(cG_ChangeMenPai_Ask.MenPai, cG_ChangeMenPai_Ask.Sex);
			NetworkSystem.Instance.SendMessage<CG_ChangeMenPai_Ask>(cG_ChangeMenPai_Ask);
			GameManager.gameManager.m_bChangeMeshData = false;
		}
		UIManager.CloseUI(348, true, false, null, new object[0]);
	}
	/// <summary>
	/// True only for a non-negative target that differs from the player's current sex.
	/// </summary>
	private bool isChangeSex(int nTargetSex)
	{
		return nTargetSex >= 0 && GameManager.Instance.PlayerDataPool.AttrData.Sex != nTargetSex;
	}
	/// <summary>
	/// The guid is stored first, so it is kept even when the item or its row is missing. An item
	/// with use logic 38 and a positive UseParam limits the list to that sect. A positive
	/// UseParamSec also limits it to that sex; otherwise the -1 values mean no limit.
	/// </summary>
	private void Init(long lGuid)
	{
		this.ItemGuid = lGuid;
		Games.Item.CItem itemByGuid = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid(lGuid);
		if (itemByGuid == null)
		{
			return;
		}
		Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemByGuid.ItemId);
		if (dataById == null)
		{
			return;
		}
		int nMenPai = -1;
		int nSex = -1;
		if (dataById.UseLogicId == 38 && dataById.UseParam > 0)
		{
			nMenPai = dataById.UseParam;
			if (dataById.UseParamSec > 0)
			{
				nSex = dataById.UseParamSec;
			}
		}
		this.InitLeftList(nMenPai, nSex);
		// Clearing the selection keeps the click below from being ignored when the first entry was
		// already selected from an earlier opening.
		if (this.selectItem != null)
		{
			this.selectItem.transform.Find("Select").gameObject.SetActive(false);
			this.selectItem = null;
		}
		this.OnMenPaiUnitBtnClick(this.MenPaiListTr.GetChild(0).gameObject);
	}
	/// <summary>
	/// Fills one list entry per create-player row that passes every filter. Existing children are
	/// reused by position, and the template is instantiated only when there are too few.
	/// </summary>
	private void InitLeftList(int nMenPai, int nSex)
	{
		int shownCount = 0;
		int menPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
		int sex = GameManager.gameManager.PlayerDataPool.AttrData.Sex;
		int changeJobLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel;
		List<Tab_CreatePlayer> listData = DataInstance<Tab_CreatePlayer>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			// A MenPai 20 row passes only with an ID of 200 or less. The player's own sect and sex
			// pair is never offered.
			if (listData[i].ID <= listData[i].MenPai * 10)
			{
				if (listData[i].MenPai != menPai || listData[i].Sex != sex)
				{
					if (nMenPai <= 0 || nMenPai == listData[i].MenPai)
					{
						if (nSex <= 0 || nSex == listData[i].Sex)
						{
							// The job id is the sect plus the change-job level (MenPai 20 at level
							// 2 gives 22), and it must exist in the change-job table.
							int jobId = listData[i].MenPai + changeJobLevel;
							int rowSex = listData[i].Sex;
							Tab_ChangeJobBase dataById = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(jobId);
							if (dataById != null)
							{
								GameObject gameObject = null;
								if (shownCount < this.MenPaiListTr.childCount)
								{
									gameObject = this.MenPaiListTr.GetChild(shownCount).gameObject;
								}
								if (gameObject == null)
								{
									gameObject = UnityEngine.Object.Instantiate<GameObject>(this.MenPaiUnit, this.MenPaiListTr);
									UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(this.OnMenPaiUnitBtnClick);
								}
								shownCount++;
								gameObject.SetActive(true);
								gameObject.name = jobId.ToString();
								Transform transform = gameObject.transform.Find("Icon");
								if (transform != null)
								{
									if (rowSex == 1)
									{
										UIManager.SetSprite(transform.GetComponent<UISprite>(), dataById.ShowIcon);
									}
									else if (rowSex == 2)
									{
										UIManager.SetSprite(transform.GetComponent<UISprite>(), dataById.ShowIconFemale);
									}
								}
								transform = gameObject.transform.Find("Name");
								if (transform != null)
								{
									UIManager.SetLabel(transform.GetComponent<UILabel>(), dataById.MenPaiName);
								}
								transform = gameObject.transform.Find("SexIdRoot");
								if (transform != null)
								{
									transform.GetChild(0).name = rowSex.ToString();
								}
							}
						}
					}
				}
			}
		}
		// Unused entries are hidden, not destroyed, so later calls can reuse them.
		int j = shownCount;
		while (j < this.MenPaiListTr.childCount)
		{
			this.MenPaiListTr.GetChild(j).gameObject.SetActive(false);
			j++;
		}
		this.MenPaiList.Reposition();
		this.ScrollView.ResetPosition();
	}
	private void InitRightPanel()
	{
		int shownCount = 0;
		List<Tab_ChangeMenPaiCondition> listData = DataInstance<Tab_ChangeMenPaiCondition>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			// Type 4 rows appear only when function bit 185 is set and the selected sex differs
			// from the player's.
			if (listData[i].Type != 4 || (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 185) && this.isChangeSex(this.m_curSelectSex)))
			{
				GameObject gameObject = null;
				if (shownCount < this.ConditionListTr.childCount)
				{
					gameObject = this.ConditionListTr.GetChild(shownCount).gameObject;
				}
				if (gameObject == null)
				{
					gameObject = UnityEngine.Object.Instantiate<GameObject>(this.ConditionUnit, this.ConditionListTr);
				}
				gameObject.SetActive(true);
				gameObject.name = listData[i].ID.ToString();
				this.ResetCondition(gameObject.transform, listData[i]);
				shownCount++;
			}
		}
		int j = shownCount;
		while (j < this.ConditionListTr.childCount)
		{
			this.ConditionListTr.GetChild(j).gameObject.SetActive(false);
			j++;
		}
		this.ConditionList.Reposition();
	}
	/// <summary>
	/// Sets the row's text and whether the condition is met now, which switches between the Right
	/// and Wrong markers. An unhandled type, or a scene id missing from the scene table, leaves the
	/// text empty and flag false, so Wrong is shown.
	/// </summary>
	private void ResetCondition(Transform trans, Tab_ChangeMenPaiCondition data)
	{
		string text = "";
		bool flag = false;
		EChangeMenPaiConditionType type = (EChangeMenPaiConditionType)data.Type;
		if (type != EChangeMenPaiConditionType.Level)
		{
			if (type != EChangeMenPaiConditionType.Scene)
			{
				if (type != EChangeMenPaiConditionType.BagSize)
				{
					if (type == EChangeMenPaiConditionType.Marry)
					{
						text = StrDictionary.GetClientDictionaryString(34605, new object[]
						{
							data.Param
						});
						flag = (GameManager.gameManager.PlayerDataPool.PartnerGuid <= 0L || !this.isChangeSex(this.CurId / 10 * 10));
					}
				}
				else
				{
					text = StrDictionary.GetClientDictionaryString(48003, new object[]
					{
						data.Param
					});
					flag = (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() >= data.Param);
				}
			}
			else
			{
				Tab_SceneClass dataById = DataInstance<Tab_SceneClass>.Instance.GetDataById(data.Param);
				if (dataById != null)
				{
					text = StrDictionary.GetClientDictionaryString(48002, new object[]
					{
						dataById.Name
					});
					flag = (GameManager.gameManager.PlayerDataPool.CurSceneClassId == data.Param);
				}
			}
		}
		else
		{
			// A level of zero or less uses a fixed string instead of a formatted level, and either
			// result is then wrapped in the outer template.
			text = ((data.Param <= 0) ? StrDictionary.GetClientDictionaryString(1672036, new object[0]) : StrDictionary.GetClientDictionaryString(1672035, new object[]
			{
				Utils.GetLvlString(data.Param, true)
			}));
			text = StrDictionary.GetClientDictionaryString(48001, new object[]
			{
				text
			});
			flag = (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level >= data.Param);
		}
		Transform transform = trans.Find("Right");
		if (transform != null)
		{
			transform.gameObject.SetActive(flag);
		}
		transform = trans.Find("Wrong");
		if (transform != null)
		{
			transform.gameObject.SetActive(!flag);
		}
		transform = trans.Find("Desc");
		if (transform != null)
		{
			UIManager.SetLabel(transform.GetComponent<UILabel>(), text);
		}
	}
	/// <summary>
	/// Loads the preview as a main-player fake object rendered to a texture; LoadModelFinish runs
	/// when it is ready.
	/// </summary>
	private void InitFakeObj(int nId)
	{
		this.FakeObj.initFakeObject(nId, GameManager.gameManager.ActiveScene.FakeObjTrans, Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, Games.GlobeDefine.EFakeObjActivityAvatarType.Type_UIShow, new CharModelLoadTask.LoadSingleFinish(this.LoadModelFinish), null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
	}
	/// <summary>
	/// OnChangeBtnClick sends nothing until this mesh helper has been found and stored.
	/// </summary>
	private void LoadModelFinish(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
	{
		this.m_Meshctrl = ComponentFactory.Inst.GetComponentInChildren<MeshControlHelper>(resObj, false, null);
	}
	/// <summary>
	/// param[0] must be a boxed long, since unboxing an int this way throws InvalidCastException.
	/// bSucc is not read.
	/// </summary>
	public static void OnShowUI(bool bSucc, object[] param)
	{
		CEventManager.Instance.FireEvent<long>(EEventType.Event_ShowChangeMenPaiUI, (long)param[0], null);
	}
}
