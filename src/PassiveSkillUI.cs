/*
 * Builds the passive-skill list page and its detail panel. Init fills one grid cell per
 * Tab_SkillList row, reusing existing children before instantiating the prefab and hiding any
 * extra children. Start then selects the first cell. Clicking a cell highlights its Bg2 child,
 * stores the selected cell and id, and fills the right-hand panel. Cells and the panel use the
 * same id rule: a row can add a MenPai-based offset to its passive id. The lock marker shows when
 * the player's passive list lacks that id.
 */
using Garrevex;
using UnityEngine;

public class PassiveSkillUI : ComponentBase
{
    /// <summary>
    /// Starts at -2 so the first selection is not taken as a repeat, unless a cell name parses to
    /// -2.
    /// </summary>
    private int CurId = -2;

    /// <summary>
    /// Lets the automatic selection made by Start pass without the click sound; every later
    /// selection plays it.
    /// </summary>
    private bool IsFirst = true;

    public GameObject PassiveSkillPrefab;

    public UIGrid PassiveSkillList;
    public Transform PassiveSkillListTr;

    public UILabel SkillName;
    public UILabel SkillGetPath;
    public UISprite SkillIcon;
    public UILabel SkillDesc;
    public GameObject SkillLock;
    public UILabel PathItemName;

    public override void Awake()
    {
        var list = GetAttrList().m_lstGameObj;
        PassiveSkillPrefab = list[0];
        PassiveSkillList = list[1].GetComponent<UIGrid>();
        PassiveSkillListTr = PassiveSkillList.transform;
        SkillName = list[2].GetComponent<UILabel>();
        SkillGetPath = list[3].GetComponent<UILabel>();
        SkillIcon = list[4].GetComponent<UISprite>();
        SkillDesc = list[5].GetComponent<UILabel>();
        SkillLock = list[6];
        PathItemName = list[7].GetComponent<UILabel>();
        UIEventListener.Get(PassiveSkillPrefab).onClick = OnPassiveSkillBtnClick;
        Start();
        OnEnable();
    }

    /// <summary>
    /// GetChild(0) needs at least one child in the grid, which is the case whenever Init has
    /// processed one or more table rows.
    /// </summary>
    private void Start()
    {
        Init();
        OnPassiveSkillBtnClick(PassiveSkillListTr.GetChild(0).gameObject);
    }

    /// <summary>
    /// Cell names hold the Tab_SkillList id written by Init. A name that fails to parse is ignored,
    /// and clicking the current id does nothing.
    /// </summary>
    public void OnPassiveSkillBtnClick(GameObject go)
    {
        int id = -1;
        if (int.TryParse(go.name, out id))
        {
            if (CurId == id)
            {
                return;
            }

            // Turns off Bg2 on the previously selected cell, so only one cell is highlighted at a
            // time.
            if (SelectSkillItem != null)
            {
                SelectSkillItem.transform.Find("Bg2").gameObject.SetActive(false);
                var nameLab = SelectSkillItem.transform.Find("Name").GetComponent<UILabel>();
                var getPathLab = SelectSkillItem.transform.Find("GetPath").GetComponent<UILabel>();
            }

            SelectSkillItem = go;
            CurId = id;
            SelectSkillItem.transform.Find("Bg2").gameObject.SetActive(true);
            var SelectNameLab = SelectSkillItem.transform.Find("Name").GetComponent<UILabel>();
            var SelectGetPathLab = SelectSkillItem.transform.Find("GetPath").GetComponent<UILabel>();
            UpdateRightPanel(id);
            if (!IsFirst)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            }

            IsFirst = false;
        }
    }

    void Init()
    {
        int index = 0;
        var skillList = Garrevex.DataInstance<Tab_SkillList>.Instance.ListData;
        for (int i = 0; i < skillList.Count; i++)
        {
            GameObject go = null;
            // Existing children are reused in order by index, and a new child is instantiated from
            // the prefab only when the grid runs out.
            if (index < PassiveSkillListTr.childCount)
            {
                go = PassiveSkillListTr.GetChild(index).gameObject;
            }

            if (go == null)
            {
                go = GameObject.Instantiate(PassiveSkillPrefab);
                go.transform.parent = PassiveSkillList.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = Vector3.one;
            }

            go.SetActive(true);
            go.name = skillList[i].Id.ToString();

            UIEventListener.Get(go).onClick = OnPassiveSkillBtnClick;
            index++;
            ResetSkillUnit(go.transform, skillList[i]);
        }

        // Hides children beyond the row count left over from an earlier, longer fill.
        for (int i = index; i < PassiveSkillListTr.childCount; i++)
        {
            PassiveSkillListTr.GetChild(i).gameObject.SetActive(false);
        }

        // Re-lays out the grid after cells were shown, hidden or added.
        PassiveSkillList.Reposition();
    }

    /// <summary>
    /// Returns early when the row is null or its passive id has no Tab_PassiveSkillBase entry. In
    /// that case the cell keeps the text and icon from its earlier use.
    /// </summary>
    void ResetSkillUnit(Transform trans, Tab_SkillList vSkillList)
    {
        if (vSkillList == null)
        {
            return;
        }

        var itemid = vSkillList.PassiveSkillID;
        if (vSkillList.IsAddMenPai)
        {
            // MenPai / 10 * 10 rounds MenPai down to a multiple of ten when it is an integer. For
            // example, PassiveSkillID 1000 with MenPai 23 gives 1000 + 20 = 1020.
            itemid = vSkillList.PassiveSkillID + GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 * 10;
        }

        Tab_PassiveSkillBase skillBase = Garrevex.DataInstance<Garrevex.Tab_PassiveSkillBase>.Instance.GetDataById(itemid);
        if (skillBase == null)
        {
            return;
        }

        var trans2 = trans.Find("Name");
        if (trans2 != null)
        {
            UIManager.SetLabel(trans2.GetComponent<UILabel>(), skillBase.Name);
        }

        trans2 = trans.Find("GetPath");
        if (trans2 != null)
        {
            UIManager.SetLabel(trans2.GetComponent<UILabel>(), vSkillList.Introduce);
        }

        trans2 = trans.Find("Icon");
        if (trans2 != null)
        {
            UIManager.SetSkillIcon(trans2.GetComponent<UISprite>(), skillBase.Icon);
        }

        // 角色是否有对应技能
        trans2 = trans.Find("Lock");
        if (trans2 != null)
        {
            // Shows the lock when the player does not own the resolved id.
            trans2.gameObject.SetActive(!ActivePassiveSkill(itemid));
        }
    }

    private GameObject SelectSkillItem;

    /// <summary>
    /// Uses the same id rule as ResetSkillUnit, so the panel matches the clicked cell. It returns
    /// early and leaves the panel unchanged when either table lookup fails.
    /// </summary>
    private void UpdateRightPanel(int nId)
    {
        Tab_SkillList info = DataInstance<Tab_SkillList>.Instance.GetDataById(nId);
        if (info == null)
        {
            return;
        }
        var itemid = info.PassiveSkillID;
        if (info.IsAddMenPai)
        {
            itemid = info.PassiveSkillID + GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 * 10;
        }

        Tab_PassiveSkillBase skillBase = Garrevex.DataInstance<Garrevex.Tab_PassiveSkillBase>.Instance.GetDataById(itemid);
        if (skillBase == null)
        {
            return;
        }

        UIManager.SetLabel(SkillName, skillBase.Name);
        UIManager.SetLabel(SkillGetPath, info.GetPathName);
        UIManager.SetSkillIcon(SkillIcon, skillBase.Icon);
        UIManager.SetLabel(PathItemName, info.PathItemName);
        UIManager.SetLabel(SkillDesc, UITool.GetPassiveDesc(skillBase));

        // 角色是否有对应技能
        SkillLock.SetActive(!ActivePassiveSkill(itemid));
    }

    private bool ActivePassiveSkill(int nId)
    {
        return GameManager.gameManager.PlayerDataPool.PassiveSkillList.Contains(nId);
    }
}
