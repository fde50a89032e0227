/*
 * Shows the phases of one change-job path as selectable stage items, together with the selected
 * phase's name, description and reward item. Init builds the list from the path's PhaseList,
 * selects the player's current ProcessingChangeJobStage, and then calls InitSelect. A click on a
 * stage item updates m_SelectStageId and calls InitSelect again, which moves the highlight and
 * rewrites the detail labels and item. The stage items are the children of m_StageContainer, each
 * driven by ChangeJobStageItem.
 */
using Garrevex;
using UnityEngine;

public class ChangeJobStageDialog : ComponentBase
{
    GameObject m_StageContainer;
    Transform m_StageContainerTr;
    UILabel m_StageDesc;
    UILabel m_StageNameLabel;
    UIItemCtrl m_StageItem;
    UILabel m_ItemNameLabel;

    int m_SelectStageId;
    int m_BitNum;
    public override void Awake()
    {
        var attrs = GetAttrList();
        m_StageContainer = attrs.m_lstGameObj[0];
        m_StageContainerTr = m_StageContainer.transform;
        m_StageDesc = attrs.m_lstLabel[0];
        m_StageNameLabel = attrs.m_lstLabel[1];
        m_StageItem = CheckAndAddComp<UIItemCtrl>(attrs.m_lstGameObj[1]);
        m_ItemNameLabel = attrs.m_lstLabel[2];

        // Bit count for UI item display, computed once and passed to every ChangeItem call.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EShowType.EShowType_UI);
    }

    public void Init(int nChangeJobId)
    {
        // Awake runs again so the widget references are bound even if Init is called before Unity
        // has run Awake.
        Awake();
        int getDataId = nChangeJobId;
        m_SelectStageId = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobStage;

        Tab_ChangeJobBase jobBase = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(getDataId);
        Tab_ChangeJobPhase jobPhase = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(m_SelectStageId);
        // If either record is missing, Init returns before touching the stage children, so they
        // keep their previous state and no selection is drawn.
        if (jobBase == null) return;
        if (jobPhase == null) return;

        for (int i = 0; i < m_StageContainerTr.childCount; i++)
        {
            Transform stageItemTransform = m_StageContainerTr.GetChild(i);
            // Stops at the first missing child, so later children are not visited.
            if (!stageItemTransform)
                break;
            // A child is visible only when PhaseList has an entry at its index, that entry is not
            // -1, and the phase exists. For example, PhaseList [11, 12, -1] shows children 0 and 1
            // and hides the rest.
            if (i < jobBase.PhaseList.Count && jobBase.PhaseList[i] != -1)
            {
                int phaseId = jobBase.PhaseList[i];
                Tab_ChangeJobPhase currentJobPhase = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(phaseId);
                if (currentJobPhase != null)
                {
                    stageItemTransform.gameObject.SetActive(true);
                    ChangeJobStageItem item = CheckAndAddComp<ChangeJobStageItem>(stageItemTransform.gameObject);
                    if (item != null)
                    {
                        item.Init(i, currentJobPhase);
                        UIEventListener.Get(stageItemTransform.gameObject).onClick = OnStageClick;
                    }
                }
                else
                {
                    stageItemTransform.gameObject.SetActive(false);
                }
            }
            else
            {
                stageItemTransform.gameObject.SetActive(false);
            }
        }
        InitSelect();
    }

    /// <summary>
    /// Highlights every stage item whose StageId equals m_SelectStageId, then fills the detail area
    /// from that phase. If the phase is missing, the labels and item keep their last values.
    /// </summary>
    void InitSelect()
    {
        for (int i = 0; i < m_StageContainerTr.childCount; i++)
        {
            Transform stageItemTransform = m_StageContainerTr.GetChild(i);
            if (!stageItemTransform) continue;

            ChangeJobStageItem item = CheckAndAddComp<ChangeJobStageItem>(stageItemTransform.gameObject);
            if (item != null)
            {
                item.SetSelect(item.StageId == m_SelectStageId);
            }
        }

        Tab_ChangeJobPhase phase = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(m_SelectStageId);
        if (phase != null)
        {
            m_StageNameLabel.text = phase.Name;
            string desc = "#{" + phase.DictID + "}";
            // DictID is stored as text and parsed to an int, so a non-numeric value throws
            // FormatException.
            string descString = StrDictionary.GetClientDictionaryString_WithNameSex(int.Parse(phase.DictID));
            m_StageDesc.text = descString;

            // The reward item widgets are shown only when ItemID resolves to a Tab_CommonItem;
            // otherwise both are hidden.
            Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(phase.ItemID);
            if (item != null)
            {
                m_ItemNameLabel.gameObject.SetActive(true);
                m_StageItem.gameObject.SetActive(true);

                m_ItemNameLabel.text = item.Name;

                // A bare CItem with only ItemId set is enough for the icon, and
                // SetBtnOnClickNoneBtn is applied after ChangeItem.
                Games.Item.CItem cItem = new Games.Item.CItem();
                cItem.ItemId = phase.ItemID;
                m_StageItem.ChangeItem(cItem, m_BitNum);
                m_StageItem.SetBtnOnClickNoneBtn();
            }
            else
            {
                m_ItemNameLabel.gameObject.SetActive(false);
                m_StageItem.gameObject.SetActive(false);
            }
        }
    }

    public void OnStageClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        // The clicked object already carries ChangeJobStageItem from Init, so its StageId becomes
        // the new selection.
        ChangeJobStageItem item = CheckAndAddComp<ChangeJobStageItem>(go);
        if (item != null)
        {
            m_SelectStageId = item.StageId;
            InitSelect();
        }
    }

}
