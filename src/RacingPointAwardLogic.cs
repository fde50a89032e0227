/*
 * Builds the point-award panel once, in Awake. InitInspector caches the grid, the row template and
 * five labels. InitPointAward then creates one RacingPointAwardItemLogic row per Tab_XingYuReward
 * entry. UpdatePointInfo writes each label as dictionary text followed by a count over a limit.
 * Both fill steps run only from Awake and OnEnable is empty, so reopening the panel keeps the
 * values from the first build.
 */
using Garrevex;
using UnityEngine;

public class RacingPointAwardLogic : ComponentBase
{
	private UIGrid m_Grid_RankList;
	private GameObject m_PointAwardItem;
	private GameObject m_UICommonItem;
	private UILabel m_Point1;
	private UILabel m_Point2;
	private UILabel m_Point3;
	private UILabel m_Point4;
	private UILabel m_Point5;

	/// <summary>
	/// Shorthand used by UpdatePointInfo. The group lookup there reaches the same manager through
	/// GameManager directly.
	/// </summary>
	private XingYuRacingManager XingYuRacingManager => GameManager.gameManager.XingYuRacingManager;

	public override void Awake()
	{
		InitInspector();
		InitPointAward();
		UpdatePointInfo();
	}

	public override void OnEnable()
	{
	}

	public override void OnDisable()
	{
	}

	private void InitInspector()
	{
		AttributeList attrList = GetAttrList();
		m_Grid_RankList = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
		m_PointAwardItem = attrList.m_lstGameObj[1];
		m_UICommonItem = attrList.m_lstGameObj[2];
		// The common title object gets a UICommonTitle, added if absent, which is initialised with
		// entry 636.
		CheckAndAddComp<UICommonTitle>(m_UICommonItem).Init(636);
		m_Point1 = attrList.m_lstLabel[0];
		m_Point2 = attrList.m_lstLabel[1];
		m_Point3 = attrList.m_lstLabel[2];
		m_Point4 = attrList.m_lstLabel[3];
		m_Point5 = attrList.m_lstLabel[4];
	}

	private void InitPointAward()
	{
		int count = DataInstance<Tab_XingYuReward>.Instance.ListData.Count;
		// Grid child i shows table row i. Existing children are reused in order and new ones are
		// cloned from m_PointAwardItem. With 4 table rows and 6 children, children 4 and 5 are
		// hidden by the loop below.
		for (int i = 0; i < count; i++)
		{
			GameObject gameObject;
			if (i < m_Grid_RankList.transform.childCount)
			{
				gameObject = m_Grid_RankList.transform.GetChild(i).gameObject;
			}
			else
			{
				gameObject = NGUITools.AddChild(m_Grid_RankList.gameObject, m_PointAwardItem, false);
			}
			// Skips a missing child instead of failing, and that row is then left unfilled.
			if (!(gameObject != null))
			{
				continue;
			}
			if (!gameObject.activeSelf)
			{
				gameObject.SetActive(value: true);
			}
			RacingPointAwardItemLogic racingPointAwardItemLogic = CheckAndAddComp<RacingPointAwardItemLogic>(gameObject);
			if (racingPointAwardItemLogic != null)
			{
				racingPointAwardItemLogic.InitInfo(DataInstance<Tab_XingYuReward>.Instance.ListData[i]);
			}
		}
		for (int j = count; j < m_Grid_RankList.transform.childCount; j++)
		{
			GameObject gameObject2 = m_Grid_RankList.transform.GetChild(j).gameObject;
			if (gameObject2 != null && gameObject2.activeSelf)
			{
				gameObject2.SetActive(value: false);
			}
		}
		m_Grid_RankList.Reposition();
	}

	private void UpdatePointInfo()
	{
		// If the current group has no Tab_StarCraftSet row, the five labels keep whatever text the
		// prefab gave them.
		int starCraftGroupID = GameManager.gameManager.XingYuRacingManager.GetStarCraftGroupID();
		Tab_StarCraftSet dataById = DataInstance<Tab_StarCraftSet>.Instance.GetDataById(starCraftGroupID);
		if (dataById != null)
		{
			int successStarNumByType = XingYuRacingManager.GetSuccessStarNumByType(6);
			int successStarNumByType2 = XingYuRacingManager.GetSuccessStarNumByType(5);
			int successStarNumByType3 = XingYuRacingManager.GetSuccessStarNumByType(4);
			int successStarNumByType4 = XingYuRacingManager.GetSuccessStarNumByType(3);
			int successStarNumByType5 = XingYuRacingManager.GetSuccessStarNumByType(2);
			// Each label is its dictionary text followed by "count/limit", so 2 successes against
			// a Star0Num of 5 appends "2/5". Success types 6 down to 2 feed labels 1 to 5.
			m_Point1.text = StrDictionary.GetClientDictionaryString(1662810) + $"{successStarNumByType}/{dataById.Star0Num}";
			m_Point2.text = StrDictionary.GetClientDictionaryString(1662811) + $"{successStarNumByType2}/{dataById.Star3Num}";
			m_Point3.text = StrDictionary.GetClientDictionaryString(1662812) + $"{successStarNumByType3}/{dataById.Star2Num}";
			m_Point4.text = StrDictionary.GetClientDictionaryString(1662813) + $"{successStarNumByType4}/{dataById.Star1Num}";
			m_Point5.text = StrDictionary.GetClientDictionaryString(1662814) + $"{successStarNumByType5}/{dataById.Star4Num}";
		}
	}
}
