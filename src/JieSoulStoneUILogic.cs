/*
 * Builds and refreshes a scrollable list of soul-stone entries, one row per table record, each
 * showing the item icon, a level bar, attribute bonuses and a use button. Awake wires up the scene
 * objects, fills the list through ShowPanel and then subscribes to item events that rebuild it.
 * InitList reuses existing rows by position or clones a template row, and names each row after its
 * table Id. ShowPanel, InitBtn and OnUseBtnClick all parse that name back into an id, so the
 * naming is what links a row to its record.
 */
using Games.Pet;
using UnityEngine;
using System.Collections.Generic;
using Garrevex;
using Games.Item;

/// <summary>
/// 界面控制类
/// </summary>
public class JieSoulStoneUILogic : ComponentBase
{
    GameObject JieSoulStoneUnit = null;         //精魄物品单元
    UIGrid JieSoulStoneList = null;             //精魄物品列表
    UIScrollView ScrollView = null;             //精魄列表
    GameObject EffectPrefab = null;             // 特效

    /// <summary>
    /// Holds the requested entry id from ShowPanel, with any value of zero or below stored as 0.
    /// </summary>
    int Id = 0;
    /// <summary>
    /// Read from the player data pool on every access, so it always reflects the current pool
    /// object.
    /// </summary>
    JieSoulStoneData JieSoulStoneData { get { return GameManager.gameManager.PlayerDataPool.JieSoulStoneData; } }

    /// <summary>
    /// 方法-唤醒
    /// 注销于OnDestroy
    /// </summary>
    public override void Awake()
    {
        // InitInspector must run first, because Start reaches InitList, which needs the grid and
        // template row fetched there; events are registered only after the first fill.
        InitInspector();
        this.Start();
        OnEnable();
    }

    /// <summary>
    /// 方法-开始
    /// 初始化UI内容
    /// </summary>
    void Start()
    {
        ShowPanel(-1);
    }

    /// <summary>
    /// 界面移除
    /// </summary>
    public override void OnDestroy()
    {
        // Events are unregistered before the references are cleared, so a later item event cannot
        // rebuild the list against null fields.
        OnDisable();
        JieSoulStoneUnit = null;
        JieSoulStoneList = null;
        ScrollView = null;
        EffectPrefab = null;
    }


    /// <summary>
    /// 方法-初始化检视面板数据
    /// </summary>
    void InitInspector()
    {
        //读取物品显示信息
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(1502);   //信息掩码

        // The attribute list order is fixed: object 0 is the template row, 1 the grid, 2 the
        // scroll view, 3 the bar effect prefab, and button 0 the close button.
        AttributeList attrList = GetAttrList();
        List<GameObject> gos = attrList.m_lstGameObj;
        List<UIButton> btns = attrList.m_lstUIButton;
        JieSoulStoneUnit = gos[0];
        JieSoulStoneList = gos[1].GetComponent<UIGrid>();
        ScrollView = gos[2].GetComponent<UIScrollView>();
        EffectPrefab = gos[3];


        btns[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }



    /// <summary>
    /// 注册事件
    /// </summary>
    public override void OnEnable()
    {
        // Both events rebuild row contents through InitList only; grid repositioning and scrolling
        // happen only in ShowPanel.
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddJieSoulStone, InitList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, InitList);
    }

    /// <summary>
    /// 注销事件
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddJieSoulStone, InitList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, InitList);
    }


    /// <summary>
    /// 显示界面
    /// </summary>
    /// <param name="nId">显示指定精魄条目[默认为-1 全显示，0-全显示，大于0显示指定]</param>
    public void ShowPanel(int nId = -1)
    {
        Id = (nId > 0 ? nId : 0);
        //初始化列表
        InitList();
        // Reposition runs after InitList so rows created there are laid out before any scroll
        // offset is applied.
        JieSoulStoneList.Reposition();
        ScrollView.ResetPosition();

        //列表定位
        for (int i = 0; i < JieSoulStoneList.transform.childCount; i++)
        {
            int id = -1;
            if (int.TryParse(JieSoulStoneList.transform.GetChild(i).name, out id))
            {
                if (id == nId)
                {
                    // Each row is treated as 94 units tall, so the match at child index 2 scrolls
                    // by 188; the loop stops at the first row whose name parses to nId.
                    UIManager.SetScrollViewOffset(ScrollView, 94 * i, false);
                    ScrollView.RestrictWithinBounds(true);
                    break;
                }
            }
        }

        if(JieSoulStoneData.JieSoulSelectIndex != -1 )
        {
            // A pending selection index is applied after the id search, so it takes precedence, at
            // 106 units per index (index 3 gives 318); it is reset to -1 so it is used only once.
            UIManager.SetScrollViewOffset(ScrollView, JieSoulStoneData.JieSoulSelectIndex * 106, false);
            ScrollView.RestrictWithinBounds(true);
            JieSoulStoneData.JieSoulSelectIndex = -1;
        }

        // Particle effects are clipped again after the scroll position has changed.
        var Clips = ScrollView.transform.GetComponentsInChildren<UIParticleClip>();
        for (int i = 0; i < Clips.Length; i++)
        {
            Clips[i].Clip();
        }
    }


    #region 列表

    /// <summary>
    /// 初始化列表
    /// </summary>
    void InitList()
    {
        int index = 0;

        List<Tab_JieSoulStone> vLsit = DataInstance<Tab_JieSoulStone>.Instance.ListData;
        for (int i = 0; i < vLsit.Count; ++i)
        {
            GameObject go = null;

            // The row at the same position is reused and reactivated; a clone of the template is
            // made only when the grid has fewer children than the table has records.
            if (index < JieSoulStoneList.transform.childCount)
            {
                go = JieSoulStoneList.GetChild(index).gameObject;
                go.SetActive(true);
            }


            if (go == null)
            {
                // The clone is parented under the grid with its local transform reset, leaving
                // placement to the grid layout.
                go = GameObject.Instantiate(JieSoulStoneUnit) as GameObject;
                go.transform.parent = JieSoulStoneList.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = Vector3.one;
            }



            //使用精魄按钮事件绑定
            GameObject btnObj = go.transform.Find("UseBtn").gameObject;
            if (btnObj != null && btnObj.GetComponent<UIButton>() != null)
            {
                // The handler is assigned rather than added, so repeated rebuilds do not stack
                // click handlers.
                UIEventListener.Get(btnObj).onClick = OnUseBtnClick;
            }

            // The row name carries the table Id that ShowPanel, InitBtn and OnUseBtnClick parse
            // back out.
            go.name = vLsit[i].Id.ToString();
            index++;

            int level = JieSoulStoneData.GetJieSoulStoneLevel(vLsit[i].Id);

            //精魄图标
            Transform trans = go.transform.Find("SquareItemBig");
            if (trans != null)
            {
                var itemCtrl = CheckAndAddComp<UIItemCtrl>(trans.gameObject);
                if (itemCtrl != null)
                {
                    CItem item = itemCtrl.Item;
                    // The row's existing item object is reused when present, cleaned up, then
                    // given the record's item id and the count held in the backpack.
                    if (item == null) item = new CItem();

                    item.CleanUp();
                    item.ItemId = vLsit[i].ItemID;
                    int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vLsit[i].ItemID);
                    item.ItemCount = itemCount;
                    itemCtrl.ChangeItem(item, m_BitNum);
                    itemCtrl.SetBtnOnClickNoneBtn();
                }
            }

            //经验条
            trans = go.transform.Find("ExpBg");
            if (trans != null)
            {
                // Fill ratio is current level over the record's maximum level; level 3 of 10 gives
                // 0.3.
                float per = (float)level / (float)vLsit[i].Level;
                UIProgressBar pb = trans.GetComponent<UIProgressBar>();
                if (pb != null)
                {
                    pb.Set(per);
                }

                Transform temp = trans.Find("Level");
                if (temp != null)
                {
                    UILabel lb = temp.GetComponent<UILabel>();
                    if (lb != null)
                    {
                        UIManager.SetLabel(lb, level.ToString() + "/" + vLsit[i].Level.ToString());
                    }
                }

                temp = trans.Find("Exp");
                if (temp != null)
                {
                    UISprite barSprite = temp.GetComponent<UISprite>();
                    if (barSprite != null)
                    {
                        temp = temp.Find("EffectRoot");
                        if (temp != null)
                        {
                            // The bar effect is shown only while the bar is partly filled,
                            // strictly between level 0 and the maximum.
                            temp.gameObject.SetActive(level > 0 && level < vLsit[i].Level);
                            // The effect sits at the bar's filled edge: with minWidth 20, width
                            // 220 and ratio 0.3 it goes to 20 + 200 × 0.3 = 80.
                            temp.localPosition = new Vector3(barSprite.minWidth + (barSprite.width - barSprite.minWidth) * per, 0, 0);
                            if (temp.childCount <= 0)
                            {
                                // The effect is instantiated only when EffectRoot has no children,
                                // so rebuilds create it once per row.
                                GameObject go1 = GameObject.Instantiate(EffectPrefab, temp) as GameObject;
                            }
                        }
                    }
                }
            }

           int attrNum = 0;
            // Attribute labels are child objects named by their index; each shown value is the
            // base value times the level, so 50 at level 3 reads +150.
            for (int j = 0; j < vLsit[i].AttrIDList.Count; j++)
            {
                if (vLsit[i].AttrIDList[j] >= 0)
                {
                    trans = go.transform.Find(j.ToString());
                    if (trans != null)
                    {
                        trans.gameObject.SetActive(true);
                        string str = ChatTool.SetTextColor(ColorManager.UITextColor[0],
                            StrDictionary.GetClientDictionaryString(vLsit[i].AttrIDList[j]));
                        str += ChatTool.SetTextColor(ColorManager.UITextColor[1], "+" + UIManager.GetAttrValueTxt(vLsit[i].AttrList[j] * level, (EPropertyType)(vLsit[i].AttrIDList[j]), 0));
                        UIManager.SetLabel(trans.GetComponent<UILabel>(), str);

                    }
                    attrNum = attrNum + 1;
                }
            }

            // Hides the labels of entries with a negative id.
            for(int k = 0; k < vLsit[i].AttrIDList.Count; k++)
            {
                trans = go.transform.Find(k.ToString());
                if (trans != null && vLsit[i].AttrIDList[k] < 0)
                {
                    trans.gameObject.SetActive(false);

                }

            }

            //MaxLevel
            trans = go.transform.Find("MaxLevel");
            if (trans != null)
            {
                // The max-level marker shows once the stored level reaches or passes the record's
                // Level.
                trans.gameObject.SetActive(JieSoulStoneData.GetJieSoulStoneLevel(vLsit[i].Id) >= vLsit[i].Level);
            }
        }

        // Runs after every row has been named, because InitBtn finds each record by parsing row
        // names.
        InitBtn();
    }

    #region 使用按钮
    void InitBtn()
    {
        for (int i = 0; i < JieSoulStoneList.transform.childCount; i++)
        {
            Transform trans = JieSoulStoneList.GetChild(i);
            int id = -1;
            if (int.TryParse(trans.name, out id))
            {
                Tab_JieSoulStone tab = DataInstance<Tab_JieSoulStone>.Instance.GetDataById(id);
                if (tab != null)
                {
                    Transform temp = trans.Find("UseBtn");
                    if (temp != null)
                    {
                        // The use button is hidden at maximum level; below it, it is enabled and
                        // its red point shown only when CanLevelUp allows.
                        bool can = JieSoulStoneData.CanLevelUp(id);
                        temp.gameObject.SetActive(JieSoulStoneData.GetJieSoulStoneLevel(id) < tab.Level);
                        UIButton btn = temp.GetComponent<UIButton>();
                        if (btn != null)
                        {
                            btn.isEnabled = can;
                        }

                        Transform redPoint = temp.Find("RedPoint");
                        if (redPoint != null)
                        {
                            redPoint.gameObject.SetActive(can);
                        }
                    }
                }
            }
        }
    }
    #endregion
    #endregion


    #region UI事件

    /// <summary>
    /// 点击-关闭按钮事件
    /// </summary>
    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // Plays the click sound first, then asks UIManager to close this interface.
        UIManager.CloseUI(415);
    }

    /// <summary>
    /// 点击-使用按钮事件
    /// </summary>
    /// <param name="go"></param>
    public void OnUseBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        int id = -1;
        // The clicked button's parent is the row, whose name is the table Id; a non-numeric name
        // or a stone that cannot level up ends the click without sending anything.
        if (!int.TryParse(go.transform.parent.name, out id)) { return; }
        if (!JieSoulStoneData.CanLevelUp(id)) { return; }
        PetData.SendBatchUseItemMsg(id, QuickUseSoulStoneType.ShenWen);
    }
    #endregion


    /// <summary>
    /// This starting value is replaced in InitInspector by the mask read for the item display type
    /// list.
    /// </summary>
    int m_BitNum = 1048575;
};
