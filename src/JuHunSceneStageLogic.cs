/*
 * Fills the soul-gathering copy scene panel from PlayerDataPool each time it is enabled. The panel
 * shows the scene name, experience, monster count, stage progress out of 6, and a dictionary text
 * built with the player's name and sex.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class JuHunSceneStageLogic : ComponentBase
{
    public override void Awake()
    {
        List<UILabel> lstLabel = base.GetAttrList().m_lstLabel;
        this.m_ExpNum = lstLabel[0];
        this.m_MonNum = lstLabel[1];
        this.m_Stage = lstLabel[2];
        this.m_DicInfo = lstLabel[3];
        this.m_CsInfo = lstLabel[4];
        this.OnEnable();
    }

    public override void OnEnable()
    {
        this.InitName();
    }

    public void InitName()
    {
        PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
        Tab_CopySceneLimit dataById = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(playerDataPool.CopySceneId);
        // With no limit row for the current scene id, the scene name label keeps its previous
        // text.
        if (dataById != null)
        {
            this.m_CsInfo.text = dataById.Name;
        }
        // The leading bracketed hex code is an NGUI colour tag applied to the rest of the label.
        this.m_ExpNum.text = "[34BA45]" + Utils.GetExpString(playerDataPool.JuHunCSData.Exp);
        this.m_MonNum.text = playerDataPool.JuHunCSData.MonNum.ToString();
        if (!playerDataPool.JuHunCSData.IsBattle)
        {
            // Outside battle the count is always shown as 0 in a different colour tag, whatever
            // MonNum holds.
            this.m_MonNum.text = "[F93F4C]0";
        }
        else
        {
            this.m_MonNum.text = "[34BA45]" + playerDataPool.JuHunCSData.MonNum.ToString();
        }
        // Stages up to 6 are shown as "(n/6)". Anything higher is shown as "(6/6)" in the other
        // colour, so a stage of 8 reads "(6/6)".
        if (playerDataPool.JuHunCSData.Stage <= 6)
        {
            string endSloveAttr = string.Concat(new string[]
            {
                " [34BA45](",
                playerDataPool.JuHunCSData.Stage.ToString(),
                "/",
                6.ToString(),
                ")[-] "
            });
            this.m_Stage.text = StrDictionary.GetClientDictionaryString(2003167, new object[]
            {
                endSloveAttr
            });
        }
        if (playerDataPool.JuHunCSData.Stage > 6)
        {
            string endSloveAttr2 = string.Concat(new string[]
            {
                " [F93F4C](",
                6.ToString(),
                "/",
                6.ToString(),
                ")[-] "
            });
            this.m_Stage.text = StrDictionary.GetClientDictionaryString(2003167, new object[]
            {
                endSloveAttr2
            });
        }
        this.m_DicInfo.text = StrDictionary.GetClientDictionaryString_WithNameSex(86002, new object[0]);
    }

    public UILabel m_ExpNum;

    public UILabel m_MonNum;

    public UILabel m_Stage;

    public UILabel m_DicInfo;

    public UILabel m_CsInfo;

    public const int n_TotalStage = 6;
}
