/*
 * Fills a three-label stage panel from dictionary strings. The title and first label are fixed,
 * and the second formats a stage number. Each enable registers for
 * Event_UpdateHuanTianShenDianStage and resets the number to 1. UpdateStage then rewrites it with
 * each stage sent.
 */
using System;
using System.Collections.Generic;
using Garrevex;

public class HuanTianShenDianUILogic : ComponentBase
{
    public override void Awake()
    {
        List<UILabel> lstLabel = base.GetAttrList().m_lstLabel;
        this.Title = lstLabel[0];
        this.Label_1 = lstLabel[1];
        this.Label_2 = lstLabel[2];
        // Awake calls OnEnable itself, so the labels are filled and the event registered as soon
        // as the inspector labels are bound.
        this.OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateHuanTianShenDianStage, new Action<int>(this.UpdateStage));
        this.Init();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateHuanTianShenDianStage, new Action<int>(this.UpdateStage));
    }

    public void Init()
    {
        this.Title.text = StrDictionary.GetClientDictionaryString(2003118, new object[0]);
        this.Label_1.text = StrDictionary.GetClientDictionaryString(100000, new object[0]);
        this.Label_2.text = StrDictionary.GetClientDictionaryString(100001, new object[]
        {
            1
        });
    }

    public void UpdateStage(int nStage)
    {
        // Stages above 4 are shown as 4. There is no lower bound, so 0 or a negative stage is
        // formatted as given.
        if (nStage > 4)
        {
            nStage = 4;
        }
        this.Label_2.text = StrDictionary.GetClientDictionaryString(100001, new object[]
        {
            nStage
        });
    }

    public UILabel Title;

    public UILabel Label_1;

    public UILabel Label_2;
}
