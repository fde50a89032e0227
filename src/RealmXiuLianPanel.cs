/*
 * Drives an NGUI panel for realm practice. It shows a row of tags named by realm id, a center area
 * with five spar sprites and a combat value, and a right side with current and next attributes, a
 * cost item and level-up or breakthrough buttons. Awake binds widgets by fixed list index, builds
 * the combat display, subscribes to the level-up event and picks a starting tag. Every view reads
 * the Tab_RealmPracticeLevelUp row keyed by realm id * 10000 + m_menPai * 100 + level, and that
 * row's BreakThrough value chooses the layout. Buttons only send a request; the panel redraws when
 * the event calls OnLevelUpSuccess.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using Garrevex;
using UnityEngine;
using Games.Item;

public class RealmXiuLianPanel : ComponentBase
{
    /// <summary>
    /// Prefab parented under m_combatRoot in Awake to host the CombatShow.
    /// </summary>
    private GameObject m_combatPrefab;
    /// <summary>
    /// Shows the current row's cost item with the held count against the needed count.
    /// </summary>
    UIItemCtrl m_costItem;
    private GameObject m_tagList;

    /// <summary>
    /// Parent of the stage objects; InitAttr reads each child's TweenPosition and its first child's
    /// GrayUISprite, so it can hold at most five children.
    /// </summary>
    private GameObject m_stageList;
    /// <summary>
    /// One spar per stage; the first curSparIndex of them are ungrayed.
    /// </summary>
    private GrayUISprite[] m_sparSparites = new GrayUISprite[5];
    GameObject m_combatRoot; //战力pre层级父节点 为了可以让其变成最上层

    /// <summary>
    /// Per stage, a root whose children are named after quality colours; NoramlUpdateSparSprites
    /// keeps only the matching child on.
    /// </summary>
    private GameObject[] m_stageEffectRootArry = new GameObject[5];

    private GameObject m_maxLevelGo;
    /// <summary>
    /// Anchors for the attribute glow played after each level-up.
    /// </summary>
    private GameObject[] m_attrsEffectPoints = new GameObject[5];

    private GameObject m_consumPanel;
		private GameObject m_levelUpRedPoint;
		private GameObject m_setUpRedPoint;

    /// <summary>
    /// Stage tweens played together on breakthrough; only the first one carries the finish callback
    /// that ends the breakthrough state.
    /// </summary>
    private TweenPosition[] m_stageTweenPosiArry = new TweenPosition[5];

    private UILabel m_consumPanelTitle;
    private UILabel m_levelName;


    private UILabel[] m_baseAttrNames = new UILabel[4];
    private UILabel[] m_baseValues = new UILabel[4];

    private UILabel m_levelValue;

    /// <summary>
    /// Increment labels, shown only for attributes that grow at the next level.
    /// </summary>
    private UILabel[] m_nextValues = new UILabel[4];
    private UILabel m_nextLevelValue;

    UISprite m_curShowModel;
    UIButton m_levelUpBtn;
    UIButton m_tuPoBtn;

    /// <summary>
    /// With -1 no tag is selected, so the first OnTagBtnClick is never skipped as a repeat.
    /// </summary>
    int m_curSelectId = -1; //最开始选中的长老
    private CombatShow m_combatShow;
    /// <summary>
    /// Passed to the cost item's ChangeItem; computed once in Awake.
    /// </summary>
    private int bitNum;
		private int m_menPai;
    /// <summary>
    /// Level of m_curSelectId as last stored by InitCenter; 0 when the realm has no entry in the
    /// player's realm data.
    /// </summary>
    private int curLevel;
    private const string EFFECT_NAME_HENGXIAN = "WS_UI_shuxingtisheng_01";
    private const string CENTEREFFECT = "CenterEffect";

    Transform m_modelEffectRoot;

    /// <summary>
    /// False until the first tag click, so the automatic selection made during Awake plays no
    /// sound.
    /// </summary>
    bool m_isPlaySound;

    /// <summary>
    /// Binds widgets by position in the inspector lists, so list order is a fixed contract: objects
    /// 6-10 are effect points and 15-19 stage effect roots; labels 2-5 are attribute names, 7-10
    /// current values and 12-15 next increments. Each button gets its click handler here, once.
    /// </summary>
    private void InitAttr()
    {
        var attrs = GetAttrList();

        var goList = attrs.m_lstGameObj;
        m_combatPrefab = goList[0];
        m_costItem = CheckAndAddComp<UIItemCtrl>(goList[1]);

        m_tagList = goList[2];

        m_stageList = goList[3];
        // Child position doubles as the index into the five-slot arrays.
        for (int i = 0; i < m_stageList.transform.childCount; i++)
        {
            var child = m_stageList.transform.GetChild(i);
            m_stageTweenPosiArry[i] = child.GetComponent<TweenPosition>();
            m_sparSparites[i] = child.GetChild(0).GetComponent<GrayUISprite>();
        }

        m_combatRoot = goList[4];

        m_maxLevelGo = goList[5];

        for (int i = 0; i < m_attrsEffectPoints.Length; i++)
        {
            m_attrsEffectPoints[i] = goList[6 + i];
        }

        m_consumPanel = goList[11];
				m_levelUpRedPoint = goList[12];
				m_setUpRedPoint = goList[13];

        m_modelEffectRoot = goList[14].transform;
        for(int i = 0; i < m_stageEffectRootArry.Length; i++)
        {
            m_stageEffectRootArry[i] = goList[15 + i];
        }

        var _labels = attrs.m_lstLabel;
        m_consumPanelTitle = _labels[0];
        m_levelName = _labels[1];

        for (int i = 0; i < m_baseAttrNames.Length; i++)
        {
            m_baseAttrNames[i] = _labels[2 + i];
        }

        m_levelValue = _labels[6];

        for (int i = 0; i < m_baseValues.Length; i++)
        {
            m_baseValues[i] = _labels[7 + i];
        }

        m_nextLevelValue = _labels[11];

        for (int i = 0; i < m_nextValues.Length; i++)
        {
            m_nextValues[i] = _labels[12 + i];
        }

        m_curShowModel = attrs.m_lstSprite[0];

        var _buttons = attrs.m_lstUIButton;
        m_levelUpBtn = _buttons[0];
        m_levelUpBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(OnLevelUpBtnClick)));
        m_tuPoBtn = _buttons[1];
        m_tuPoBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(OnTuPoBtnClick)));

    }



    /// <summary>
    /// Order matters: widgets must be bound before the combat prefab is parented under
    /// m_combatRoot, and InitPanel's first tag click needs m_combatShow to exist.
    /// </summary>
    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(11300);

        InitAttr();

        GameObject go = NGUITools.AddChild(m_combatRoot, m_combatPrefab);
        m_combatShow = CheckAndAddComp<CombatShow>(go);

        // Subscribes once for the object's lifetime; OnDestroy removes the handler.
        HandleOnEnable();
        InitPanel();
    }

    private void HandleOnEnable()
    {
        // The event carries a realm id and its new level into OnLevelUpSuccess.
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_UpdateRealmPracticePanel, OnLevelUpSuccess);
    }



    /// <summary>
    /// Clears both effect groups. If a breakthrough coroutine was started, it stops it, runs the
    /// tween-end step and redraws the center without animation, so buttons and spars are not left
    /// mid-breakthrough.
    /// </summary>
    public override void OnDisable()
    {
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_HENGXIAN);
        EffectManager.Instance.RemoveByGroupName(CENTEREFFECT);

        if (m_tuPoCor != null)
        {
            StartCoroutineManager.inst.StopCor(m_tuPoCor);
            OnTuPoTweenPosiEnd();
            InitCenter();
        }
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_UpdateRealmPracticePanel, OnLevelUpSuccess);
    }

    /// <summary>
    /// Draws every tag as opened or locked, then selects a starting tag through the normal click
    /// path.
    /// </summary>
    void InitPanel()
    {
        m_menPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;

        List<int> tmpList = new List<int>();
        List<WELTATRORealmPracticeData> realmList = GameManager.gameManager.PlayerDataPool.RealmData.RealmPracticeData;
        WELTATRORealmPracticeData data;
        // For opened realms, the tag child index is the realm id minus 1, so tag children must be
        // ordered by id.
        for (int i = 0; i < realmList.Count; i++)
        {
            data = realmList[i];
            int index = data.RealmPracticeId - 1;
            InitTag(m_tagList.transform.GetChild(index),data);
            tmpList.Add(index);
        }

        // Any tag not marked as opened above is drawn as locked.
        for (int i = 0; i < m_tagList.transform.childCount; i++)
        {
            if (!tmpList.Contains(i))
            {
                InitNoOpenTag(m_tagList.transform.GetChild(i));
            }
        }
            

        // Falls back to the first tag when nothing below matches.
        int curSelect = 0;
        // A pending item selection wins. The first table row costing that item picks the tag: row
        // 30207 gives 30207 / 10000 - 1 = 2, the third tag. The pending id is set back to -1 so it
        // applies only once.
        if (GameManager.gameManager.PlayerDataPool.RealmData.ItemSelectId != -1)
        {
            List<Tab_RealmPracticeLevelUp> tabRealmLevelList = DataInstance<Tab_RealmPracticeLevelUp>.Instance.ListData;
            for (int i = 0; i < tabRealmLevelList.Count; i++)
            {
                if (tabRealmLevelList[i].CostItemId == GameManager.gameManager.PlayerDataPool.RealmData.ItemSelectId)
                {
                    curSelect = tabRealmLevelList[i].Id / 10000 - 1;
                    GameManager.gameManager.PlayerDataPool.RealmData.ItemSelectId = -1;
                    break;
                }
            }
        }
        else
        {
            // Otherwise picks the first tag, in child order, whose next step the backpack can pay
            // for.
            for (int i = 0; i < m_tagList.transform.childCount; i++)
            {
                int id = 1;
                if (int.TryParse(m_tagList.transform.GetChild(i).name, out id))
                {
                    if (tmpList.Contains(i))//表示已开启的长老
                    {
                        WELTATRORealmPracticeData curRealmData = null;
                        // There is no break, so if two entries share the id the last one is used.
                        for (int j = 0; j < realmList.Count; j++)
                        {
                            if (realmList[j].RealmPracticeId == id)
                            {
                                curRealmData = realmList[j];
                            }
                        }

                        if (curRealmData == null)
                        {
                            continue;
                        }
                        Tab_RealmPracticeLevelUp curRealmTableData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(curRealmData.RealmPracticeId * 10000 + m_menPai * 100 + curRealmData.RealmPracticeLevel);
                        if(curRealmTableData == null)
                        {
                            continue;
                        }

                        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curRealmTableData.CostItemId);

                        // A realm with no row for level + 1 has no next step and is skipped.
                        if (DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(curRealmData.RealmPracticeId * 10000 + m_menPai * 100 + curRealmData.RealmPracticeLevel + 1) == null)
                        {
                            continue;
                        }
                        else
                        {
                            if(itemCount >= curRealmTableData.CostItemCount)
                            {
                                curSelect = curRealmTableData.Id / 10000 - 1;
                                break;
                            }
                        }
                    }
                    else//未开启的长老
                    {
                        // For a locked realm the level-0 row holds the unlock cost; id 2 with
                        // m_menPai 3 gives key 20300.
                        Tab_RealmPracticeLevelUp curRealmTableData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(id * 10000 + m_menPai * 100);
                        if (curRealmTableData == null)
                        {
                            continue;
                        }

                        if(GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curRealmTableData.CostItemId) >= curRealmTableData.CostItemCount)
                        {
                            curSelect = curRealmTableData.Id / 10000 - 1;
                            break;
                        }
                    }
                }
            }
        }

        tmpList.Clear();

        // Reuses the click handler, which highlights the tag and draws both sides.
        OnTagBtnClick(m_tagList.transform.GetChild(curSelect).gameObject);
    }

    /// <summary>
    /// Shows the lock widget and hides the level text. The red point lights only when the backpack
    /// covers the level-0 row's cost; a non-numeric tag name or a missing row keeps it off.
    /// </summary>
    void InitNoOpenTag(Transform tagTrans)
    {
        var descTrans = tagTrans.Find("Desc");
        if(descTrans != null)
        {
            descTrans.gameObject.SetActive(false);
        }

        descTrans = tagTrans.Find("UnLock");
        if (descTrans != null)
        {
            descTrans.gameObject.SetActive(true);
        }

        descTrans = tagTrans.Find("RedPoint");
        if (descTrans != null)
        {
            descTrans.gameObject.SetActive(false);

            int id = 1;
            if (int.TryParse(tagTrans.name, out id))
            {
                Tab_RealmPracticeLevelUp curRealmTableData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(id * 10000 + m_menPai * 100);
                
                if(curRealmTableData != null)
                {
                    int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curRealmTableData.CostItemId);
                    descTrans.gameObject.SetActive(itemCount >= curRealmTableData.CostItemCount);
                }
            }

        }

        // Assigning rather than adding keeps a single handler if setup runs again.
        UIEventListener.Get(tagTrans.gameObject).onClick = OnTagBtnClick;
    }


    /// <summary>
    /// Shows the layer and step text from the current row and hides the lock. The red point lights
    /// only when a next row exists and the current row's cost is covered.
    /// </summary>
    void InitTag(Transform tagTrans, WELTATRORealmPracticeData data)
    {
        Tab_RealmPracticeLevelUp curRealmTableData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(data.RealmPracticeId * 10000 + m_menPai * 100 + data.RealmPracticeLevel);
        // No row for the next level means there is nothing left to buy, so the red point stays
        // off.
        bool isMaxLevel = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(data.RealmPracticeId * 10000 + m_menPai * 100 + data.RealmPracticeLevel + 1) == null;

        var descTrans = tagTrans.Find("Desc");
        if (descTrans != null)
        {
            descTrans.gameObject.SetActive(true);
            var levelTrans = descTrans.Find("Level");
            if (levelTrans != null && curRealmTableData != null)
            {
                levelTrans.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(11746, curRealmTableData.Layer,curRealmTableData.Steps);
            }
            
        }

        descTrans = tagTrans.Find("UnLock");
        if (descTrans != null)
        {
            descTrans.gameObject.SetActive(false);
        }

        descTrans = tagTrans.Find("RedPoint");
        if (descTrans != null)
        {
            descTrans.gameObject.SetActive(false);
            if (curRealmTableData != null)
            {
                int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curRealmTableData.CostItemId);
                if (!isMaxLevel)
                {
                    descTrans.gameObject.SetActive(itemCount >= curRealmTableData.CostItemCount);
                }
            }
        }
        UIEventListener.Get(tagTrans.gameObject).onClick = OnTagBtnClick;
    }

    /// <summary>
    /// Applies the same red-point rule as InitTag without touching the level text.
    /// </summary>
    void UpdateTagRedPoint(Transform tagTrans, WELTATRORealmPracticeData data)
    {
        bool isMaxLevel = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(data.RealmPracticeId * 10000 + m_menPai * 100 + data.RealmPracticeLevel + 1) == null;

        var descTrans = tagTrans.Find("RedPoint");
        if (descTrans != null)
        {
            descTrans.gameObject.SetActive(false);

            Tab_RealmPracticeLevelUp curRealmTableData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(data.RealmPracticeId * 10000 + m_menPai * 100 + data.RealmPracticeLevel);
            if (curRealmTableData != null)
            {
                int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curRealmTableData.CostItemId);
                if (!isMaxLevel)
                {
                    descTrans.gameObject.SetActive(itemCount >= curRealmTableData.CostItemCount);
                }
            }
        }
    }

    /// <summary>
    /// Runs when the level-up event arrives. It refreshes the leveled tag's text and red point,
    /// redraws the panel with animation and plays attribute glows. It then rechecks the other tags'
    /// red points.
    /// </summary>
    void OnLevelUpSuccess(int id, int level)
    {
        Transform tagTrans = m_tagList.transform.Find(id.ToString());
        if (tagTrans != null)
        {
            // Stores 0.5, raised to 1 when the row just left was a breakthrough row; realm 1,
            // m_menPai 2, new level 6 checks key 10205.
            GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
            var oldData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(id * 10000 + m_menPai * 100 + level - 1);
            if (oldData != null)
            {
                if (oldData.BreakThrough == 1)
                {
                    GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 1f;
                }
            }
            
            
            var curRealmTableData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(id * 10000 + m_menPai * 100 + level);
            if(curRealmTableData != null)
            {
                var descTrans = tagTrans.Find("Desc");
                if (descTrans != null)
                {
                    descTrans.gameObject.SetActive(true);
                    var levelTrans = descTrans.Find("Level");
                    if (levelTrans != null)
                    {
                        levelTrans.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(11746, curRealmTableData.Layer,curRealmTableData.Steps);
                    }
                }

                descTrans = tagTrans.Find("UnLock");
                if (descTrans != null)
                {
                    descTrans.gameObject.SetActive(false);
                }

                descTrans = tagTrans.Find("RedPoint");
                if (descTrans != null)
                {
                    // The code treats BreakThrough 2 as the top level, where the red point stays
                    // off.
                    if(curRealmTableData.BreakThrough == 2)
                    {
                        descTrans.gameObject.SetActive(false);
                    }
                    else
                    {
                        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curRealmTableData.CostItemId);
                        descTrans.gameObject.SetActive(itemCount >= curRealmTableData.CostItemCount);
                    }
                    
                }
            }

            // Passing true makes InitCenter animate according to the row just left.
            UpdataPanel(id,true);

            for(int i = 0; i < m_attrsEffectPoints.Length; i++)
            {
                // The shared group name lets OnDisable and OnTagBtnClick remove these glows.
                EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_HENGXIAN, m_attrsEffectPoints[i], 0, EFFECT_NAME_HENGXIAN, 2000);
            }

            CEventManager.Instance.FireEvent(EEventType.Event_UpdateRealmPracticeRedPoint);
        }

        // The leveled tag was set above; every other opened tag recomputes its red point against
        // current backpack counts.
        List<WELTATRORealmPracticeData> realmList = GameManager.gameManager.PlayerDataPool.RealmData.RealmPracticeData;
        for (int i = 0; i < realmList.Count; i++)
        {
            int index = realmList[i].RealmPracticeId - 1;
            if(index != id - 1)
            {
                UpdateTagRedPoint(m_tagList.transform.GetChild(index), realmList[i]);
            }
        }
    }

    /// <summary>
    /// Tag names are realm ids, so a non-numeric name or the already selected id does nothing.
    /// Switching stops any breakthrough coroutine and clears m_isTuPoing, so InitRight draws normal
    /// buttons for the new realm.
    /// </summary>
    void OnTagBtnClick(GameObject go)
    {
        int id = -1;
        if (!int.TryParse(go.name, out id))
            return;
        
        if (m_curSelectId == id)
            return;


        SetTagSelectStage(id);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_HENGXIAN);
        EffectManager.Instance.RemoveByGroupName(CENTEREFFECT);

        if (m_tuPoCor != null)
        {
            StartCoroutineManager.inst.StopCor(m_tuPoCor);
            m_isTuPoing = false;
        }
        
        UpdataPanel(id);

        // Skips the sound only for the very first selection.
        if (m_isPlaySound)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
		}
        else
        {
            m_isPlaySound = true;
        }
    }

    /// <summary>
    /// Order matters: InitCenter stores curLevel, which InitRight then reads.
    /// </summary>
    void UpdataPanel(int id, bool isEventUpdate = false)
    {
        m_curSelectId = id;
        InitCenter(isEventUpdate);
        InitRight();
    }


    /// <summary>
    /// curSelect is the 1-based realm id, so tag i counts as selected when curSelect == i + 1; its
    /// Normal and Select children are toggled opposite to each other.
    /// </summary>
    void SetTagSelectStage(int curSelect)
    {

        for (int i = 0; i < m_tagList.transform.childCount; i++)
        {
            
            Transform child = m_tagList.transform.GetChild(i).Find("Normal");
            if (child != null)
            {
                if (curSelect == i + 1)
                {
                    child.gameObject.SetActive(false);
                }
                else
                {
                    child.gameObject.SetActive(true);
                }
            }
            child = m_tagList.transform.GetChild(i).Find("Select");
            if (child != null)
            {
                if (curSelect == i + 1)
                {
                    child.gameObject.SetActive(true);
                }
                else
                {
                    child.gameObject.SetActive(false);
                }
            }
        }
    }



    /// <summary>
    /// Draws the middle area for m_curSelectId: ball sprite and effect by quality colour, the lit
    /// spars and the combat value of the current row.
    /// </summary>
    void InitCenter(bool isEventUpdate = false)
    {
        string quality = "";
        // Realm ids 1-5 map to colour suffixes; any other id leaves the suffix empty.
        switch (m_curSelectId)
        {
            case 1:
                quality = "Green";
                break;
            case 2:
                quality = "Blue";
                break;
            case 3:
                quality = "Purple";
                break;
            case 4:
                quality = "Orange";
                break;
            case 5:
                quality = "Red";
                break;
            default:
                break;
        }

        m_curShowModel.spriteName = "XiuLian_ShowBall_" + quality;

        // Effect children are named by realm id; only the selected one stays active.
        for (int i = 0; i < m_modelEffectRoot.childCount; i++)
        {
            Transform child = m_modelEffectRoot.GetChild(i);
            if (child.name.Equals(m_curSelectId.ToString()))
            {
                child.gameObject.SetActive(true);
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }

        // Stays 0 when the realm has no entry in the player's realm data.
        int curLevel = 0;

        var realmList = GameManager.gameManager.PlayerDataPool.RealmData.RealmPracticeData;
        for (int i = 0; i < realmList.Count; i++)
        {
            if(realmList[i].RealmPracticeId == m_curSelectId)
            {
                curLevel = realmList[i].RealmPracticeLevel;
            }
        }

        this.curLevel = curLevel;

        // Spars light in groups of five. Level 7 lights 2 and level 10 lights 5, since a remainder
        // of 0 becomes 5. Level 0 lights none.
        int curSparIndex = curLevel % 5;
        if(curSparIndex == 0 && curLevel != 0)
        {
            curSparIndex = 5;
        }


        if (isEventUpdate)
        {
            // The row just left decides the animation. With 0, a burst plays on the spar just lit
            // and the spars refresh at once; with 1, the breakthrough sequence runs.
            Tab_RealmPracticeLevelUp curLevelUpData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + curLevel - 1);
            if(curLevelUpData != null)
            {
                if (curLevelUpData.BreakThrough == 0)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jingjieXL_0" + m_curSelectId.ToString() + "_shengji",
                        m_sparSparites[curSparIndex - 1].gameObject, 0, CENTEREFFECT, 1500);
                    NoramlUpdateSparSprites(quality, curSparIndex);
                }
                else if (curLevelUpData.BreakThrough == 1)
                {
                    string str = "";
                    // Breakthrough effect names use realm id + 5, padded to two digits: id 3 gives
                    // 08 and id 5 gives 10.
                    int temp = m_curSelectId + 5;
                    if (temp < 10)
                    {
                        str = "0" + temp.ToString();
                    }
                    else
                    {
                        str = temp.ToString();
                    }

                    // Set before InitRight runs, so the breakthrough button shows disabled until
                    // the first tween finishes.
                    m_isTuPoing = true;

                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jingjieXL_" + str + "_tupo",
                        m_modelEffectRoot.parent.gameObject, 0, CENTEREFFECT, 2000);

                    // Every stage tween restarts. The first one's finish list is cleared before
                    // OnTuPoTweenPosiEnd is set, so only that callback remains.
                    for (int i = 0; i < m_stageTweenPosiArry.Length; i++)
                    {

                        m_stageTweenPosiArry[i].ResetToBeginning();
                        if(i == 0)
                        {
                            m_stageTweenPosiArry[i].onFinished.Clear();
                            m_stageTweenPosiArry[i].SetOnFinished(OnTuPoTweenPosiEnd);
                        }
                        m_stageTweenPosiArry[i].PlayForward();
                    }

                    // The spars switch to their new state 0.7 seconds later; the handle lets
                    // OnDisable and tag switches stop it.
                    m_tuPoCor = StartCoroutineManager.inst.StartCoroutine(OnTuPoEffectEnd(quality, curSparIndex));
                }
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip",
                    m_costItem.gameObject, 0, "WS_UI_djshiyong_01_Tip", 1000);
            }
        }
        else
        {
            NoramlUpdateSparSprites(quality, curSparIndex);
        }

        // The combat value sums each attribute value times its Tab_AttrPowerBase ratio and skips
        // negative attribute ids. Level 0 uses the level 1 row. Values 100 and 50 with ratios 2
        // and 4 give 400.
        float combat = 0;
        var realmLevelUpTbData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + (curLevel == 0 ? 1 : curLevel));
        if (realmLevelUpTbData != null)
        {
            for (int i = 0; i < realmLevelUpTbData.AttrValueList.Count; i++)
            {
                if(realmLevelUpTbData.AttrIdList[i] >= 0)
                {
                    int battleNum = realmLevelUpTbData.AttrValueList[i];
                    combat += battleNum * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(realmLevelUpTbData.AttrIdList[i]).Ratio;
                }
            }
        }

        // The cast drops any fractional part.
        m_combatShow.SetCombat((long)combat,false,true);
    }


    /// <summary>
    /// For each of the five stages, it keeps only the effect child named after the colour and sets
    /// the spar sprite to that colour. Spar i is lit when i + 1 &lt;= curSparIndex and grayed
    /// otherwise. Every stage root must have a child with that colour name, because curEffectGo is
    /// used directly.
    /// </summary>
    void NoramlUpdateSparSprites(string curSelectQuality, int curSparIndex)
    {
        for(int i = 0; i < m_sparSparites.Length; i++)
        {
            GameObject curEffectGo = null;
            for(int j = 0; j < m_stageEffectRootArry[i].transform.childCount; j++)
            {
                GameObject child = m_stageEffectRootArry[i].transform.GetChild(j).gameObject;
                if (child.name.Equals(curSelectQuality))
                {
                    curEffectGo = child;
                }
                else
                {
                    child.SetActive(false);
                }
            }

            var curSpar = m_sparSparites[i];
            curSpar.spriteName = "XiuLian_Spar_" + curSelectQuality;
            if(i + 1 <= curSparIndex)
            {
                curSpar.ClearGray();
                curEffectGo.SetActive(true);
            }
            else
            {
                curSpar.SetGray();
                curEffectGo.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Delays the spar refresh so it follows the breakthrough effect.
    /// </summary>
    IEnumerator OnTuPoEffectEnd(string curSelectQuality, int curSparIndex)
    {
        yield return new WaitForSeconds(0.7f);
        NoramlUpdateSparSprites(curSelectQuality, curSparIndex);
    }

    private bool m_isTuPoing;
    /// <summary>
    /// Runs when the first stage tween finishes, and from OnDisable. It ends the breakthrough
    /// state, shows the button matching the current row and re-enables the breakthrough button that
    /// InitRight disabled.
    /// </summary>
    private void OnTuPoTweenPosiEnd()
    {
        m_isTuPoing = false;

        var curRealmTableData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + curLevel);
        if (curRealmTableData != null)
        {
            if (curRealmTableData.BreakThrough == 0)
            {
                m_levelUpBtn.gameObject.SetActive(true);
                m_tuPoBtn.gameObject.SetActive(false);
            }
            else if (curRealmTableData.BreakThrough == 1)
            {
                m_levelUpBtn.gameObject.SetActive(false);
                m_tuPoBtn.gameObject.SetActive(true);
            }
        }

        m_tuPoBtn.isEnabled = true;
    }

    /// <summary>
    /// Draws the right side from the row at curLevel: the title by BreakThrough, attribute names
    /// and values, next-level increments, the cost item, the buttons and the red points.
    /// </summary>
    void InitRight()
    {
        var curRealmTableData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + curLevel);
        // Nothing on the right is redrawn when the row is missing.
        if (curRealmTableData == null) return;

        bool isMaxLevel = curRealmTableData.BreakThrough == 2;

        if(curRealmTableData.BreakThrough == 0)
        {
            m_consumPanelTitle.text = StrDictionary.GetClientDictionaryString(11732);
        }
        else if(curRealmTableData.BreakThrough == 1)
        {
            m_consumPanelTitle.text = StrDictionary.GetClientDictionaryString(11733);
        }

        m_levelName.text = StrDictionary.GetClientDictionaryString(1663117);
        UITool.AdjustLabelXSpace(m_levelName,"：");

        // An attribute slot with a negative id hides its whole row; the label arrays hold four
        // slots.
        for(int i = 0; i < curRealmTableData.AttrIdList.Count; i++)
        {
            if (curRealmTableData.AttrIdList[i] < 0)
            {
                m_baseAttrNames[i].transform.parent.gameObject.SetActive(false);
            }
            else
            {
                m_baseAttrNames[i].transform.parent.gameObject.SetActive(true);
                m_baseAttrNames[i].text = StrDictionary.GetClientDictionaryString(curRealmTableData.AttrIdList[i]);
                UITool.AdjustLabelXSpace(m_baseAttrNames[i], "：");
            }
        }
        // Level 0 previews the level 1 values and shows no increments.
        if (curLevel == 0)
        {
            m_levelValue.text = "1";
            var firstTableData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + 1);
            if(firstTableData != null)
            {
                for (int i = 0; i < firstTableData.AttrValueList.Count; i++)
                {
                    m_baseValues[i].text = UIManager.GetAttrValueTxt(firstTableData.AttrValueList[i], (EPropertyType)firstTableData.AttrIdList[i]);
                }
            }
            
        }
        else
        {
            m_levelValue.text = curLevel.ToString();
            for (int i = 0; i < curRealmTableData.AttrValueList.Count; i++)
            {
                m_baseValues[i].text = UIManager.GetAttrValueTxt(curRealmTableData.AttrValueList[i], (EPropertyType)curRealmTableData.AttrIdList[i]);
            }
        }

        // At the top level the cost panel is swapped for the max-level marker.
        if (isMaxLevel)
        {
            m_nextLevelValue.gameObject.SetActive(false);

            for (int i = 0; i < m_nextValues.Length; i++)
            {
                m_nextValues[i].gameObject.SetActive(false);
            }

            m_consumPanel.SetActive(false);
            m_maxLevelGo.SetActive(true);
        }
        else
        {
            m_consumPanel.SetActive(true);
            m_maxLevelGo.SetActive(false);
            if (curLevel == 0)
            {
                m_nextLevelValue.gameObject.SetActive(false);
                for (int i = 0; i < m_nextValues.Length; i++)
                {
                    m_nextValues[i].gameObject.SetActive(false);
                }
            }
            else
            {
                m_nextLevelValue.gameObject.SetActive(true);
                m_nextLevelValue.text = (curLevel + 1).ToString();
                var nextLevelGo = m_nextLevelValue.transform.GetChild(0).gameObject;

                var nextTweentFactor = nextLevelGo.GetComponent<TweenPosition>();
                // Disabling, zeroing the factor and re-enabling restarts the tween from its start.
                nextTweentFactor.enabled = false;
                nextTweentFactor.tweenFactor = 0;
                nextTweentFactor.enabled = true;

                var curSelectData2 = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + (curLevel + 1));
                if (curSelectData2 != null)
                {
                    for (int i = 0; i < curSelectData2.AttrValueList.Count; i++)
                    {
                        // Only gains are shown: current 120 and next 150 show +30, while equal or
                        // lower values hide the slot.
                        int addValue = (curSelectData2.AttrValueList[i] - curRealmTableData.AttrValueList[i]);
                        m_nextValues[i].gameObject.SetActive(addValue > 0);

                        if (addValue > 0)
                        {
                            string str = UIManager.GetAttrValueTxt(addValue, (EPropertyType)curSelectData2.AttrIdList[i]);
                            UIManager.SetLabel(m_nextValues[i], "+" + str);
                            var nextGo = m_nextValues[i].transform.GetChild(0).gameObject;

                            var nextTween = nextGo.GetComponent<TweenPosition>();
                            nextTween.enabled = false;
                            nextTween.tweenFactor = 0;
                            nextTween.enabled = true;
                        }
                    }
                }
            }

            // The cost item is built from the held count, so the widget compares it with the
            // needed count.
            int haveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curRealmTableData.CostItemId);
            CItem pairItem = new CItem();
            pairItem.ItemId = curRealmTableData.CostItemId;
            pairItem.ItemCount = haveCount;
            m_costItem.ChangeItem(pairItem, bitNum);
            m_costItem.SetNeedCount(curRealmTableData.CostItemCount, true, true);
            m_costItem.SetBtnOnClickNoneBtn();

            // During a breakthrough animation, the breakthrough button stays visible but disabled.
            if (m_isTuPoing)
            {
                m_tuPoBtn.isEnabled = false;
                m_levelUpBtn.gameObject.SetActive(false);
                m_tuPoBtn.gameObject.SetActive(true);
            }
            else
            {
                if (curRealmTableData.BreakThrough == 0)
                {
                    m_levelUpBtn.gameObject.SetActive(true);
                    m_tuPoBtn.gameObject.SetActive(false);
                }
                else if (curRealmTableData.BreakThrough == 1)
                {
                    m_levelUpBtn.gameObject.SetActive(false);
                    m_tuPoBtn.gameObject.SetActive(true);
                }
                m_tuPoBtn.isEnabled = true;
            }
           

            // Both red points follow whether the held count covers the cost.
            if (haveCount < curRealmTableData.CostItemCount)
            {
                m_levelUpRedPoint.SetActive(false);
                m_setUpRedPoint.SetActive(false);
            }
            else
            {
                m_levelUpRedPoint.SetActive(true);
                m_setUpRedPoint.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Acts only on breakthrough rows. It plays its sound and returns when no next row exists. With
    /// too few items it shows a tip; otherwise it sends CG_RealmPractice with the realm id. The
    /// panel changes only when the level-up event comes back.
    /// </summary>
    void OnTuPoBtnClick()
    {
        var curRealmTableData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + curLevel);
        if (curRealmTableData == null)
            return;
        if (curRealmTableData.BreakThrough == 0)
            return;
        else if (curRealmTableData.BreakThrough == 1)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(21045, 1.0f);
		} 

        if (DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + curLevel + 1) == null)
            return;
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curRealmTableData.CostItemId) <curRealmTableData.CostItemCount)
        {
            if(curRealmTableData.BreakThrough == 0)
							MessageTipManager.ShowTips(11734);
            else if(curRealmTableData.BreakThrough == 1)
                MessageTipManager.ShowTips(11735);
        }
        else
        {
            // The same message serves level-up and breakthrough; only the realm id is sent.
            CG_RealmPractice cGReachMsg = new CG_RealmPractice();
            cGReachMsg.RealmPracticeId = m_curSelectId;
            NetworkSystem.Instance.SendMessage(cGReachMsg);
        }
    }

    /// <summary>
    /// Handle of the delayed spar refresh started by a breakthrough.
    /// </summary>
    Coroutine m_tuPoCor;
    /// <summary>
    /// Mirrors OnTuPoBtnClick for level-up rows. It returns on breakthrough rows and when no next
    /// row exists, shows a tip when items are short, and otherwise sends the request.
    /// </summary>
    void OnLevelUpBtnClick()
    {
        var curRealmTableData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + curLevel);
        if (curRealmTableData == null)
            return;
        if (curRealmTableData.BreakThrough == 0)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(21044, 1.0f);
		} 
        else if (curRealmTableData.BreakThrough == 1)
            return;

        if (DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + curLevel + 1) == null)
            return;

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curRealmTableData.CostItemId) < curRealmTableData.CostItemCount)
        {
            if (curRealmTableData.BreakThrough == 0)
                MessageTipManager.ShowTips(11734);
            else if (curRealmTableData.BreakThrough == 1)
                MessageTipManager.ShowTips(11735);
        }
        else
        {
            CG_RealmPractice cGReachMsg = new CG_RealmPractice();
            cGReachMsg.RealmPracticeId = m_curSelectId;
            NetworkSystem.Instance.SendMessage(cGReachMsg);
        }
    }
}
