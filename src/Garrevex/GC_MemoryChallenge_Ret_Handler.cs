/*
 * Turns a memory-challenge result into UI reactions by its OptType and then rechecks the
 * memory-challenge red point.
 */
using Garrevex;

namespace Garrevex
{
    public class GC_MemoryChallenge_Ret_Handler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_MemoryChallenge_Ret;
            if (vMsg == null)
            {
                return;
            }

            // Start, End and RecvRewards each fire one event; an unknown OptType matches no case
            // but still reaches the red-point check.
            switch (vMsg.OptType)
            {
                case (int)EMemoryChallengeOptType.Start:
                    CEventManager.Instance.FireEvent(EEventType.Event_OnMemoryChallengeStart);
                    break;
                case (int)EMemoryChallengeOptType.End:
                    CEventManager.Instance.FireEvent(EEventType.Event_OnMemoryChallengeEnd);
                    break;
                case (int)EMemoryChallengeOptType.RecvRewards:
                    CEventManager.Instance.FireEvent(EEventType.Event_OnMemoryChallengeUpdateRewards);
                    break;
                case (int)EMemoryChallengeOptType.TimeOut:
                    // On TimeOut, UI 377 is closed before tip 2003127 is shown.
                    UIManager.CloseUI(377);
                    MessageTipManager.ShowTips(2003127);
                    break;
            }
            // Runs for every non-null message, whatever the OptType.
            GameManager.gameManager.UpAndRedPointManager.CheckMemoryChallengeRedPoint();
        }
    }
}
