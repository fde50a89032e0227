/*
 * Shows attribute rewards for a change-job path. One container compares the current and next
 * phase, and the other lists the final phase's values. Init picks which section is visible from
 * the player's ProcessingChangeJobStage and ChangeJobLevel. Phase records come from
 * Tab_ChangeJobPhase, and each attribute row is the container child at the same index, driven by a
 * ChangeJobAttrItem component. A row is filled only when its index falls within both the ID and
 * value lists and within the container's child count; extra children are left as they are.
 */
using Garrevex;
using System;
using UnityEngine;

public class ChangeJobReward3 : ChangeJobReward
{
    public GameObject m_NextAttrsContainer;
    public GameObject m_FinalAttrsContainer;
    public GameObject m_FinalObj;

    public override void Awake()
    {
        base.Awake();
        InitInspector();
    }

    private void InitInspector()
    {
        // Game objects 0, 1 and 2 are the next-phase container, the final-phase container and the
        // object shown once the final state is reached.
        var attrs = GetAttrList();
        m_NextAttrsContainer = attrs.m_lstGameObj[0];
        m_FinalAttrsContainer = attrs.m_lstGameObj[1];
        m_FinalObj = attrs.m_lstGameObj[2];
    }

    public override void Init(Tab_ChangeJobBase vChangeJobBase)
    {
        base.Init(vChangeJobBase);

        int nProcessStage = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobStage;
        int changeJobLevel = Singleton<ObjManager>.Instance.m_MainPlayer.BaseAttr.ChangeJobLevel;

        // The next-phase comparison is hidden once the stage passes the row's FinalPhase or the
        // player's ChangeJobLevel reaches 3. In that case only the final block and m_FinalObj are
        // shown.
        if (nProcessStage > vChangeJobBase.FinalPhase || changeJobLevel >= 3)
        {
            m_NextAttrsContainer.gameObject.SetActive(false);
            m_FinalObj.gameObject.SetActive(true);
        }
        else
        {
            m_NextAttrsContainer.gameObject.SetActive(true);
            m_FinalObj.gameObject.SetActive(false);

            // The stage number is used directly as a phase ID. For example, stage 5 compares phase
            // 4 (current) with phase 5 (next).
            int nNextPhase = nProcessStage;
            int nCurrentPhase = nProcessStage - 1;

            Tab_ChangeJobPhase nextJobPhase = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(nNextPhase);
            Tab_ChangeJobPhase currentPhase = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(nCurrentPhase);

            if (nextJobPhase != null)
            {
                Transform attrContainerTr = m_NextAttrsContainer.transform;
                for (int i = 0; i < nextJobPhase.AttrIDList.Count; i++)
                {
                    if (i < nextJobPhase.AttrValueList.Count)
                    {
                        int attrId = nextJobPhase.AttrIDList[i];
                        int attrValue = nextJobPhase.AttrValueList[i];
                        int currentStageAttrValue = 0;
                        // A current value stays 0 when there is no previous phase record or when
                        // its entry is -1. The list is indexed by i with no separate length check,
                        // so it is expected to be at least as long as the next phase's list.
                        if (currentPhase != null && currentPhase.AttrValueList[i] != -1)
                        {
                            currentStageAttrValue = currentPhase.AttrValueList[i];
                        }

                        if (i < attrContainerTr.childCount)
                        {
                            GameObject attrItemObj = attrContainerTr.GetChild(i).gameObject;
                            if (attrItemObj)
                            {
                                var attritem = CheckAndAddComp<ChangeJobAttrItem>(attrItemObj);                                                                            
                                if (attritem != null)
                                {
                                    attritem.Init(attrId, System.Convert.ToString(currentStageAttrValue), System.Convert.ToString(attrValue));
                                }
                            }
                        }
                    }
                }
            }
        }

        // Runs in both branches, so the final-phase values are filled even when the next-phase
        // comparison is shown.
        Tab_ChangeJobPhase finalJobPhase = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(vChangeJobBase.FinalPhase);
        if (finalJobPhase != null)
        {
            Transform attrContainerTr = m_FinalAttrsContainer.transform;
            for (int i = 0; i < finalJobPhase.AttrIDList.Count; i++)
            {
                if (i < finalJobPhase.AttrValueList.Count)
                {
                    int attrId = finalJobPhase.AttrIDList[i];
                    int attrValue = finalJobPhase.AttrValueList[i];

                    if (i < attrContainerTr.childCount)
                    {
                        GameObject attrItemObj = attrContainerTr.GetChild(i).gameObject;
                        if (attrItemObj)
                        {
                            var attritem = CheckAndAddComp<ChangeJobAttrItem>(attrItemObj);
                            if (attritem != null)
                            {
                                // Passing null as the third value shows a single value with no
                                // comparison.
                                attritem.Init(attrId, System.Convert.ToString(attrValue), null);
                            }
                        }
                    }
                }
            }
        }
    }

}
