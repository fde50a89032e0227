/*
 * Fills the combat-pet copy-scene stage labels. It looks up the current pet base and then the
 * first scene row that points at it, and shows that row's description and info for the current
 * stage plus its stage name. Awake binds five labels by index and runs the same fill that each
 * enable runs.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
public class CombatPetStageLogic:ComponentBase
{
    public UILabel m_ExpNum;
    public UILabel m_MonNum;
    public UILabel m_Stage;

    public UILabel m_DicInfo;
    public UILabel m_CsInfo;

    public const int n_TotalStage = 6;

    public override void Awake()
    {
        List<UILabel> labelLst = GetAttrList().m_lstLabel;

        m_ExpNum = labelLst[0];
        m_MonNum = labelLst[1];
        m_Stage = labelLst[2];
        m_DicInfo = labelLst[3];
        m_CsInfo = labelLst[4];

        OnEnable();
    }

    public override void OnEnable()
    {
        InitName();
    }

    public void InitName()
    {
        Tab_CombatPetBase tabPetBase =
            DataInstance<Tab_CombatPetBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool
                .m_combatPetData.CurrentCopySceneBaseId);

        if (tabPetBase == null)
            return;

        Tab_CombatPetScene tabPetScene = null;
        var scenelst = DataInstance<Tab_CombatPetScene>.Instance.ListData;
        // Linear search; the first row whose CombatPetBaseId matches wins.
        for (int i = 0; i < scenelst.Count; i++)
        {
            if (scenelst[i].CombatPetBaseId == tabPetBase.ID)
            {
                tabPetScene = scenelst[i];
                break;
            }
        }

        if (tabPetScene == null)
            return;

        int curstage = GameManager.gameManager.PlayerDataPool.CopySceneStage;
        // Stages above 2 reuse the third entry; stage 4 reads index 2, so each list needs at least
        // three entries.
        if (curstage > 2)
            curstage = 2;

        m_Stage.text = tabPetScene.SceneDescList[curstage];
        m_DicInfo.text = tabPetScene.SceneInfoList[curstage];
        m_CsInfo.text = tabPetScene.StageName;
    }
}
