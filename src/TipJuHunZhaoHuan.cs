/*
 * Shows a confirmation tip for a copy scene with a paid choice, an unpaid choice and an auto
 * checkbox. The choice goes to the server as CG_JuHunCopyScene_Ask with AskType 2, and UI 325
 * closes. Awake binds the widgets, hooks six buttons and sets the checkbox from mission data. It
 * also compares the player's activity stage with a daily stage value to pick the text and which
 * pair of choice objects to show. The checkbox state lives both in bFlag and in m_Gou's active
 * state, and the send paths read m_Gou.activeSelf.
 */
using UnityEngine;
using Garrevex;

public class TipJuHunZhaoHuan : ComponentBase
{
    /// <summary>
    /// Mirrors the checkbox; GouXuanBtn keeps it equal to m_Gou.activeSelf.
    /// </summary>
    private bool bFlag;

    public const int AutoMD = 449;

    private GameObject m_Gou;
    private UILabel m_DicInfo;
    private GameObject m_yuanbao;
    private GameObject m_mojing;
    private GameObject m_noyuanbao;
    private GameObject m_nomojing;
    private AttributeList m_attrlist;

    public override void Awake()
    {
        this.InitBind();
        this.InitClick();

        int ActivityStage = GameManager.gameManager.PlayerDataPool.JuHunCSData.Stage;
        int EveryDayStage = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_JuHunCopySceneHuangJingBoss);
        // Only a mission value of exactly 1 checks the box.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_JuHunCopySceneIsAuto) == 1)
        {
            bFlag = true;
        }
        else
        {
            bFlag = false;
        }

        // If the activity stage is ahead of the daily stage, text 86006 shows with the yuanbao and
        // mojing objects. Otherwise text 86005 shows with their no- variants.
        if (ActivityStage > EveryDayStage)
        {
            m_DicInfo.text = StrDictionary.GetClientDictionaryString_WithNameSex(86006);
            m_yuanbao.SetActive(true);
            m_mojing.SetActive(true);
            m_noyuanbao.SetActive(false);
            m_nomojing.SetActive(false);
        }
        else
        {
            m_DicInfo.text = StrDictionary.GetClientDictionaryString_WithNameSex(86005);
            m_yuanbao.SetActive(false);
            m_mojing.SetActive(false);
            m_noyuanbao.SetActive(true);
            m_nomojing.SetActive(true);
        }

        m_Gou.SetActive(bFlag);

        this.OnEnable();
    }

    private void InitClick()
    {
        // Buttons 0, 4 and 5 all close. Button 1 toggles the checkbox, and buttons 2 and 3 pick
        // the two choices.
        UIEventListener.Get(m_attrlist.m_lstUIButton[0].gameObject).onClick = CloseBtn;
        UIEventListener.Get(m_attrlist.m_lstUIButton[1].gameObject).onClick = GouXuanBtn;
        UIEventListener.Get(m_attrlist.m_lstUIButton[2].gameObject).onClick = YuanBaoBtn;
        UIEventListener.Get(m_attrlist.m_lstUIButton[3].gameObject).onClick = NoYuanBaoBtn;
        UIEventListener.Get(m_attrlist.m_lstUIButton[4].gameObject).onClick = CloseBtn;
        UIEventListener.Get(m_attrlist.m_lstUIButton[5].gameObject).onClick = CloseBtn;

    }

    /// <summary>
    /// InitBind sets m_attrlist, which InitClick reads, so it has to run before InitClick.
    /// </summary>
    private void InitBind()
    {
        m_attrlist = this.GetAttrList();

        m_Gou = m_attrlist.m_lstGameObj[0];
        m_DicInfo = this.m_attrlist.m_lstGameObj[1].GetComponent<UILabel>();
        m_yuanbao = m_attrlist.m_lstGameObj[2];
        m_mojing = m_attrlist.m_lstGameObj[3];
        m_noyuanbao = m_attrlist.m_lstGameObj[4];
        m_nomojing = m_attrlist.m_lstGameObj[5];
    }


    public void CloseBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);

        // With the box checked, closing also sends TowerType 1.
        if (m_Gou.activeSelf)
        {
            CG_JuHunCopyScene_Ask msg = new CG_JuHunCopyScene_Ask();
            msg.AskType = 2;
            msg.TowerType = 1;
            NetworkSystem.Instance.SendMessage(msg);
        }
        UIManager.CloseUI(325);
    }

    public void GouXuanBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        // Unchecking sends TowerType 4 at once. Checking sends nothing until a choice or a close
        // follows.
        m_Gou.SetActive(!bFlag);
        bFlag = !bFlag;
        if (bFlag == false)
        {
            CG_JuHunCopyScene_Ask msg = new CG_JuHunCopyScene_Ask();
            msg.AskType = 2;
            msg.TowerType = 4;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    public void YuanBaoBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        CG_JuHunCopyScene_Ask msg = new CG_JuHunCopyScene_Ask();
        msg.AskType = 2;

        // A checked box overrides the choice and sends TowerType 1. Otherwise this button sends 2,
        // and NoYuanBaoBtn sends 3.
        if (m_Gou.activeSelf)
        {
            msg.TowerType = 1;
        }
        else
        {
            msg.TowerType = 2;
        }
        NetworkSystem.Instance.SendMessage(msg);

        UIManager.CloseUI(325);
    }


    public void NoYuanBaoBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        CG_JuHunCopyScene_Ask msg = new CG_JuHunCopyScene_Ask();
        msg.AskType = 2;
        msg.AskType = 2;
        if (m_Gou.activeSelf)
        {
            msg.TowerType = 1;
        }
        else
        {
            msg.TowerType = 3;
        }
        NetworkSystem.Instance.SendMessage(msg);

        UIManager.CloseUI(325);
    }
}
