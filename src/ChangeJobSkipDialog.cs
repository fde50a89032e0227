/*
 * Offers to skip a change-job path for a fee and lists the final phase's attributes. Init stores
 * the path ID, writes the cost text from SkipMoney, and shows or hides each child of the attribute
 * container by index. OnSkipClick sends CG_SkipChangeJob_Ask with the player's current
 * ProcessingChangeJobLevel and hides the dialog; closing only hides it.
 */
using Garrevex;
using UnityEngine;

public class ChangeJobSkipDialog : ComponentBase
{
    public int ChangeJobId { get; set; }
    public UILabel m_Text;
    public GameObject m_AttrConatiner;
    public override void Awake()
    {
        base.Awake();
        InitInspector();
    }

    private void InitInspector()
    {
        var attrs = GetAttrList();
        m_AttrConatiner = attrs.m_lstGameObj[0];
        m_Text = attrs.m_lstLabel[0];
    }

    public void Init(Tab_ChangeJobBase vChangeJobBase)
    {
        ChangeJobId = vChangeJobBase.ID;
        m_Text.text = StrDictionary.GetClientDictionaryString_WithNameSex(19009, vChangeJobBase.SkipMoney);

        // If the final phase is missing, the children keep the visibility they had from the
        // previous Init.
        Tab_ChangeJobPhase finalJobPhase = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(vChangeJobBase.FinalPhase);
        if (finalJobPhase != null)
        {
            Transform attrContainerTr = m_AttrConatiner.transform;
            for (int i = 0; i < attrContainerTr.childCount; i++)
            {
                Transform attrItemChild = attrContainerTr.GetChild(i);
                if (attrItemChild)
                {
                    // A child is shown only when its index has an attribute ID other than -1. It
                    // is filled only if the value list also reaches that index, so a shorter value
                    // list leaves a visible but unfilled row.
                    if (i < finalJobPhase.AttrIDList.Count &&
                        finalJobPhase.AttrIDList[i] != -1)
                    {
                        if (i < finalJobPhase.AttrValueList.Count)
                        {
                            int attrId = finalJobPhase.AttrIDList[i];
                            int attrValue = finalJobPhase.AttrValueList[i];
                            var attritem = CheckAndAddComp<ChangeJobAttrItem>(attrItemChild.gameObject);                            
                            attritem.Init(attrId, System.Convert.ToString(attrValue));
                        }
                        attrItemChild.gameObject.SetActive(true);
                    }
                    else
                    {
                        attrItemChild.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    public void OnCloseClick()
    {
        gameObject.SetActive(false);
    }

    public void OnSkipClick()    
    {
        CG_SkipChangeJob_Ask req = new CG_SkipChangeJob_Ask();
        // The request takes its level from the player data pool rather than from ChangeJobId, so
        // it reflects the player's current progress when the button is clicked.
        req.ChangeJobLevel = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;
        NetworkSystem.Instance.SendMessage(req);

        gameObject.SetActive(false);
    }
}
