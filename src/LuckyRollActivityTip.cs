/*
 * Builds the daily mission list panel once in Awake. It binds the scroll view, the grid, the row
 * template and the close button, then fills one LuckyRollActivityInfo row for each non-null
 * Tab_LuckyRollDailyMissions entry. Each row keeps itself current through its own event listener,
 * so this panel refreshes nothing after Awake.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class LuckyRollActivityTip : ComponentBase
{
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_Info;

    public override void Awake()
    {
        InitInspector();
        OnInitData();
        OnEnable();
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> gameObjects = attrList.m_lstGameObj;
        m_ScrollView = gameObjects[0].GetComponent<UIScrollView>();
        m_Grid = gameObjects[1].GetComponent<UIGrid>();
        m_Info = gameObjects[2];


        List<UIButton> buttons = attrList.m_lstUIButton;
        buttons[0].onClick.Add(new EventDelegate(OnClickCloseBtn));
    }

    private void OnInitData()
    {
        int index = 0;
        List<Tab_LuckyRollDailyMissions> list = DataInstance<Tab_LuckyRollDailyMissions>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_LuckyRollDailyMissions tab = list[i];
            if (tab == null)
            {
                continue;
            }
            // index counts only the rows actually filled, so a null table entry leaves no gap
            // between grid children.
            GameObject go = UITool.GetOrCreateGo(index, m_Grid.transform, m_Info);
            LuckyRollActivityInfo cmp = CheckAndAddComp<LuckyRollActivityInfo>(go);
            cmp.OnInitData(tab);
            index++;
        }

        //根据实际索引设置物体active
        UITool.SetChildActiveFalse(index, m_Grid.transform);
        m_ScrollView.ResetPosition();
        m_Grid.Reposition();
    }

    private void OnClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        // Closes UI 651, the same id that LuckyRollActivityInfo closes after opening a go-to
        // target.
        UIManager.CloseUI(651);
    }
}
