/*
 * Lets the player bind a phone number: pick an area code, request a verification code, then submit
 * the phone number and code through ChanConnector. The 60-second resend cooldown is measured from
 * SendVerifyCodeTime on the shared PlayerDataPool, so it survives this panel being closed and
 * reopened. Update counts the cooldown down on the resend label and removes its own timer when it
 * ends. Init writes to Input_Phone and RegionText, so it needs the references that Awake sets
 * through InitInspector.
 */
using Garrevex;
using UnityEngine;
using Garrevex;

public class AccountBindingPanel : ComponentBase
{
    /// <summary>
    /// Row id in Tab_AreaCode. Row 1 is shown until SetSelection picks another id, and both send
    /// calls read FrontNumber from this row.
    /// </summary>
    private int m_SelectID = 1;
    private UIInput Input_Phone;
    private UIInput Input_VerificationCode;
    private UILabel RegionText;
    private UILabel ResendText;
    /// <summary>
    /// Static, so the number last submitted for binding stays readable from other code after this
    /// panel is gone.
    /// </summary>
    public static string BindPhone;
    private CountryRegionPanel m_CountryRegionPanel;
    private EntityBlackCardPanel m_ParentPanel;

    private void InitInspector()
    {
        AttributeList attrList;
        attrList = GetAttrList();

        // The indexes must match the order of the attribute lists; a missing entry throws here.
        Input_Phone = attrList.m_lstGameObj[0].GetComponent<UIInput>();
        Input_VerificationCode = attrList.m_lstGameObj[1].GetComponent<UIInput>();
        m_CountryRegionPanel=CheckAndAddComp<CountryRegionPanel> (attrList.m_lstGameObj[2]);

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickRegion));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickResend));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickBind));

        RegionText = attrList.m_lstLabel[0];
        ResendText = attrList.m_lstLabel[1];

        // NGUI onSelect fires with true when the field gains focus and false when it loses it, so
        // this one handler covers both directions.
        UIEventListener.Get(Input_Phone.gameObject).onSelect = OnInputPhoneLoseFocus;

    }


    public override void Awake()
    {
        InitInspector();
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    private void Start()
    {
    }

    public override void OnEnable()
    {

    }

    public override void OnDisable()
    {
        TimerManager.Inst.RemoveUpdateTimer(updateTimerType, this);
    }

    public override void Update()
    {
        // Example: a code sent at Time.time 100.0, read at 115.4, gives 60 - 115.4 + 100 = 44.6,
        // which is cast to 44 for the label.
        if (Time.time - GameManager.gameManager.PlayerDataPool.SendVerifyCodeTime < 60)
        {
            string str = StrDictionary.GetClientDictionaryString(60000002);
            ResendText.text =    string.Format(str, (int)(60 - Time.time + GameManager.gameManager.PlayerDataPool.SendVerifyCodeTime));
        }
        else
        {
            ResendText.text = StrDictionary.GetClientDictionaryString(60000003);
            // Removing the timer stops Update until OnClickResend or Init creates the timer again.
            TimerManager.Inst.RemoveUpdateTimer(updateTimerType, this);
        }
    }


    public void Init(EntityBlackCardPanel panel)
    {
        m_ParentPanel = panel;
        // The field starts with the text of entry 60000004. The focus handler and OnClickResend
        // treat that exact text as an empty field.
        Input_Phone.value= StrDictionary.GetClientDictionaryString(60000004);
        SetSelection(m_SelectID);

        // A negative SendVerifyCodeTime is treated as no code sent yet.
        if (GameManager.gameManager.PlayerDataPool.SendVerifyCodeTime < 0
            || Time.time - GameManager.gameManager.PlayerDataPool.SendVerifyCodeTime >= 60)
        {
            ResendText.text = StrDictionary.GetClientDictionaryString(60000003);
        }
        if (GameManager.gameManager.PlayerDataPool.SendVerifyCodeTime > 0 && Time.time-GameManager.gameManager.PlayerDataPool.SendVerifyCodeTime< 60)
        {
            CreateUpdateTimer(UpdateTimerType.OneThousand);
        }
    }

    public void SetSelection(int id)
    {
        m_SelectID = id;
        Tab_AreaCode table = DataInstance<Tab_AreaCode>.Instance.GetDataById(m_SelectID);
        // The full-width parentheses are part of the label, e.g. FrontNumber 44 shows as
        // Name（+44）.
        RegionText.text = $"{table.Name}（+{table.FrontNumber}）";     
    }

    private void OnClickClose()
    {
        SetRootObjActive(false);
    }

    private void OnClickRegion()
    {
        UIAnimationUtil.AddPopUIAnimation(2, m_CountryRegionPanel.gameObject, false);
        m_CountryRegionPanel.Init(this);
    }

    private void OnClickBind()
    {
        // The area code is sent as the digits of FrontNumber, without a plus sign.
        ChanConnector.getBindPhoneAccount(DataInstance<Tab_AreaCode>.Instance.GetDataById(m_SelectID).FrontNumber.ToString(), Input_Phone.value, Input_VerificationCode.value);
        BindPhone = Input_Phone.value;
       
    }


    private void OnClickResend()
    {
        // Sends only when the cooldown is over and the field no longer holds the entry 60000004
        // text; otherwise the click does nothing.
        if((GameManager.gameManager.PlayerDataPool.SendVerifyCodeTime<0 || Time.time - GameManager.gameManager.PlayerDataPool.SendVerifyCodeTime >= 60)
            && Input_Phone.value != StrDictionary.GetClientDictionaryString(60000004))
        {
            ChanConnector.getVerifyCodeCheck(DataInstance<Tab_AreaCode>.Instance.GetDataById(m_SelectID).FrontNumber.ToString(), Input_Phone.value);
            // Update computes the remaining time from this stamp, so the countdown starts at the
            // full 60 seconds.
            GameManager.gameManager.PlayerDataPool.SendVerifyCodeTime = Time.time;
            CreateUpdateTimer(UpdateTimerType.OneThousand);
        }
    }   

    private void OnInputPhoneLoseFocus(GameObject go,bool state)
    {
        // Clears the entry text when the field gains focus, and restores it when focus leaves an
        // empty field.
        if (state && Input_Phone.value == StrDictionary.GetClientDictionaryString(60000004))
        {
            Input_Phone.value = "";
        }
        else if (!state && Input_Phone.value == "")
        {
            Input_Phone.value = StrDictionary.GetClientDictionaryString(60000004); ;
        }
    }
}
