/*
 * A popup that previews the reward items for the egg activity. Awake wires the close button and
 * fills the grid once. It picks the first Tab_SYHZaDanPingGuo row matching the egg type, the
 * stored group and the world level. It then follows that row's rewardShow id to a show row and
 * builds one item cell per valid entry.
 */
using Garrevex;
using UnityEngine;

public class ActivityZaDanShowTip : ComponentBase
{
    UIGrid m_ItemGrid;
    GameObject m_ItemInfo;

    Garrevex.Tab_SYHZaDanPingGuo m_CurConfig;

    ActivityZaDanData ActivityZaDanData { get { return GameManager.gameManager.PlayerDataPool.ActivityZaDanData; } }
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        OnInitData();
    }

    void InitInspector()
    {
        AttributeList arr = GetAttrList();
        var ui_obj_list = arr.m_lstGameObj;
        m_ItemGrid = ui_obj_list[0].GetComponent<UIGrid>();
        m_ItemInfo = ui_obj_list[1];

        var ui_btn_list = arr.m_lstUIButton;
        ui_btn_list[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    void OnInitData()
    {
        // Only the egg world level, group and type are used, so apple rows are never chosen here.
        int worldLv = GameManager.gameManager.ServerCfg.ActivityEggWorldLevel;
        var configDict = DataInstance<Tab_SYHZaDanPingGuo>.Instance.GetData();
        //根据类型寻找类型的配置
        for (int i = 0; i < configDict.Count; i++)
        {
            var config = configDict[i];
            // The first matching row wins, and the break keeps later overlapping rows from
            // overriding it.
            if (config.type == ActivityZaDanData.EggType
                && config.group == GameManager.gameManager.ServerCfg.ActivityEggParam
                && config.WorldLvMin <= worldLv && worldLv <= config.WorldLvMax)
            {
                m_CurConfig = config;
                break;
            }
        }

        // With no matching row or show row, the grid keeps its existing children unchanged.
        if (m_CurConfig == null)
            return;

        var showConfig = Garrevex.DataInstance<Garrevex.Tab_SYHZaDanPingGuoShow>.Instance.GetDataById(m_CurConfig.rewardShow);
        if (showConfig == null)
            return;

        int childCount = 0;
        //道具
        for (int i = 0; i < showConfig.FirstRowIDList.Count; i++)
        {
            int itemId = showConfig.FirstRowIDList[i];
            // The count list is indexed in parallel with the id list, so it needs at least as many
            // entries. Entries with a negative id or a non-positive count are skipped without
            // using a cell, which keeps the shown cells packed.
            int itemNum = showConfig.FirstRowNumList[i];
            if (itemId < 0 || itemNum <= 0) continue;
            GameObject go = UITool.GetOrCreateGo(childCount, m_ItemGrid.transform, m_ItemInfo);
            var item = new Games.Item.CItem();
            item.ItemId = itemId;
            item.ItemCount = itemNum;
            UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(go);
            itemCtrl.ChangeItem(item);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            childCount++;
        }
        // Passes the number of filled cells, then Reposition lays the grid out again.
        UITool.SetChildActiveFalse(childCount, m_ItemGrid.transform);
        m_ItemGrid.Reposition();
    }

    void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        UIManager.CloseUI(UIInfo.ActivityZaDanShowTip);
    }
}
