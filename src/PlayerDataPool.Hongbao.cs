/*
 * Message handlers for the red-bag feature. At login the full list is synced into
 * PlayerDataPool.AcRedBagData. CG_AddRedPackage and CG_GetRedPackage send an index to the server.
 * The matching GC_ replies update AcRedBagData and fire UI events only when Status is 1.
 */
using System.Security.Cryptography;
using Games.Item;
using UnityEngine;
using Garrevex;


/// <summary>
/// 天赐红福登录
/// </summary>
public class GC_TianCiHongFuLoginHandler
{
    public static void Execute(object msg)
    {
        GC_TianCiHongFuLogin vRecv = msg as GC_TianCiHongFuLogin;

        // A missing list stops the login handling, so neither the button list event nor the start
        // time event fires.
        if (vRecv == null || vRecv.TianCiHongFuDataList == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.AcRedBagData.SyncAcRedBagDataList(vRecv.TianCiHongFuDataList);

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowAcRedBagBtnList, false);
        CEventManager.Instance.FireEvent(EEventType.Event_SetAcRedBagNextStartTime);
    }
}

/// <summary>
/// C->S
/// 接任务，告诉服务器设置了天赐红福位置
/// </summary>
public class CG_AddRedPackageHandler
{
    public static void Execute(int mRedIndex)
    {
        CG_AddRedPackage vSend = new CG_AddRedPackage();

        if (vSend == null)
        {
            return;
        }

        // The index goes out as RedPackageTimeIndex. Nothing is stored locally until the
        // GC_AddRedPackage reply arrives with Status 1.
        vSend.RedPackageTimeIndex = mRedIndex;

        NetworkSystem.Instance.SendMessage(vSend);
    }
}

/// <summary>
/// S->C
/// 通知客户端,天赐红福数据更新
/// </summary>
public class GC_AddRedPackageHandler
{
    public static void Execute(object msg)
    {
        GC_AddRedPackage vRecv = msg as GC_AddRedPackage;

        if (vRecv == null)
        {
            return;
        }

        if (vRecv.Status == 1)
        {
            GameManager.gameManager.PlayerDataPool.AcRedBagData.SyncAddAcRedBagDataItem(vRecv.TianCiHongFuData);

            // 仙界不弹福袋
            if (!Utils.IsInOtherWorld(false))
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowAcRedBagEffect);
            }

            CEventManager.Instance.FireEvent(EEventType.Event_SetAcRedBagNextStartTime);
        }
    }
}

/// <summary>
/// C->S
/// 请求领取红福
/// </summary>
public class CG_GetRedPackageHandler
{
    public static void Execute(int mRedIndex)
    {
        CG_GetRedPackage vSend = new CG_GetRedPackage();

        if (vSend == null)
        {
            return;
        }

        // The claim uses RedPackageIndex, a different field from the time index sent when adding a
        // bag.
        vSend.RedPackageIndex = mRedIndex;

        NetworkSystem.Instance.SendMessage(vSend);
    }
}

/// <summary>
/// S->C
/// 返回领取对应里程碑状态
/// 显示获得道具的Panel
/// </summary>
public class GC_GetRedPackageHandler
{
    public static void Execute(object msg)
    {
        GC_GetRedPackage vRecv = msg as GC_GetRedPackage;
        if (vRecv == null)
        {
            return;
        }

        // Any status other than 1 leaves the data unchanged and fires nothing.
        if (vRecv.Status == 1)
        {
            // 改变天赐红福状态
            GameManager.gameManager.PlayerDataPool.AcRedBagData.SyncAcRedBagDataState(vRecv.RedPackageIndex);

            // 显示道具
            GameManager.gameManager.PlayerDataPool.AcRedBagData.SyncAcRedBagItemIdAndNum(vRecv.ItemId, vRecv.ItemNum);

            // 入口红点
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowTipAcRedBag, true);

            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowAcRedBagBtnList, false);
        }
    }
}
