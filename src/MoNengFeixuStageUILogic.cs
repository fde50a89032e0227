/*
 * Shows a stage progress text: enabling resets both labels to their opening strings, and each
 * stage-update event rewrites the second label with the new stage number.
 */
using UnityEngine;
using Garrevex;

public class MoNengFeixuStageUILogic : ComponentBase {
    private UILabel Label_2;
    private UILabel m_Label1;

    public override void Awake()
    {
        Label_2 = transform.Find("Panel/Label2").GetComponent<UILabel>();
        m_Label1 = transform.Find("Panel/Label1").GetComponent<UILabel>();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateMoNengFeiXuStage, UpdateStage);
        Init();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateMoNengFeiXuStage, UpdateStage);
    }

    public void Init()
    {
        Label_2.text = StrDictionary.GetClientDictionaryString(100001, 1);
        m_Label1.text = StrDictionary.GetClientDictionaryString(100000);
    }
    public void UpdateStage(int nStage)
    {
        // Stages of 5 or more are clamped to 5 and switch to string 100002, so stage 7 shows 5.
        if (nStage >= 5)
        {
            nStage = 5;
            Label_2.text = StrDictionary.GetClientDictionaryString(100002 ,nStage);
            return;
        }
        Label_2.text = StrDictionary.GetClientDictionaryString(100001, nStage);
    }

}
