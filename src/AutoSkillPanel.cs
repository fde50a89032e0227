using Garrevex;
using UnityEngine;

/// <summary>
/// Lists the current class's auto-combat skills and shows details for the selected one.
/// </summary>
public class AutoSkillPanel : ComponentBase
{ 
    public GameObject m_Grid;
    public UILabel m_SkillName;
    public UILabel m_SkillDes;
    public UISprite m_SkillIcon;
    public GameObject m_SkillLock;
    public GameObject m_SkillItem;
        
    public override void Awake()
    {
        AttributeList vAttrList = GetAttrList();
        m_SkillLock = vAttrList.m_lstGameObj[0];
        m_Grid = vAttrList.m_lstGameObj[1];
        m_SkillName = vAttrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_SkillDes = vAttrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_SkillIcon = vAttrList.m_lstGameObj[4].GetComponent<UISprite>();
        m_SkillItem = vAttrList.m_lstGameObj[5];
        
        Init();
    }
        
    public void Init()
    {
        // The class id divided by 10 selects the blood-possessed row. For example, class 23 reads
        // row 2.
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
                // Once the change-job id ends in 1 or more, the first skill is replaced by the one
                // 4 ids higher.
                if (i == 0 && GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= 1)
                {
                    nSkillId += 4;
                }
                if (DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId) != null)
                {
                    // Class skill i uses grid child i + 1, so child 0 is never given a skill here.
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
            // The blood-possessed list starts at index 1, so entry 0 is skipped. Its skills fill
            // the grid after the class skills, with i also advancing as the tag index.
            for (int j = 1; j < vBp.SkillIDList.Count; j++)
            {
                if (DataInstance<Tab_SkillEx>.Instance.GetDataById(vBp.SkillIDList[j])!=null)
                {
                    // GetChild throws if the grid has fewer children than the skills listed.
                    GameObject obj = m_Grid.transform.GetChild(i + 2).gameObject;
                    AutoSkillTag skill = this.CheckAndAddComp<AutoSkillTag>(obj);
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

    public void UpdateSkillInfo(int skillId, bool lockState)
    {
        Tab_SkillEx skillInfo = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillId);
        if (skillInfo ==null)
        {
            return;
        }
           
        m_SkillName.text = skillInfo.Name;
        m_SkillLock.SetActive(!lockState);
        UIManager.SetSkillIcon(m_SkillIcon, skillInfo.Icon, 0);
        m_SkillDes.text = skillInfo.SkillDesc;
    }
}
