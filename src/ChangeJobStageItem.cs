/*
 * Renders one entry in the change-job stage list. It has a selected and an unselected look, each
 * with four index-specific decorations, a name and a current-stage marker. Awake binds twelve game
 * objects and three labels by fixed list position. Init sets StageId from the phase record, picks
 * the decoration for the item's position and marks the player's current stage. SetSelect switches
 * between the two looks, and ChangeJobStageDialog calls it when the selection changes.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChangeJobStageItem : ComponentBase
{
    public int StageId { get; set; }
    public UILabel m_IndexLabel;

    public UILabel m_SelectNameLabel;
    public GameObject m_Select1;
    public GameObject m_Select2;
    public GameObject m_Select3;
    public GameObject m_Select4;
    public GameObject m_SelectCurrentObj;

    public UILabel m_UnSelectNameLabel;
    public GameObject m_Unselect1;
    public GameObject m_Unselect2;
    public GameObject m_Unselect3;
    public GameObject m_Unselect4;
    public GameObject m_UnselectCurrentObj;

    public GameObject m_SelectObj;
    public GameObject m_UnSelectObj;

    public override void Awake()
    {
        base.Awake();
        InitInspector();
    }

    private void InitInspector()
    {
        var attrs = GetAttrList();

        // Order in the list: 0-3 are the selected-look decorations, 4 is the selected current
        // marker, 5-8 are the unselected-look decorations, 9 is the unselected current marker, 10
        // is the selected root and 11 is the unselected root.
        List<GameObject> gameObjList = attrs.m_lstGameObj;
        m_Select1 = gameObjList[0];
        m_Select2 = gameObjList[1];
        m_Select3 = gameObjList[2];
        m_Select4 = gameObjList[3];
        m_SelectCurrentObj = gameObjList[4];

        m_Unselect1 = gameObjList[5];
        m_Unselect2 = gameObjList[6];
        m_Unselect3 = gameObjList[7];
        m_Unselect4 = gameObjList[8];
        m_UnselectCurrentObj = gameObjList[9];

        m_SelectObj = gameObjList[10];
        m_UnSelectObj = gameObjList[11];


        List<UILabel> labelList = attrs.m_lstLabel;
        m_IndexLabel = labelList[0];
        m_SelectNameLabel = labelList[1];
        m_UnSelectNameLabel = labelList[2];
    }

    public void Init(int nIndex, Tab_ChangeJobPhase vChangeJobPhase)
    {
        // A null phase leaves the item, including StageId, unchanged.
        if (vChangeJobPhase != null)
        {
            StageId = vChangeJobPhase.ID;

            
            // Each of the first four positions has its own decoration, and the matching pair is
            // turned on in both looks so that switching selection keeps it.
            m_Select1.SetActive(nIndex == 0);
            m_Unselect1.SetActive(nIndex == 0);

            m_Select2.SetActive(nIndex == 1);
            m_Unselect2.SetActive(nIndex == 1);

            m_Select3.SetActive(nIndex == 2);
            m_Unselect3.SetActive(nIndex == 2);

            m_Select4.SetActive(nIndex == 3);
            m_Unselect4.SetActive(nIndex == 3);

            m_IndexLabel.text = System.Convert.ToString(nIndex + 1);
            // The numeric label appears only after the four decorations run out. For example,
            // nIndex 5 shows "6" with all decorations hidden.
            m_IndexLabel.gameObject.SetActive(nIndex > 3);

            m_SelectNameLabel.text = vChangeJobPhase.Name;
            m_UnSelectNameLabel.text = vChangeJobPhase.Name;

            // The initial selection is the player's current stage; the dialog may then override it
            // through SetSelect.
            SetSelect(vChangeJobPhase.ID == GameManager.gameManager.PlayerDataPool.ProcessingChangeJobStage);

            m_SelectCurrentObj.SetActive(StageId == GameManager.gameManager.PlayerDataPool.ProcessingChangeJobStage);
            m_UnselectCurrentObj.SetActive(StageId == GameManager.gameManager.PlayerDataPool.ProcessingChangeJobStage);
            
        }
    }

    public void SetSelect(bool bSelect)
    {
        m_SelectObj.SetActive(bSelect);
        m_UnSelectObj.SetActive(!bSelect);
    }
}
