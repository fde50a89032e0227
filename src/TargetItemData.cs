/*
 * A list entry for one mini-map target: it shows a name in selected and unselected styles and
 * offers a fly-shoe button. Awake binds the attribute slots and hooks the button; callers then set
 * m_miniMapData, the name and Selected. The button checks the shoe condition, closes ZoneMapPanel
 * and builds an auto-search path to the target row, whose end callback may start auto combat.
 */
using UnityEngine;
using System;
using Garrevex;
using Games.LogicObj;
using Games.GlobeDefine;

public class TargetItemData : ComponentBase
{
	string m_strName;				// 名称
	float m_intPosX;				// X坐标
	float m_intPosY;				// Y坐标
	float m_intPosZ;				// Z坐标
	bool m_bSelected;				// 是否选中
	int m_type;						// 类型
	int m_npcId;
	public GameObject m_selectedBg;
	public GameObject m_unSelectedBg;
	public UILabel m_selectedNameLabel;
	public UILabel m_unSelectedNameLabel;
	public UILabel m_levelRangeLabel;
	public Tab_MiniMap m_miniMapData;

	public GameObject m_shoeIcon;
	public GameObject m_selectShoeBG;
	public GameObject m_unselectShoeBG;

	public override void Awake()
	{
		SetAttributes();
    }
    void SetAttributes()
    {
        // Slots 0 to 7 must be filled in this order, with labels in slots 2 to 4 and a UIButton in
        // slot 5.
        AttributeList attrList = this.GetAttrList();
        m_selectedBg = attrList.m_lstGameObj[0];
        m_unSelectedBg = attrList.m_lstGameObj[1];
        m_selectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_levelRangeLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();

		m_shoeIcon = attrList.m_lstGameObj[5];
		m_selectShoeBG = attrList.m_lstGameObj[6];
		m_unselectShoeBG = attrList.m_lstGameObj[7];
		m_shoeIcon.GetComponent<UIButton>().onClick.Add(new EventDelegate(FlyShoeBtnOnClick));

    }

    public int Index
    {
        get;
        set;
    }

	public void SetTargetName( string sName, int nQuality )
	{
		m_strName = sName;
		m_selectedNameLabel.text = sName;
		m_unSelectedNameLabel.text = sName;
		// Quality runs from 1 to arrColor.Length and picks arrColor[quality - 1], so quality 1
		// uses arrColor[0]; outside that range the names are set but colours stay unchanged.
		if( nQuality <= 0 || nQuality > MiniMapData.arrColor.Length )
		{
			return;
		}

		UIManager.SetLabelColor(m_selectedNameLabel, MiniMapData.arrColor[nQuality - 1]);
		UIManager.SetLabelColor(m_unSelectedNameLabel, MiniMapData.arrColor[nQuality - 1]);
		UIManager.SetLabelColor(m_levelRangeLabel, MiniMapData.arrColor[nQuality - 1]);
	}
    
	public void SetShoeIcon(bool isShow)
	{
		this.m_shoeIcon.SetActive(isShow);
		this.m_selectShoeBG.SetActive(isShow);
		this.m_unselectShoeBG.SetActive(isShow);
	}

	// 是否选中
	public bool Selected
	{
		get { return m_bSelected; }
		// Shows exactly one of the two backgrounds.
		set 
		{ 
			m_bSelected = value;
			m_selectedBg.SetActive(value);
			m_unSelectedBg.SetActive(!value);
		}
	}

	public int Type
	{
		get { return m_type; }
		set { m_type = value; }
	}

	public void FlyShoeBtnOnClick()
	{
		// 判断飞鞋条件
		if (!GameManager.gameManager.AutoSearch.CheckUseShoeCondition())
		{
			return;
		}
		
		UIManager.CloseUI((int)UIInfo.ZoneMapPanel);
		if (this.m_miniMapData != null)
		{
			TargetItemData.MiniMapFlyShoe(this.m_miniMapData.Id, true);
		}
	}

	/// <summary>
	/// Does nothing for an unknown row id. The path targets the row's scene and X/Z, and hands its
	/// NpcID to AutoSelectMonsterOnEnd as the first callback argument.
	/// </summary>
	public static void MiniMapFlyShoe(int nMiniMapDataId, bool bUseShoe)
	{
		Tab_MiniMap miniMapTable = DataInstance<Tab_MiniMap>.Instance.GetDataById(nMiniMapDataId);
		if (miniMapTable != null)
		{
			AutoSearchPoint toPoint = new AutoSearchPoint(miniMapTable.Scene, miniMapTable.PosX, miniMapTable.PosZ, 0, nMiniMapDataId, 0f, bUseShoe);
			GameManager.gameManager.AutoSearch.BuildPath(toPoint, true, true, 2f, AutoSelectMonsterOnEnd, new object[]{miniMapTable.NpcID});
		}
	}

	/// <summary>
	/// objects[0] must be a boxed int; auto combat starts only when that NPC row exists and a main
	/// player is present.
	/// </summary>
	public static void AutoSelectMonsterOnEnd(params object[] objects)
	{
		int nNpcId = (int)objects[0];
		Obj_MainPlayer player = (Obj_MainPlayer)ObjManager.GetInstance().MainPlayer;
		Tab_SceneNpc npcTable = DataInstance<Tab_SceneNpc>.Instance.GetDataById(nNpcId);
		if (npcTable != null)
		{
			if (player != null)
			{
				player.EnterAutoCombat();
			}
		}
	}
}
