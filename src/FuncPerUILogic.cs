/*
 * Shows a small preview of the next function to unlock and opens its detail tip when tapped. Awake
 * caches widgets, registers the init, show and close events, then asks FuncPerManager to check, so
 * registration is in place before that check runs. InitFuncPer stores the row and fills the icon,
 * name and unlock text. Show and close move the root between the origin and a far-off position
 * instead of deactivating it.
 */
using Games;
using Garrevex;
using UnityEngine;

public class FuncPerUILogic : ComponentBase
{
    #region Fileds

    private GameObject m_FuncPerRoot;
    private UISprite m_FuncIcon;
    private UILabel m_FuncName;
    private UILabel m_OpenLimit;
    private GameObject m_Effect;
    private Tab_FunctionPrepare m_Data;
    private Vector3 m_Close;
    private bool m_bIsShow;

    private AttributeList vScripy;
    private string Ji;
    private string JiKaiQi;
    #endregion

    #region Methods

    private void InitInspector()
    {
        // Off-screen position used by CloseFuncPer to hide the panel while keeping it active.
        m_Close = new Vector3(5000, 5000, 0);
        vScripy = GetAttrList();
        var vObjs = vScripy.m_lstGameObj;
        this.m_FuncPerRoot = vObjs[0];
        this.m_FuncIcon = vObjs[1].GetComponent<UISprite>();
        this.m_FuncName = vObjs[2].GetComponent<UILabel>();
        this.m_OpenLimit = vObjs[3].GetComponent<UILabel>();
        this.m_Effect = vObjs[4];
        // Instantiates the sixth listed object as a child of the effect object.
        NGUITools.AddChild(m_Effect, vObjs[5], false);
        vScripy.m_lstUIButton[0].onClick.Add(new EventDelegate(ItemBtnOnClick));
        Ji = Utils.Ji;
        JiKaiQi = StrDictionary.GetClientDictionaryString(1662021);
    }
    #endregion

    #region MonoBehaviour methods

    public override void Awake()
    {
        InitInspector();

        this.OnEnable();

        this.Start();
    }

    private void Start()
    {
        GameManager.gameManager.FuncPerManager.CheckFuncPerpare();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<Tab_FunctionPrepare>(EEventType.Event_InitFuncPer, this.InitFuncPer);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowFuncPer, this.ShowFuncPer);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseFuncPer, this.CloseFuncPer);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Tab_FunctionPrepare>(EEventType.Event_InitFuncPer, this.InitFuncPer);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowFuncPer, this.ShowFuncPer);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseFuncPer, this.CloseFuncPer);
    }

    public override void OnDestroy()
    {
        this.OnDisable();

        // Drops widget references after unregistering events.
        this.m_FuncPerRoot = null;
        this.m_FuncIcon = null;
        this.m_FuncName = null;
        this.m_OpenLimit = null;
        this.m_Effect = null;
    }

	/// <summary>
    /// 显示预解锁功能内容
    /// </summary>
    private void InitFuncPer(Tab_FunctionPrepare vData)
    {
        this.m_Data = vData;

        this.m_FuncIcon.spriteName = vData.FuncIcon;
        this.m_FuncIcon.MakePixelPerfect();
        this.m_FuncName.text = vData.FunctionName;
        // Levels above 350 use the plain level suffix, others the dictionary suffix loaded in
        // InitInspector; row 999 replaces the text entirely.
        if (vData.FuncClass > 350)
        {
            this.m_OpenLimit.text = Utils.GetLvlString(vData.FuncClass) + Ji;
        }
        else
        {
            this.m_OpenLimit.text = Utils.GetLvlString(vData.FuncClass) + JiKaiQi;
        }
        if (null != vData && (vData.ID == 999))
        {
            this.m_OpenLimit.text = StrDictionary.GetClientDictionaryString(194302);
        }
    }

    private void ShowFuncPer()
    {
        this.m_FuncPerRoot.transform.localPosition = new Vector3(0, 0, 0);
    }

    private void CloseFuncPer()
    {
        this.m_FuncPerRoot.transform.localPosition = this.m_Close;
    }

    public void ItemBtnOnClick()
    {
        // Taps are ignored until mission 51 is either completed or currently held.
        if (!GameManager.gameManager.MissionManager.IsMissionHaveDone(51)
            && !GameManager.gameManager.MissionManager.IsHaveMission(51))
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (m_Data != null)
        {
            UIManager.CloseAllTipUI();
            // Opens UI 213; once it is ready, the callback sends the stored row to it through the
            // tip-init event with false as its flag.
            UIManager.ShowUI(213, OpenUIOnCall_TipFuncPer);
        }
        else
        {
            LogModule.ErrorLog("m_Data Is Null");
        }
    }

    private void OpenUIOnCall_TipFuncPer(bool bSync, object[] vParams)
    {
        CEventManager.Instance.FireEvent<Tab_FunctionPrepare, bool>(EEventType.Event_InitFuncPerTip, m_Data, false);
    }
    #endregion
}
