/*
 * Builds the attribute summary screen, with one block per activated star listing its current-level
 * attributes and its passive skill line. Awake gathers the scroll view, table, row template and
 * background, hooks up the close button and builds the list once. UpdateEffect walks star ids 1 to
 * 7, takes a row from the table for each star that has level data, and hands it to SetGroupAttr.
 * SetGroupAttr fills the row's own grid with SevenStarAttrDes lines, and the grids are then
 * repositioned.
 */
using Garrevex;
using UnityEngine;

/// <summary>
/// 七星属性屏
/// </summary>
public class TipSevenStarEffect : ComponentBase
{
    public UIScrollView m_EffectScrollView = null;
    public UITable m_EffectGrid = null;
    public GameObject m_StoneEffectItemObj = null;

    private GameObject itemRoot01;
    public UISprite m_BgIcon = null;

    public override void Awake()
    {
        AttributeList attList = GetAttrList();
        m_EffectScrollView = attList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_EffectGrid = attList.m_lstGameObj[1].GetComponent<UITable>();
        m_StoneEffectItemObj = attList.m_lstGameObj[2];
        m_BgIcon = attList.m_lstGameObj[3].GetComponent<UISprite>();
        attList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
        if (itemRoot01 == null)
        {
            // Created once and passed to both HideChildren and GetChild along with the table.
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        UpdateEffect();
    }

    private void UpdateEffect()
    {
        NGUITools.HideChildren(m_EffectGrid, itemRoot01);

        WELTATROSevenStartLevelUpData data = null;
        GameObject obj = null;

        for (int i = 0; i < 7; ++i)
        {
            data = GameManager.gameManager.SevenStarData.GetSevenDatabyId(i + 1);

            if (data != null)
            {
                // Stars without level data get no block, so block order follows star id.
                obj = NGUITools.GetChild(m_EffectGrid.gameObject, itemRoot01, m_StoneEffectItemObj);
                SetGroupAttr(obj, data);
            }
        }

        if (m_EffectGrid.transform.childCount > 0)
        {
            // The child named Line of the first block is turned off; the other blocks keep theirs.
            HideLine(m_EffectGrid.transform.GetChild(0));
        }

        m_EffectGrid.Reposition();

        m_EffectScrollView.ResetPosition();
    }

    private void SetGroupAttr(GameObject root, WELTATROSevenStartLevelUpData data)
    {
        if (root == null || data == null)
        {
            return;
        }

        // Uses the current level row; for example, star 2 at level 5 uses key 20005.
        Tab_SevenStartBaseLevelUp ssLvUpCfg = DataInstance<Tab_SevenStartBaseLevelUp>.Instance.GetDataById(data.Id * 10000 + data.Level);
        Tab_SevenStartBase ssBaseCfg = DataInstance<Tab_SevenStartBase>.Instance.GetDataById(data.Id);

        if (ssBaseCfg == null || ssLvUpCfg == null)
        {
            return;
        }

        AttributeList attList = root.GetComponent<AttributeList>();

        if (attList == null)
        {
            return;
        }

        GameObject rootBox = attList.m_lstGameObj[0];
        GameObject rootBoxItem = attList.m_lstGameObj[1];

        UILabel labTitle = attList.m_lstLabel[0];

        if (labTitle != null)
        {
            labTitle.text = StrDictionary.GetClientDictionaryString(2110005, ssBaseCfg.Name, data.Level);
        }

        GameObject go = null;

        // The lines are rebuilt from scratch: old children of rootBox are destroyed, and one copy
        // of rootBoxItem is added per attribute id other than -1.
        NGUITools.DestroyChildren(rootBox.transform);
        for (int i = 0; i < ssLvUpCfg.AttrIdList.Count; ++i)
        {
            if (ssLvUpCfg.AttrIdList[i] != -1)
            {
                go = NGUITools.AddChild(rootBox, rootBoxItem, false);
                this.CheckAndAddComp<SevenStarAttrDes>(go, true, null).SetAtt(ssLvUpCfg.AttrIdList[i], ssLvUpCfg.AttrValueList[i], false);
            }
        }

        // The passive line uses the star's real level, and its grey flag stays at the default.
        if (ssBaseCfg.PassiveSkillList[0] != -1)
        {
            go = NGUITools.AddChild(rootBox, rootBoxItem, false);
            this.CheckAndAddComp<SevenStarAttrDes>(go, true, null).SetAtt(ssBaseCfg.PassiveSkillList[0], ssBaseCfg.PassiveValueBaseList[0], ssBaseCfg.PassiveValueAddList[0], data.Level);
        }

        // The inner grid is laid out before the outer table.
        rootBox.GetComponent<UIGrid>().Reposition();
        m_EffectGrid.Reposition();
    }

    private void HideLine(Transform root)
    {
        root.Find("Line").gameObject.SetActive(false);
    }

    /// <summary>
    /// 点击Close按钮时的操作（必须，关闭界面按钮添加此事件）
    /// </summary>
    public void CloseUIBtnOnClick()
    {
        // 513 is the same screen id that the main screen's attribute button opens.
        UIManager.CloseUI(513);
    }
}
