/*
 * One clickable row in a mission-branch list. Awake binds a label and six marker objects by index
 * and hooks the row's button. Init stores the owning MissionLogic_Other and the MissionUnit, shows
 * the mission name from the mission dictionary and draws the row unselected. A click makes this
 * mission current on the logic object, turns off its auto-select flag and highlights the row.
 * SetSelect also shows the marker that matches the mission state.
 */
using Garrevex;
using UnityEngine;

public class BranchItem : ComponentBase
{
    public UILabel m_Label;

    private GameObject m_Select;
    private GameObject m_Bg;
    private GameObject m_Invalid;
    private GameObject m_Accepted;
    private GameObject m_Completed;
    private GameObject m_Failed;

    private MissionLogic_Other m_MissionLogic;
    private MissionUnit m_MissionUnit;
    public int MissionId
    {
        // Returns -1 while no mission unit is bound.
        get{ return m_MissionUnit!=null? m_MissionUnit.MissionId : -1; }
    }

    public override void Awake()
    {
        InitAttr();
    }

    void InitAttr()
    {
        // The label and the six marker objects are read by position from the AttributeList, so the
        // prefab order must match.
        AttributeList attr = gameObject.GetComponent<AttributeList>();
        m_Label = attr.m_lstLabel[0];

        m_Select = attr.m_lstGameObj[0];
        m_Bg = attr.m_lstGameObj[1];

        m_Invalid = attr.m_lstGameObj[2];
        m_Accepted = attr.m_lstGameObj[3];
        m_Completed = attr.m_lstGameObj[4];
        m_Failed = attr.m_lstGameObj[5];

        UIButton cBtn = gameObject.GetComponent<UIButton>();
        cBtn.onClick.Add(new EventDelegate(OnBranchClick));
    }

    public void Init(MissionLogic_Other vMissionLogic, MissionUnit vMissionUnit)
    {
        m_MissionLogic = vMissionLogic;
        m_MissionUnit = vMissionUnit;

        // With a null unit, the label keeps whatever text it already had.
        if(m_MissionUnit!=null)
        {
            Tab_MissionDictionary tabMissionDic = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(m_MissionUnit.MissionId);
            if(tabMissionDic!=null)
            {
                m_Label.text = tabMissionDic.MissionName;
            }
        }
        SetSelect(false);
    }

    public void OnBranchClick()
    {
        // Clicks do nothing on a row without a mission.
        if (m_MissionUnit != null)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
            m_MissionLogic.SetCurrentMission(m_MissionUnit);
            m_MissionLogic.m_bAutoSelect = false;
            // Only this row is highlighted; other rows in the list are not cleared here.
            SetSelect(true);
        }
    }

    public void SetSelect(bool bSelect)
    {
        m_Select.SetActive( bSelect );
        m_Bg.SetActive( !bSelect );
        // Selected rows use the dark text color and unselected rows use the light one.
        UIManager.SetLabelColor( m_Label, bSelect ? "[2D303Cff]" : "[B8D7FFff]" );

        // Reads State from m_MissionUnit, so a mission unit must be bound before SetSelect runs.
        switch( m_MissionUnit.State )
        {
            // Each listed state shows exactly one of the four state markers; any other state
            // leaves them as they were.
            case EMission_State.Mission_Invalid:
                m_Accepted.SetActive( false );
                m_Invalid.SetActive( true );
                m_Completed.SetActive( false );
                m_Failed.SetActive( false );
                break;
            case EMission_State.Mission_Accepted:
                m_Accepted.SetActive( true );
                m_Invalid.SetActive( false );
                m_Completed.SetActive( false );
                m_Failed.SetActive( false );
                break;
            case EMission_State.Mission_Completed:
                m_Accepted.SetActive( false );
                m_Invalid.SetActive( false );
                m_Completed.SetActive( true );
                m_Failed.SetActive( false );
                break;
            case EMission_State.Mission_Failed:
                m_Accepted.SetActive( false );
                m_Invalid.SetActive( false );
                m_Completed.SetActive( false );
                m_Failed.SetActive( true );
                break;
        }
    }
}
