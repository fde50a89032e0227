/*
 * Handles the reply to opening a server treasure box by branching on Result. For Result 1, type
 * 503 sends a follow-up open request, while types 501 and 502 open the OpenBox UI only if the
 * player's realm ID meets a minimum. Results 2 to 5 show tips or fire the box-seat event, and any
 * other Result does nothing.
 */
using Garrevex;
using Games.GlobeDefine;
using Games.LogicObj;

public class GC_OpenServerBox_RetHandler
{
    //UpdateTreausreBoxUI
    public static void UpdateTreausreBoxUI(bool bSuccess, object[] vParm)
    {
        // This is the OpenBox UI callback: vParm[0] is the reply that Execute passed to ShowUI,
        // and bSuccess is not read.
        GC_OpenServerBox_Ret openBoxData = vParm[0] as GC_OpenServerBox_Ret;
        if (openBoxData.nType == 501)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_GoldServerBox, openBoxData.TragetId);
        }
        else if (openBoxData.nType == 502)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SilverServerBox, openBoxData.TragetId);
        }
    }
    // Garrevex.cGC_OpenServerBox_Ret
    public static void Execute(object msg)
    {
        GC_OpenServerBox_Ret openBoxData = msg as GC_OpenServerBox_Ret;
        if (openBoxData == null)
        {
            return;
        }
        int Result = openBoxData.Result;
        switch (Result)
        {
            case 1:
                {
                    if (openBoxData.nType == 503)
                    {
                        // Type 503 is answered at once with a CG_OpenServerBox request carrying 3
                        // and the same TragetId, and then the outer switch ends.
                        var openBoxMsg = new CG_OpenServerBox();
                        openBoxMsg.OpenServerBox = 3;
                        openBoxMsg.TragetId = openBoxData.TragetId;
                        NetworkSystem.Instance.SendMessage(openBoxMsg);
                        break;

                    }
                    bool bOK = false;
					switch (openBoxData.nType)
					{
						case 501:
							{
								// Type 501 needs RealmData.AdvancedData.ID of at least 19 and type
								// 502 at least 10; for example, ID 15 opens a 502 box but shows
								// tip 2003091 for a 501 box.
								if (GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID < 19)
								{
									MessageTipManager.ShowTips(2003091);
								}
								else
								{
									bOK = true;
								}
							}
							break;
						case 502:
							{
								if (GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID < 10)
								{
									MessageTipManager.ShowTips(2003092);
								}
								else
								{
									bOK = true;
								}
							}
							break;
					}

					// bOK stays false after a failed check or for any other type, so no UI opens.
					if (bOK)
                    	UIManager.ShowUI(UIInfo.OpenBox, UpdateTreausreBoxUI, openBoxData);

					break;
                }
            // Results 4 and 3 pick their tips by nType; result 3 splits three ways, into type 1,
            // type 2 and all other types.
            case 4:
				if (openBoxData.nType == 1)
					MessageTipManager.ShowTips(3603);
				else
					MessageTipManager.ShowTips(3604);
                break;
            case 3:
				if (openBoxData.nType == 1)
					MessageTipManager.ShowTips(3605);
				else if (openBoxData.nType == 2)
					MessageTipManager.ShowTips(3606);
				else
					MessageTipManager.ShowTips(3607);
                break;
            case 5:
                MessageTipManager.ShowTips(11624);
                break;
            case 2:
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SetBoxSeat, true, openBoxData.nSeat);
                } break;
        }
    }
}
