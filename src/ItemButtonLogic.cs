/*
 * Holds the state for an item button panel. This includes references to a scrolling button grid,
 * left and right buttons, an arrow, guild warehouse labels, an expiry label, a money label and a
 * red dot. It also keeps the selected item and the selected entry of several other item kinds.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class ItemButtonLogic : ComponentBase
{
	/// <summary>
	/// Left-button kinds are numbered 0 to 24 with no gaps. The explicit values tie each name to a
	/// fixed number.
	/// </summary>
	private enum EItemLeftBtnType
	{
		Type_QianHua = 0,
		Type_XiangQian = 1,
		Type_QiLing = 2,
		Type_XiLian = 3,
		Type_Sell = 4,
		Type_Abandon = 5,
		Type_Auction = 6,
		Type_BatchUsed = 7,
		Type_ItemXiangQian = 8,
		Type_Split = 9,
		Type_EquipSplit = 10,
		Type_JuHunDecompose = 11,
		Type_JuHunCompose = 12,
		Type_JuHunProCompose = 13,
		Type_JuHunUnEquip = 14,
		Type_JuHunSplit = 15,
		Type_BenYuanQH = 16,
		Type_BenYuanAuction = 17,
		Type_BenYuanSJ = 18,
		Type_JieYuanAuction = 19,
		Type_JieYuanFenJie = 20,
		Type_JieYuanQH = 21,
		Type_QiPaoFenJie = 22,
		Type_JuHunShengLingCompose = 23,
		Type_BenYuanSell = 24
	}

	public UIScrollView m_BtnScrollView;

	public UIGrid m_BtnGrid;

	public GameObject m_ButtonItemObj;

	public GameObject m_RightBtn;

	public GameObject m_LeftBtn;

	public GameObject m_Arrow;

	public UILabel m_GuildWarehousePoint;

	public GameObject m_GuildWarehouse;

	public UILabel m_ExpireTime;

	public UILabel m_MoneyLabel;

	public GameObject m_LeftRedPoint;

	private CItem m_SelectItem;

	private Tab_ItemButtonLogic m_CommonData;

	/// <summary>
	/// The three warehouse indices start at -1, which lies outside any zero-based index.
	/// </summary>
	private int m_WarehouseIndex = -1;

	private int m_GuildWarehouseIndex = -1;

	private int m_TreasureWarehouseIndex = -1;

	private bool m_IsOpen;

	private int m_nShenShouUnitId = -1;

	/// <summary>
	/// Each selectable kind has its own field and type, so more than one selection can be held at
	/// once.
	/// </summary>
	private WELTATROShenShouItem m_SelectShenShouItem;

	private WELTATROBenYuanItemUnit m_SelectBenYuanItem;

	private WELTATROJieYuanItemUnit m_SelectJieYuanItem;

	private WELTATROTeZhiItem m_SelectTeZhiItem;

	/// <summary>
	/// Holds one EItemLeftBtnType and defaults to Type_QianHua, the zero value.
	/// </summary>
	private EItemLeftBtnType m_JustOne;
}
