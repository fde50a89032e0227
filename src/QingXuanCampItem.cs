/*
 * Drives one camp entry, red or blue, on the 青玄 camp-selection panel. Init stores the camp, shows
 * the ownership marker, hides the join button once the player has any camp, and fills the
 * member-count and bonus labels from the shared player data pool. A click on join plays a sound
 * and checks camp balance. An even split sends the join request at once; an uneven one opens a
 * confirm box whose OK sends it. Awake binds the widgets, so it must run before Init.
 */
using UnityEngine;
using Garrevex;

/// <summary>
/// 青玄 阵营选择页面
/// </summary>
class QingXuanCampItem : ComponentBase
{
    #region inspectorData
    private UILabel m_LabNum;
    private UILabel m_LabAwAdd;
    private UISprite m_SprOwn;
    private UIButton m_BtnJoin;
    #endregion

    private ECSQingXuanCamp m_ECamp;

    public override void Awake()
    {
        InitInspector();
        
        InitVar();

        OnEnable();
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    /// <summary>
    /// lua component destroy一定要调，来释放一些c#引用
    /// </summary>
    public override void OnDestroy()
    {
        ResetVar();

        ResetInspector();
    }

    public void Init(ECSQingXuanCamp eCamp)
    {
        m_ECamp = eCamp;
        UpdateCamp();
        UpdateNumAndAdd();
    }

    private void InitInspector()
    {
        // Widgets are bound by list index, so the inspector lists must keep this order: label 0 is
        // the count and label 1 is the bonus.
        AttributeList atts = GetAttrList();
        m_LabNum = atts.m_lstLabel[0];
        m_LabAwAdd = atts.m_lstLabel[1];
        m_SprOwn = atts.m_lstSprite[0];
        m_BtnJoin = atts.m_lstUIButton[0];
        m_BtnJoin.onClick.Add(new EventDelegate(OnBtnJoin));
    }

    private void InitVar()
    {

    }

    private void ResetInspector()
    {
        m_LabNum = null;
        m_LabAwAdd = null;
        m_SprOwn = null;
        m_BtnJoin = null;
    }

    private void ResetVar()
    {

    }

    void OnBtnJoin()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (!CanAddCamp())
            return;
        DoJoinCamp();
    }

    /// <summary>
    /// 阵营是否已选
    /// </summary>
    private void UpdateCamp()
    {
        var blueOrRed = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BattleCamp;
        // A BattleCamp of 0 or less means no camp is chosen yet. The marker shows only when the
        // chosen value equals this item's camp cast to int.
        m_SprOwn.enabled = blueOrRed > 0 && blueOrRed == (int)m_ECamp;

        var bIsJoin = blueOrRed > 0;
        // SetActive is called only when the current state is wrong. The button is shown while no
        // camp is picked and hidden after one is.
        if(m_BtnJoin != null && m_BtnJoin.gameObject.activeSelf == bIsJoin)
        {
            m_BtnJoin.gameObject.SetActive(!bIsJoin);
        }
    }

    private void UpdateNumAndAdd()
    {
        // A camp other than Red or Blue leaves both labels unchanged.
        if(m_ECamp == ECSQingXuanCamp.Red)
        {
            m_LabNum.text = StrDictionary.GetClientDictionaryString(1170005, GameManager.gameManager.PlayerDataPool.CSQingXuanData.RedNum);
            m_LabAwAdd.text = StrDictionary.GetClientDictionaryString(1170006, GameManager.gameManager.PlayerDataPool.CSQingXuanData.RedAwAdd);
        }
        else if (m_ECamp == ECSQingXuanCamp.Blue)
        {
            m_LabNum.text = StrDictionary.GetClientDictionaryString(1170005, GameManager.gameManager.PlayerDataPool.CSQingXuanData.BlueNum);
            m_LabAwAdd.text = StrDictionary.GetClientDictionaryString(1170006, GameManager.gameManager.PlayerDataPool.CSQingXuanData.BlueAwAdd);
        }
        return;
    }

    /// <summary>
    /// 检查是否可以进入, 并提示玩家
    /// </summary>
    private bool CanAddCamp()
    {
        int curNum = 0;
        int otherNum = 0;
        if (m_ECamp == ECSQingXuanCamp.Red)
        {
            curNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.RedNum;
            otherNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BlueNum;
        }
        else if (m_ECamp == ECSQingXuanCamp.Blue)
        {
            curNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BlueNum;
            otherNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.RedNum;
        }

        // The 2x block applies only above 50 members. For example, 60 against 30 is blocked with a
        // tip. 60 against 31 goes on to MoreOrLess and asks for confirmation. For a camp that is
        // neither Red nor Blue, both counts stay 0, so MoreOrLess returns true.
        if(curNum > 50)
        {
            if (curNum >= 2 * otherNum)
            {
                MessageTipManager.ShowTips(1170047);
                return false;
            }
            else
            {
                return MoreOrLess(curNum, otherNum);
            }
        }
        else
        {
            return MoreOrLess(curNum, otherNum);
        }
    }

    private bool MoreOrLess(int curNum, int otNum)
    {
        if(curNum > otNum)
        {
            // Returns false so that OnBtnJoin does not send the request. The box's OK callback,
            // DoJoinCamp, sends it instead.
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1170048), null, DoJoinCamp, null);
            return false;
        }
        else if(curNum < otNum)
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1170049), null, DoJoinCamp, null);
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// 加入阵营
    /// </summary>
    private void DoJoinCamp()
    {
        CG_SelectBattleCamp camp = new CG_SelectBattleCamp();
        if (camp == null)
            return;
        camp.BattleCamp = (int)m_ECamp;
        NetworkSystem.Instance.SendMessage(camp);
        // 记录，更新按钮
        GameManager.gameManager.PlayerDataPool.CSQingXuanData.DoJoinCamp = true;
    }
}
