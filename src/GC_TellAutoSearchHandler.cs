/*
 * Starts auto-pathing to a position sent by the server, showing a tip first; a SceneId of -1 shows
 * tip 3612 and stops there.
 */
using Garrevex;
using Games.GlobeDefine;
using Games.LogicObj;
using UnityEngine;

public class GC_TellAutoSearchHandler
{
    public static void Execute(object msg)
    {
        GC_TellAutoSearch openSilverBoxData = msg as GC_TellAutoSearch;
        if (openSilverBoxData == null)
        {
            return;
        }

        if (openSilverBoxData.SceneId == -1)
        {
            MessageTipManager.ShowTips(3612);
            return;
        }

		// Search types 1 and 2 get their own tips; any other type starts pathing with no tip.
		if (openSilverBoxData.SearchObjType == 1)
		{
			MessageTipManager.ShowTips(3609);
		}
		else if (openSilverBoxData.SearchObjType == 2)
		{
			MessageTipManager.ShowTips(3610);
		}

        Obj_MainPlayer mySelf = ObjManager.Instance.MainPlayer;
        AutoSearchPoint point = new AutoSearchPoint(openSilverBoxData.SceneId, openSilverBoxData.Posx, openSilverBoxData.Posz);
        point.ChangeSenceType = 2;
        // The point uses change-scene type 2, and BuildPath also receives
        // GroupPointsManager.ShowGoldServerBox and the message's ServerId.
        GameManager.gameManager.AutoSearch.BuildPath(point, true,true, 2f,GameManager.gameManager.GroupPointsManager.ShowGoldServerBox, openSilverBoxData.ServerId);
    }
}
