/*
 * Window for the current paid gift event. SetUI reads the gift id from server config, looks up its
 * Tab_IapGift and Tab_IapGiftUI rows, sets the title and slogan sprites, and fills three cards by
 * index through IapGiftUIItemLogic. SetUI reruns whenever Event_UpdateIapGiftUI fires, and the
 * timed Update redraws the countdown to the event end time.
 */
using System;
using Garrevex;
using UnityEngine;
using Games;
using System.Text;

public class IapGiftUILogic:ComponentBase
{
    #region ----ui------
    private UIButton m_CloseBtn;
    private UISprite m_TitleSpr;
    private UISprite m_LeftTitleSpr;
    private UIButton m_TipsBtn;
    private UILabel m_TimeLab;
    private UIGrid m_Grid;    
    private GameObject m_IapGiftItemObj;
    #endregion

    public int IapGiftId;

    private Tab_IapGift m_Tab_IapGift;
    private Tab_IapGiftUI m_Tab_IapGiftUI;

    /// <summary>
    /// Seconds part of the last drawn countdown; starting at int.MinValue forces the first draw.
    /// </summary>
    private int m_lastSecond = int.MinValue;

    private int m_AwardCount = 3;
    #region ------override-----
    public override void Awake()
    {
        // InitVariables must run before SetUI, which uses the grid and the card template. OnEnable
        // is called directly so the event listener is in place from Awake.
        InitVariables();
        InitInspector();
        OnEnable();

        SetUI();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    public override void Update()
    {
        UpdateEndTime();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateIapGiftUI, SetUI);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateIapGiftUI, SetUI);
    }
    public override void OnDestroy()
    {
        // Unregisters the listener on destroy as well as on disable.
        OnDisable();
    }
    #endregion

  
    void InitVariables()
    {
        AttributeList l_tAttrList = GetAttrList();
        m_CloseBtn = l_tAttrList.m_lstGameObj[0].GetComponent<UIButton>();
        m_TitleSpr = l_tAttrList.m_lstGameObj[1].GetComponent<UISprite>();
        m_LeftTitleSpr = l_tAttrList.m_lstGameObj[2].GetComponent<UISprite>();
        m_TipsBtn = l_tAttrList.m_lstGameObj[3].GetComponent<UIButton>();
        m_TimeLab = l_tAttrList.m_lstGameObj[4].GetComponent<UILabel>();
        m_Grid = l_tAttrList.m_lstGameObj[5].GetComponent<UIGrid>();
        m_IapGiftItemObj = l_tAttrList.m_lstGameObj[6];

        m_CloseBtn.onClick.Add(new EventDelegate(CloseBtnOnClick));
        m_TipsBtn.onClick.Add(new EventDelegate(TipsBtnOnClick));
    }

    private void TipsBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        string ss = StrDictionary.GetClientDictionaryString(3201002);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(m_Tab_IapGiftUI.Help), ss, NGUIText.Alignment.Left);
    }
    private void CloseBtnOnClick()
    {
        UIManager.CloseUI(760);
    }

    void InitInspector()
    {

    }

    public void SetUI()
    {
        IapGiftId = GameManager.gameManager.ServerCfg.IapGiftId;
        m_Tab_IapGift = DataInstance<Tab_IapGift>.Instance.GetDataById(IapGiftId);
        m_Tab_IapGiftUI = DataInstance<Tab_IapGiftUI>.Instance.GetDataById(m_Tab_IapGift.IapId);

        UIManager.SetSprite(m_TitleSpr, m_Tab_IapGiftUI.PicTitle);
        UIManager.SetSprite(m_LeftTitleSpr, m_Tab_IapGiftUI.PicSlogan);
        GameObject _Obj = null;
        // Reuses existing grid children by position and adds clones of the card template for the
        // rest. Each card gets index i and the default, non-new layout.
        for (int i = 0; i < m_AwardCount; i++)
        {
            if (i < m_Grid.transform.childCount)
            {
                _Obj = m_Grid.transform.GetChild(i).gameObject;
            }
            else
            {
                _Obj = NGUITools.AddChild(m_Grid.gameObject, m_IapGiftItemObj);
            }
            IapGiftUIItemLogic itemCtrl = CheckAndAddComp<IapGiftUIItemLogic>(_Obj);
            itemCtrl.SetUI(m_Tab_IapGift, m_Tab_IapGiftUI ,i);
        }
    }

    private void UpdateEndTime()
    {
        TimeSpan _SetEndTime = GameManager.gameManager.ServerCfg.IapGiftEndTime - ServerTimeHelper.GetCurDateTime();
        // Rebuilds the text only when the seconds part changes, so string work happens once per
        // displayed second.
        if (m_lastSecond != _SetEndTime.Seconds)
        {
            StringBuilder _Sb = MyStrBuilder.Get();
            // Each part is padded to two digits, so 1 day 2 hours 3 minutes 4 seconds reads 01,
            // 02, 03 and 04 with the unit strings between them; 120 days still prints 120.
            if (_SetEndTime.Days < 10)
            {
                _Sb.Append(0);
            }
            _Sb.Append(_SetEndTime.Days);
            _Sb.Append(Utils.Day);

            if (_SetEndTime.Hours < 10)
            {
                _Sb.Append(0);
            }
            _Sb.Append(_SetEndTime.Hours);
            _Sb.Append(Utils.Hour);

            if (_SetEndTime.Minutes < 10)
            {
                _Sb.Append(0);
            }
            _Sb.Append(_SetEndTime.Minutes);
            _Sb.Append(Utils.Minute);

            if (_SetEndTime.Seconds < 10)
            {
                _Sb.Append(0);
            }
            _Sb.Append(_SetEndTime.Seconds);
            _Sb.Append(Utils.Second);

            string _Time = _Sb.ToString();
            MyStrBuilder.Recycle(_Sb);
            m_TimeLab.text = StrDictionary.GetClientDictionaryString(3201004, _Time);
            m_lastSecond = _SetEndTime.Seconds;
        }
        
    }
}
