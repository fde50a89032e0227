/*
 * Drives one reward packet cell. IniteItem binds a table row and fills its labels, and
 * UpdateBtnState sets one of three looks: claimable, claimed or masked. The cell refreshes itself
 * whenever the button-update event fires, and its open button sends a claim request for the bound
 * row's Id.
 */
using UnityEngine;
using Garrevex;

public class BaiWanPacketLogic : ComponentBase
{
    UILabel m_CountLabel;
    GameObject m_Mash;
    UILabel m_LevelLabel;
    UIButton m_OpenBtn;

    UISprite m_Bg;

    GameObject m_RedPoint;

    Tab_BaiWanHaoLi vCurTab;

    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_BaiWanHaoLiBtnUpdate, UpdateBtnState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BaiWanHaoLiBtnUpdate, UpdateBtnState);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitAttr()
    {
        AttributeList vShowList = GetAttrList();
        m_CountLabel = vShowList.m_lstGameObj[0].GetComponent<UILabel>();
        m_Mash = vShowList.m_lstGameObj[1];
        m_LevelLabel = vShowList.m_lstGameObj[2].GetComponent<UILabel>();
        m_OpenBtn = vShowList.m_lstGameObj[3].GetComponent<UIButton>();
        m_OpenBtn.onClick.Add(new EventDelegate(OpenBtnOnClick));
        m_Bg = vShowList.m_lstGameObj[4].GetComponent<UISprite>();

        m_RedPoint = vShowList.m_lstGameObj[5];
    }

    public void IniteItem(Tab_BaiWanHaoLi vTab)
    {
        if (vTab == null)
        {
            return;
        }

        vCurTab = vTab;

        // The level label's string depends on the row type: one for type 1, another for type 2,
        // and any other type passes -1.
        m_CountLabel.text = StrDictionary.GetClientDictionaryString(30001216, vTab.RewardShowItemId);
        int strId = -1;
        if (vTab.type == 1)
        {
            strId = 30001214;
        }
        else if (vTab.type == 2)
        {
            strId = 30001215;
        }
        m_LevelLabel.text = StrDictionary.GetClientDictionaryString(strId, vTab.charLv);

        UpdateBtnState();
    }

    private void UpdateBtnState()
    {
        // Every widget is reset to its defaults first, so a cell reused for another row or state
        // keeps nothing from before. Exactly one branch then applies, with claimable checked
        // before claimed.
        m_Mash.gameObject.SetActive(false);
        m_Bg.spriteName = "hongbao_1";
        m_OpenBtn.gameObject.SetActive(false);
        m_LevelLabel.gameObject.SetActive(true);
        m_RedPoint.SetActive(false);

        if (IsCanGet())
        {
            m_RedPoint.SetActive(true);
            m_OpenBtn.gameObject.SetActive(true);
        }
        else if (HasGot())
        {
            m_Bg.spriteName = "hongbao_2";
            m_LevelLabel.gameObject.SetActive(false);
        }
        else
        {
            m_Mash.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// The same rule as the main panel's red point, applied to one row: type 1 compares player
    /// level and type 2 compares total login days against charLv. A claimed row is never claimable;
    /// for example, 6 login days against charLv 7 gives false.
    /// </summary>
    public bool IsCanGet()
    {
        if (vCurTab == null)
        {
            return false;
        }

        if (vCurTab.type == 1)
        {
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= vCurTab.charLv && !HasGot())
            {
                return true;
            }
        }
        else if (vCurTab.type == 2)
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalLoginDays) >= vCurTab.charLv && !HasGot())
            {
                return true;
            }
        }

        return false;
    }

    private bool HasGot()
    {
        if (vCurTab == null)
        {
            return false;
        }

        if (GameManager.gameManager.PlayerDataPool.BaiWanHaoLiRewardList.Contains(vCurTab.Id))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// vCurTab is bound whenever this runs from the button, because the button is shown only when
    /// IsCanGet is true, and that requires a bound row.
    /// </summary>
    private void OpenBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        CG_GetBaiWanHaoLiReward_Ask vReq = new CG_GetBaiWanHaoLiReward_Ask();
        vReq.RewardIndex = vCurTab.Id;
        NetWorkHelper.Instance.SendMessage(vReq);
    }
}
