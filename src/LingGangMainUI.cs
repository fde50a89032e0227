using System.Collections.Generic;
using UnityEngine;
using Garrevex;

/// <summary>
/// Logic of the window "LingGangMainUI"; UIManager binds it to the window by name when the window
/// opens. Its accumulate list shows one LGAccumlateItem per xu ling type of the player's ling gang
/// data (types from 1), the first selected; a selected item fires Event_LingGangAccPageRefresh.
/// AttributeList: objects 0 accumulate grid, 1 item prefab.
/// </summary>
public class LingGangMainUI : ComponentBase
{
    public override void Awake()
    {
        List<GameObject> objs = GetAttrList().m_lstGameObj;
        UIGrid grid = objs[0].GetComponent<UIGrid>();
        GameObject prefab = objs[1];
        prefab.SetActive(false);
        int nCount = GameManager.gameManager.PlayerDataPool.LingGangData.XuLingList.Count;
        for (int nType = 1; nType <= nCount; nType++)
        {
            GameObject go = NGUITools.AddChild(grid.gameObject, prefab);
            go.SetActive(true);
            LGAccumlateItem item = CheckAndAddComp<LGAccumlateItem>(go);
            item.Init(nType, 1);
            item.SetValue(1);
        }
        grid.Reposition();
    }
}
