/*
 * Builds the skill page from the player's class. Init reads the class skill list and the
 * blood-possessed model's skills, binds one AutoSkillTag per valid skill to a child of m_Grid, and
 * auto-selects the first one. Selecting a tag calls back into UpdateSkillInfo, which fills the
 * detail area and records m_CurSkillId. That id gates the level-up request and filters
 * Event_UpdateSkillLevelUpItem answers, so only the shown skill's level label is refreshed.
 */
using Garrevex;
using UnityEngine;

/// <summary>
/// Skill page of the skill window (tab 0): lists the class's skills, shows the selected one's
/// details and level, and levels it up from its button (CG_UpgradeSkillLevel_Ask); the answer's
/// Event_UpdateSkillLevelUpItem redraws the level.
/// </summary>
public class AutoSkillPanel : ComponentBase
{ 
    public GameObject m_Grid;
    public UILabel m_SkillName;
    public UILabel m_SkillDes;
    public UISprite m_SkillIcon;
    public GameObject m_SkillLock;
    public GameObject m_SkillItem;
    public UILabel m_SkillLevel;
    /// <summary>
    /// -1 means no skill is selected yet, so OnLevelUpBtnClick sends nothing until UpdateSkillInfo
    /// has stored a real id.
    /// </summary>
    private int m_CurSkillId = -1;
        
    public override void Awake()
    {
        AttributeList vAttrList = GetAttrList();
        // Attribute-list slots are fixed by position: 0 is the lock marker, 1 the grid, 2 to 4 the
        // name, description and icon, 5 the item, 6 the level-up button and 7 the level label.
        // Reordering them in the prefab breaks this binding.
        m_SkillLock = vAttrList.m_lstGameObj[0];
        m_Grid = vAttrList.m_lstGameObj[1];
        m_SkillName = vAttrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_SkillDes = vAttrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_SkillIcon = vAttrList.m_lstGameObj[4].GetComponent<UISprite>();
        m_SkillItem = vAttrList.m_lstGameObj[5];
        UIEventListener.Get(vAttrList.m_lstGameObj[6]).onClick = OnLevelUpBtnClick;
        m_SkillLevel = vAttrList.m_lstGameObj[7].GetComponent<UILabel>();
        
        // Init must run after every reference is bound, because auto-selecting the first tag calls
        // UpdateSkillInfo, which writes to these labels.
        Init();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateSkillLevelUpItem, OnSkillLevelUp);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateSkillLevelUpItem, OnSkillLevelUp);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void OnLevelUpBtnClick(GameObject go)
    {
        if (m_CurSkillId < 0)
        {
            return;
        }
        CG_UpgradeSkillLevel_Ask ask = new CG_UpgradeSkillLevel_Ask();
        ask.SkillId = m_CurSkillId;
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void OnSkillLevelUp(int skillId)
    {
        if (skillId == m_CurSkillId)
        {
            m_SkillLevel.text = GameManager.gameManager.PlayerDataPool.GetSkillLevel(skillId).ToString();
        }
    }
        
    public void Init()
    {
        // MenPai divided by 10 selects the blood-possessed row (MenPai 23 reads row 2), while the
        // full MenPai selects the class row.
        int nMenpaiId = Singleton<ObjManager>.GetInstance().MainPlayer.MenPai;
        Tab_BloodPossessedModel vBp =
            DataInstance<Tab_BloodPossessedModel>.Instance.GetDataById(nMenpaiId / 10);
        Tab_OccupationBase vTab = DataInstance<Tab_OccupationBase>.Instance.GetDataById(nMenpaiId);
        bool bSelectFirst = false;
        if (vTab != null && vBp != null)
        {
            int i = 0;
            for (; i < vTab.SkillList.Count; i++)
            {
                int nSkillId = vTab.SkillList[i];
                // Only the first class skill is swapped: once ChangeJobId ends in a digit of 1 or
                // more, its id is raised by 4, e.g. 1001 becomes 1005.
                if (i == 0 && GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= 1)
                {
                    nSkillId += 4;
                }
                if (DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId) != null)
                {
                    // Class skill i goes to grid child i + 1, so child 0 is never bound. A skill
                    // missing from Tab_SkillEx leaves its child untouched but still uses up its
                    // index.
                    GameObject obj = m_Grid.transform.GetChild(i + 1).gameObject;
                    AutoSkillTag skill = this.CheckAndAddComp<AutoSkillTag>(obj);
                    skill.Init(nSkillId, UpdateSkillInfo,i);
                    if (!bSelectFirst)
                    {
                        bSelectFirst = true;
                        skill.OnClickTag(obj);
                    }
                }
            }
            // Blood skills start at entry 1 of SkillIDList and continue after the class skills.
            // With 5 class skills, i is 5 here, so the first valid blood skill goes to child 7
            // with index 5 and the next to child 8 with index 6.
            for (int j = 1; j < vBp.SkillIDList.Count; j++)
            {
                if (DataInstance<Tab_SkillEx>.Instance.GetDataById(vBp.SkillIDList[j])!=null)
                {
                    GameObject obj = m_Grid.transform.GetChild(i + 2).gameObject;
                    AutoSkillTag skill = this.CheckAndAddComp<AutoSkillTag>(obj);
                    // i++ hands the current index to the tag and then advances it, so only valid
                    // blood skills move the child position forward.
                    skill.Init(vBp.SkillIDList[j], UpdateSkillInfo, i++);
                    if (!bSelectFirst)
                    {
                        bSelectFirst = true;
                        skill.OnClickTag(obj);
                    }
                }
            }
        }
    }

    /// <summary>
    /// lockState comes from the tag and is true when the skill is open, so the lock marker shows
    /// only for locked skills. An id missing from Tab_SkillEx leaves the previous selection and
    /// texts unchanged.
    /// </summary>
    public void UpdateSkillInfo(int skillId, bool lockState)
    {
        Tab_SkillEx skillInfo = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillId);
        if (skillInfo ==null)
        {
            return;
        }
           
        m_CurSkillId = skillId;
        m_SkillName.text = skillInfo.Name;
        m_SkillLevel.text = GameManager.gameManager.PlayerDataPool.GetSkillLevel(skillId).ToString();
        m_SkillLock.SetActive(!lockState);
        UIManager.SetSkillIcon(m_SkillIcon, skillInfo.Icon, 0);
        m_SkillDes.text = skillInfo.SkillDesc;
    }
}
