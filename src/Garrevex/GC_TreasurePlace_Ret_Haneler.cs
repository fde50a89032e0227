/*
 * Reacts to a treasure-hunt operation result: fires the event for its OptType, then rechecks the
 * treasure-hunt red point and passes the result on to the activity menu.
 */
using Garrevex;

namespace Garrevex
{
    /// <summary>
    /// 限时寻宝最近宝物展示
    /// </summary>
    public class GC_TreasurePlace_Ret_Haneler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_TreasurePlace_Ret;
            if (vMsg == null)
            {
                return;
            }

            // An unknown OptType fires no update event but still runs the red-point steps below.
            switch (vMsg.OptType)
            {
                case (int)ETreasurePlace.ETP_GIFT://兑换
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTreasurePlaceGift);
                    break;
                case (int)ETreasurePlace.ETP_NEXT://进入下一层
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTreasurePlaceNextLayer);
                    break;
                case (int)ETreasurePlace.ETP_Mission://领取任务
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTreasurePlaceMission);
                    break;
                default:
                    break;
            }
            //检测红点
            var vCheckTreasurePlace = GameManager.gameManager.UpAndRedPointManager.CheckTreasurePlace();
            //关闭限时寻宝相关的红点
            CEventManager.Instance.FireEvent(EEventType.Event_CloseActivityMenuRedPoint, (int)ActivityMenuType.XunBao, vCheckTreasurePlace);
            // Fired after the activity-menu event for every non-null message, with no arguments.
            CEventManager.Instance.FireEvent(EEventType.Event_XianYuRedPoint);
        }
    }
}
