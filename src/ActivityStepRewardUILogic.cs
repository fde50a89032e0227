/*
 * Shows a popup listing the reward items for the player's current activity level step. Awake reads
 * the UI references and an item display bitmask, then builds the panel right away. The panel takes
 * the Tab_ActivityPoint rows for the current step, sorts them by RewardPoint, places a pooled item
 * control under each child of the grid and labels it, then fills in the level label. The pooled
 * item objects are kept in a list so OnPreDestroy can hand them back to the pool.
 */
using UnityEngine;
using Games.Item;
using Garrevex;
using System.Collections.Generic;
using System;

public class ActivityStepRewardUILogic : ComponentBase
{

    private UILabel m_LevelLabel;

    private UIGrid m_RewardGird;

    /// <summary>
    /// Replaced in Awake by the value for show type 1201, which is then passed to every item
    /// control's ChangeItem.
    /// </summary>
    private int m_activityStepRewardItemBitNum = 1048575;

    /// <summary>
    /// Holds each pooled item object created in InitPanel, so OnPreDestroy can return them under
    /// the same pool key.
    /// </summary>
    private List<GameObject> mTransformList = new List<GameObject>();

    private void InitInspector()
    {
        var attrList = transform.GetComponent<AttributeList>();
        var objList = attrList.m_lstGameObj;
        m_LevelLabel = objList[0].GetComponent<UILabel>();
        m_RewardGird = objList[1].GetComponent<UIGrid>();
        // Both buttons run the same close handler.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
    }

    public override void Awake()
    {
        InitInspector();
        m_activityStepRewardItemBitNum = Utils.GetBitNumOfItemShowTypeList(1201);
        // Start is called here so the panel is built during Awake, after the inspector references
        // and the bitmask are set.
        this.Start();
    }

    void Start()
    {
        this.InitPanel();
    }

    public void InitPanel()
    {
        GameObject prefabItem = CommonItemManager.Instacne.GetCommonItemByCommonItemType(CommonItemType.Square_Small);

        List<Tab_ActivityPoint> showList = GetActivityGiftData();
        for (int i = 0, imax = showList.Count; i < imax; i++)
        {
            // The grid needs at least as many children as there are matching rows, or GetChild
            // throws, and each child needs a UILabel as its first child.
            Transform trf = m_RewardGird.transform.GetChild(i);
            CItem rewardItem = new CItem();
            rewardItem.ItemId = showList[i].RewardID;
            rewardItem.ItemCount = showList[i].RewardCount;
            rewardItem.ItemShowGetPath = false;
            UIItemCtrl ctrl = GameObjPool.Instance.AddChild<UIItemCtrl>("SquareItemSmall", trf, true, prefabItem);
            mTransformList.Add(ctrl.gameObject);
            ctrl.ChangeItem(rewardItem, m_activityStepRewardItemBitNum);

            ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            ctrl.m_ShowGetPath = false;
            ctrl.SetShowGetWay(false);

            // The label value grows by 20 per slot: index 0 shows 20 and index 2 shows 60.
            trf.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2003262, (i + 1) * 20);
        }

        // Reads the first sorted row's MinLevel, so at least one row must match the current step.
        m_LevelLabel.text = StrDictionary.GetClientDictionaryString(2040438, GetLevelStep(showList[0].MinLevel));
    }

    public override void OnPreDestroy()
    {
        base.OnPreDestroy();
        for (int i = 0; i < mTransformList.Count; i++)
        {
            GameObject go = mTransformList[i];
            GameObjPool.Instance.Put<UIItemCtrl>("SquareItemSmall", go.transform);
        }
        mTransformList.Clear();
    }

    private string GetLevelStep(int nLevel)
    {
        // Levels above 350 get a prefix string followed by the level minus 350, so 360 shows the
        // prefix and then 10. Other levels show just the number. The borrowed builder is recycled
        // after ToString.
        var strBuilder = MyStrBuilder.Get();
        if (nLevel > 350)
        {
            strBuilder.Append("[FBFFFF]");
            strBuilder.Append(StrDictionary.GetClientDictionaryString(11450));
            strBuilder.Append("[34BA45]");
            strBuilder.Append(nLevel - 350);
            strBuilder.Append("[-]");
        }
        else
        {
            strBuilder.Append("[34BA45]");
            strBuilder.Append(nLevel);
            strBuilder.Append("[-]");
        }
        var strRet = strBuilder.ToString();
        MyStrBuilder.Recycle(strBuilder);
        return strRet;
    }

    private List<Tab_ActivityPoint> GetActivityGiftData()
    {
        var showList = new List<Tab_ActivityPoint>();
        // The step is the stored mission value plus one, capped at 3: a stored 0 gives step 1 and
        // a stored 5 gives step 3.
        int nLevelStep = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityValueLvl) + 1;
        if (nLevelStep >= 3)
        {
            nLevelStep = 3;
        }

        var allStepRewardList = DataInstance<Tab_ActivityPoint>.Instance.ListData;
        //筛选出当前等级对应的数据
        for (int i = 0; i < allStepRewardList.Count; i++)
        {
            // Integer division groups rows by tens, so IDs 30 through 39 belong to step 3.
            var data = allStepRewardList[i];
            //筛选数据
            if (data.ID / 10 == nLevelStep)
            {
                showList.Add(data);
            }
        }

        //按不同等级奖励分类排序
        showList.Sort((Tab_ActivityPoint left, Tab_ActivityPoint right) =>
        {
            // Sorts in ascending RewardPoint order, which sets the order of the grid slots.
            return left.RewardPoint - right.RewardPoint;
        });
        return showList;
    }

    public void CloseUIBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        UIManager.CloseUI(378);
    }
}
