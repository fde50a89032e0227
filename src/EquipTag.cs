/*
 * Drives one equipment entry in the strengthening list. It shows the item's quality-coloured name,
 * the strengthening level stored for its equipment slot, its icon, a selection background, a red
 * point and a quick-strengthen effect. Awake binds every widget from the attribute list by
 * position. Init then loads one CItem, stores its slot type and level, and can click itself
 * automatically. Later, UpdateTagLevel and UpdateRedPoint refresh from player data using the item
 * that Init stored. A click plays a sound once the player-data flag is set and fires two events
 * carrying the item, slot type and level.
 */
using UnityEngine;
using System.Collections.Generic;
using Garrevex;
using Games.Item;

//装备Tag
public class EquipTag : ComponentBase
{
	public UILabel			EquipName;					//名字
	public UILabel			StrengthenLevelTitle;		//强化等级Title
	public UILabel			StrengthenLevel;			//强化等级
	public UIItemCtrl		CItemCtrl;					//图片
	public GameObject		ActivityBg;					//选中底图
	public GameObject		MySelf;						//自身
	public GameObject		CancelEquipTips;			//脱装备
	public GameObject		RedPoint;					//红点
	/// <summary>
	/// Passed to ChangeItem in Init to choose which item display parts the icon shows.
	/// </summary>
	int						m_ItemBitNum;		 		//显示项

    int                     nStrengthenlevel;
	public int				nEquipType;					//装备类型
	public int				nEquip;						//装备位置
	public int				nEquipLevel;			    //装备专属强化等级
	public CItem			vItemCtrl;		            //要显示的物品的Ctrl
	public int				nIndex;		                //显示内容索引

    /// <summary>
    /// The effect prefab is instantiated once under the root. Replaying the effect toggles the root
    /// instead of creating a new instance.
    /// </summary>
    GameObject m_quickStrengthenEffectRoot;
    GameObject m_quickStrengthenEffectPrefab;

    public override void Awake()
    {
        m_ItemBitNum = Utils.GetBitNumOfItemShowTypeList(1002);//获取全部的item显示项
        InitInspector();
    }

    void InitInspector()
    {
        // Positions are fixed. The labels hold name, title and level; the objects hold icon,
        // selection background, unequip tip, red point, click target, effect root and effect
        // prefab.
        AttributeList Attr = GetAttrList();
        List<GameObject> _lstGameObj = Attr.m_lstGameObj;
        List<UILabel> _lstLabel = Attr.m_lstLabel;
        EquipName = _lstLabel[0];
        StrengthenLevelTitle = _lstLabel[1];
        StrengthenLevel = _lstLabel[2];
        CItemCtrl = this.CheckAndAddComp<UIItemCtrl>(_lstGameObj[0], true, null); 
        ActivityBg = _lstGameObj[1];
        CancelEquipTips = _lstGameObj[2];
        RedPoint = _lstGameObj[3];
        MySelf = _lstGameObj[4];
        m_quickStrengthenEffectRoot = _lstGameObj[5];
        // Starts hidden so the effect only appears when PlayQuickStrengthenEffect switches it on.
        m_quickStrengthenEffectRoot.SetActive(false);
        m_quickStrengthenEffectPrefab = _lstGameObj[6];

        UIEventListener.Get(MySelf).onClick = OnTagClick;
        NGUITools.AddChild(m_quickStrengthenEffectRoot, m_quickStrengthenEffectPrefab);
    }
    //@param nMark  _SaveEquipLvlLst的下标
	//@param IsClick 滑到这里是不是自动点击了
	//@param _UIIndex 显示内容索引
	public void Init(CItem vItem, int nMark, bool IsClick, int Index)
    {
        // Set before the table lookup, so the index is kept even when a missing item row makes
        // Init return early.
        nIndex = Index;
        Tab_CommonItem _cItemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(vItem.ItemId);
        if (_cItemTab == null)
        {
            LogModule.ErrorLog("ItemId" + vItem.ItemId);
            return;
        }

        //设置名字和品质颜色
        string strColor = Utils.GetItemNameColor(vItem.GetQuality());
        EquipName.color = Utils.GetColorByString(strColor, false);
        EquipName.text = _cItemTab.Name.ToString();
        
        // The slot type returned here is used as the index into EquipStrengthenLvl, here and in
        // UpdateRedPoint, so it must be a valid position in that list.
        nEquipType = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vItem.ItemGuid);//获取装备的类型

        PlayerData _PlayData = GameManager.gameManager.PlayerDataPool;
        nEquipLevel = _PlayData.EquipStrengthenLvl[nEquipType];//专属强化等级        
        
        StrengthenLevel.text = nEquipLevel.ToString();

        nEquip = nMark;
        //设置显示项索引
        CItemCtrl.ChangeItem(vItem, m_ItemBitNum);
        CItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();   

        vItemCtrl = vItem;

        // Auto-clicks only when the caller asks for it and the requested slot is either this one
        // or -1. The request is then reset to -1.
        if ((GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip == nEquipType || GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip == -1) && IsClick)
        {
            this.OnTagClick(null);
            GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip = -1;
        }
        // Runs last because UpdateRedPoint reads vItemCtrl and nEquipType, which are set above.
        UpdateRedPoint();//设置红点
    }

    /// <summary>
    /// Does nothing before Init has stored an item. Otherwise it re-reads the slot type, because
    /// the item's slot can change between calls.
    /// </summary>
    public void UpdateTagLevel()
    {
        if (vItemCtrl != null)
        {
            nEquipType = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vItemCtrl.ItemGuid);//获取装备的类型
            nEquipLevel = GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[nEquipType];//专属强化等级        

            StrengthenLevel.text = nEquipLevel.ToString();
        }
    }
    //更新红点
    public void UpdateRedPoint()
    {
        RedPoint.GetComponent<UISprite>().MakePixelPerfect();
        // The row key is slot type × 1000 + current level. For example, slot 3 at level 15 gives
        // 3015.
        Tab_EquipSlotStrengthen strengthen = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nEquipType * 1000 + GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[nEquipType]);
        if (strengthen != null)
        {
            // Picks the required advancement level: ShenZhuangNeedLevel for that kind of item,
            // LowEquipNeedLevel below orange quality, and HighEquipNeedLevel otherwise. Each path
            // then applies the same money test.
            if (vItemCtrl.GetEquipAttrTab.IsShenZhuang)
            {
                if (strengthen.ShenZhuangNeedLevel <= vItemCtrl.GetEquipAttrTab.JieLvl)//是否满足进阶阶数
                {

                    long lCurcoin = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(strengthen.MoneyType);
                    // The money must cover both the row's cost and a floor of max(1,000,000,
                    // (player level − 50) × 20,000). At level 80 the floor stays at 1,000,000; at
                    // level 120 it is 70 × 20,000 = 1,400,000.
                    if (lCurcoin >= strengthen.MoneyNum && lCurcoin >= Mathf.Max(1000000, (GameManager.gameManager.PlayerDataPool.AttrData.Level - 50) * 20000))//是否满足金钱数量
                    {
                        RedPoint.SetActive(true);
                    }
                    else
                    {
                        RedPoint.SetActive(false);
                    }
                }
                else
                {
                    RedPoint.SetActive(false);
                }
            }
            else
            {
                if (vItemCtrl.GetCommonItemTab.Quality < (int)DItemQuality.ORANGE)
                {
                    if (strengthen.LowEquipNeedLevel <= vItemCtrl.GetEquipAttrTab.JieLvl)//是否满足进阶阶数
                    {

                        long lCurcoin = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(strengthen.MoneyType);
                        if (lCurcoin >= strengthen.MoneyNum && lCurcoin >= Mathf.Max(1000000, (GameManager.gameManager.PlayerDataPool.AttrData.Level - 50) * 20000))//是否满足金钱数量
                        {
                            RedPoint.SetActive(true);
                        }
                        else
                        {
                            RedPoint.SetActive(false);
                        }
                    }
                    else
                    {
                        RedPoint.SetActive(false);
                    }
                }
                else
                {
                    if (strengthen.HighEquipNeedLevel <= vItemCtrl.GetEquipAttrTab.JieLvl)//是否满足进阶阶数
                    {

                        long lCurcoin = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(strengthen.MoneyType);
                        if (lCurcoin >= strengthen.MoneyNum && lCurcoin >= Mathf.Max(1000000, (GameManager.gameManager.PlayerDataPool.AttrData.Level - 50) * 20000))//是否满足金钱数量
                        {
                            RedPoint.SetActive(true);
                        }
                        else
                        {
                            RedPoint.SetActive(false);
                        }
                    }
                    else
                    {
                        RedPoint.SetActive(false);
                    }
                }
            }
        }
        else
        {
            // No row exists for this slot and level, so the red point is hidden.
            RedPoint.SetActive(false);
        }
   }
    //激活按钮
	public void SetActiveBtn()
	{
		ActivityBg.SetActive(true);
	}
	//关闭按钮
	public void SetInActiveBtn()
	{
		ActivityBg.SetActive(false);
    }
    /// <summary>
    /// 点击回调
    /// </summary>
    /// <param name="m_Go"></param>
    public void OnTagClick(GameObject m_Go)
    {
        // While the flag is false, the first click skips the sound and sets the flag, so later
        // clicks play it. Init passes null here when it auto-clicks.
        if (GameManager.gameManager.PlayerDataPool.IsPlayStrengthenEquipTagSound)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
        else
        {
            GameManager.gameManager.PlayerDataPool.IsPlayStrengthenEquipTagSound = true;
        }

        // Fires the item first, then the slot type and strengthening level.
        CEventManager.Instance.FireEvent(EEventType.Event_EquipItemUpdate, vItemCtrl);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipStrengthenTagInfo, nEquipType,nEquipLevel,false);
    }
    //判断显示脱下装备窗口
    public void OnClickItemIcon(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        pos.x += go.GetComponent<UISprite>().width / 2;
        pos.y += go.GetComponent<UISprite>().height / 2 + 3.5f;
        // Only shows the unequip tip; OnCancelEquipTips hides it again.
        CancelEquipTips.SetActive(true);
    }

    public void OnCancelEquipTips()
    {
        CancelEquipTips.SetActive(false);
    }

    public void PlayQuickStrengthenEffect()
    {
        // Switching off first makes the switch on a real activation, so the effect restarts even
        // if it was already showing.
        m_quickStrengthenEffectRoot.SetActive(false);
        m_quickStrengthenEffectRoot.SetActive(true);
    }

    public void SetQucickStrengthenEffectFalse()
    {        
        m_quickStrengthenEffectRoot.SetActive(false);
    }
}
