/*
 * Turns a server confirm request into an OK/Cancel box or a team dialog, depending on the
 * message's ConfirmType. Execute builds each box with a text from StrDictionary and hands it one
 * of the static callbacks below as its OK action, together with a payload taken from the message.
 * When the player confirms, that callback gets the payload back as an object and casts it.
 * ShowTeamPlatform, ShowAutoMatch, GoOnUsed_AddVitality and AcceptTeamRoundMission expect a boxed
 * int. GoOnUse expects the whole GC_ShowConfirmUI message. The type-go-to-copy-scene case opens no
 * box; it resets team state, closes two panels and then answers at once or opens a dedicated UI.
 */
using Games.ImpactModle;
using Garrevex;
using Games.Item;
using System.Collections.Generic;

public class GCShowConfirmUIHandler
{

    public static void Execute(object msg)
    {
        GC_ShowConfirmUI serverMsg = msg as GC_ShowConfirmUI;
        // A message of any other type becomes null in the as-cast and is ignored.
        if (serverMsg == null)
        {
            return;
        }

        // A confirm type with no case below matches no branch, so nothing is shown.
        GCConfirmType confirmType = (GCConfirmType)serverMsg.ConfirmType;
        switch (confirmType)
        {
            case GCConfirmType.Type_ShowTeamPlatform:
                // Param1 is a copy-scene id here. If the row is missing, no box opens. The OK
                // payload is the scene's TeamPlatformId, not Param1.
                Tab_CopySceneLimit copySceneInfo1 = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(serverMsg.Param1);
                if (copySceneInfo1 != null)
                {
                    string ConfirmMsg1 = StrDictionary.GetClientDictionaryString(8527, copySceneInfo1.Name, copySceneInfo1.MinMenCount);
                    MessageBoxLogic.OpenOKCancelBox(ConfirmMsg1, "", ShowTeamPlatform, null, copySceneInfo1.TeamPlatformId);
                }
                break;
            case GCConfirmType.Type_GoOnUsed_AddVitality:
                string str1 = StrDictionary.GetClientDictionaryString(2003013);
                string str2 = StrDictionary.GetClientDictionaryString(2003014);
                // Param1 is boxed as the payload, and GoOnUsed_AddVitality sends it back to the
                // server unchanged as the table id.
                MessageBoxLogic.OpenOKCancelBox(str1, str2, GoOnUsed_AddVitality, null, serverMsg.Param1);
                break;
            case GCConfirmType.Type_ShowAutoMatch:
                // When neither Param2 nor Param3 is present, Param1 is read as a copy-scene id,
                // the scene's MinMenCount fills the text, and its TeamPlatformId becomes the
                // payload. Otherwise Param1 is read as a team platform id.
                if (!serverMsg.Param2Specified && !serverMsg.Param3Specified)
                {
                    Tab_CopySceneLimit copySceneInfo = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(serverMsg.Param1);
                    if (copySceneInfo != null)
                    {
                        string ConfirmMsg = StrDictionary.GetClientDictionaryString(8527, copySceneInfo.Name, copySceneInfo.MinMenCount);
                        MessageBoxLogic.OpenOKCancelBox(ConfirmMsg, "", ShowAutoMatch, null, copySceneInfo.TeamPlatformId);
                    }
                }
                else
                {
                    Tab_TeamPlatform copySceneInfo = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(serverMsg.Param1);
                    if (copySceneInfo != null)
                    {
                        // Param2 from the server takes the place that MinMenCount holds in the
                        // other branch, and Param1 itself is the payload.
                        string ConfirmMsg = StrDictionary.GetClientDictionaryString(8527, copySceneInfo.Name, serverMsg.Param2);
                        MessageBoxLogic.OpenOKCancelBox(ConfirmMsg, "", ShowAutoMatch, null, serverMsg.Param1);
                    }
                }
                break;
            case GCConfirmType.Type_TeamRoundMission:
                // Param1 is the activity id that AcceptTeamRoundMission looks up if the player
                // confirms.
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(11410),
                    null, AcceptTeamRoundMission, null, serverMsg.Param1, null, NGUIText.Alignment.Left, -1, -1,
                    StrDictionary.GetClientDictionaryString(1672015));
                break;
            case GCConfirmType.Type_TeamRoundMissionPlatform:
                // This case reads Param1 as a team platform id and Param2 as the count, like the
                // auto-match else branch, but OK leads to ShowTeamPlatform.
                Tab_TeamPlatform properInfo = DataInstance<Tab_TeamPlatform>.Instance.GetDataById(serverMsg.Param1);
                if (null != properInfo)
                {
                    string ConfirmMsg = StrDictionary.GetClientDictionaryString(8527, properInfo.Name, serverMsg.Param2);
                    MessageBoxLogic.OpenOKCancelBox(ConfirmMsg, null, ShowTeamPlatform, null, serverMsg.Param1);
                }
                break;
            case GCConfirmType.Type_GoToCopyScene:
                // Earlier member acceptances are cleared before this request is answered or shown.
                GameManager.gameManager.TeamManager.CleanUpTeamMemberAcceptGoToCopyScene();
                if(UIManager.GetUIByUIInfo(UIInfo.MoneyExchangeUI)!=null)
                {
                    UIManager.CloseUI(UIInfo.MoneyExchangeUI);
                }
                if(UIManager.GetUIByUIInfo(UIInfo.CommonInstance)!=null)
                {
                    UIManager.CloseUI(UIInfo.CommonInstance);
                }
                // With auto-accept on, a non-leader replies true at once with no UI. A team leader
                // gets neither a reply nor the UI from this branch.
                if (PlayerPreferenceData.AutoAcceptTeamEnter)
                {
                    if (!Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
                    {
                        GameManager.gameManager.TeamManager.ReturnGoToCopyScene(true);
                    }
                }
                else
                {
                    // Param1 is passed in the parameter array to GoToCopySceneUILogic.OnOpenUI.
                    UIManager.ShowUI(UIInfo.GoToCopySceneUI, GoToCopySceneUILogic.OnOpenUI, new object[] { serverMsg.Param1 });
                }
                break;
            case GCConfirmType.Type_SingleGoToCopyScene:
                // OK calls TeamManager.RequestSingleEnterCopyScene directly, with Param1 as its
                // payload.
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1089),
                    null, GameManager.gameManager.TeamManager.RequestSingleEnterCopyScene, null, serverMsg.Param1);
                break;
            case GCConfirmType.Type_UseMedExpRate:
                // -1 means that no listed impact was found on the player.
                int MedMaxItemId = -1;
                List<ClientImpactInfo> clientImpactInfo = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
                // Each listed impact id maps to one item id. The loop never stops early, so a
                // later match overwrites an earlier one: impacts [11026, 11028] end with
                // 102300002.
                for (int i = 0; i < clientImpactInfo.Count; i++)
                {
                    if (clientImpactInfo[i].ImpactId == 11026)
                    {
                        MedMaxItemId = 102300000;
                    }
                    else if (clientImpactInfo[i].ImpactId == 11027)
                    {
                        MedMaxItemId = 102300001;
                    }
                    else if (clientImpactInfo[i].ImpactId == 11028)
                    {
                        MedMaxItemId = 102300002;
                    }
                    else if (clientImpactInfo[i].ImpactId == 11029)
                    {
                        MedMaxItemId = 102300003;
                    }
                }
                // Text 83011 is used only when a listed impact is active and Param1 is below its
                // mapped id. For example, impact 11027 maps to 102300001, and Param1 102300000 is
                // smaller. Every other case uses 83010. OK always runs GoOnUse with the whole
                // message.
                if (MedMaxItemId != -1)
                {
                    if (serverMsg.Param1 < MedMaxItemId)
                    {
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(83011), StrDictionary.GetClientDictionaryString(1672016), GoOnUse, null, serverMsg, null);
                    }
                    else
                    {
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(83010), StrDictionary.GetClientDictionaryString(1672016), GoOnUse, null, serverMsg, null);
                    }
                }
                else
                {
                    MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(83010), StrDictionary.GetClientDictionaryString(1672016), GoOnUse, null, serverMsg, null);
                }
                break;
            case GCConfirmType.Type_UseMedYuanShenExpRate:
                // Same scheme as the case above: impacts 11035 through 11040 map in order to items
                // 103500021 through 103500026, and the last match wins.
                int MedYuanShenMaxItemId = -1;
                List<ClientImpactInfo> clientImpactInfoMedYuanShen = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
                for (int i = 0; i < clientImpactInfoMedYuanShen.Count; i++)
                {
                    if (clientImpactInfoMedYuanShen[i].ImpactId == 11035)
                    {
                        MedYuanShenMaxItemId = 103500021;
                    }
                    else if (clientImpactInfoMedYuanShen[i].ImpactId == 11036)
                    {
                        MedYuanShenMaxItemId = 103500022;
                    }
                    else if (clientImpactInfoMedYuanShen[i].ImpactId == 11037)
                    {
                        MedYuanShenMaxItemId = 103500023;
                    }
                    else if (clientImpactInfoMedYuanShen[i].ImpactId == 11038)
                    {
                        MedYuanShenMaxItemId = 103500024;
                    }
                    else if (clientImpactInfoMedYuanShen[i].ImpactId == 11039)
                    {
                        MedYuanShenMaxItemId = 103500025;
                    }
                    else if (clientImpactInfoMedYuanShen[i].ImpactId == 11040)
                    {
                        MedYuanShenMaxItemId = 103500026;
                    }
                }
                if (MedYuanShenMaxItemId != -1)
                {
                    if (serverMsg.Param1 < MedYuanShenMaxItemId)
                    { 
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(83011), StrDictionary.GetClientDictionaryString(1672016), GoOnUse, null, serverMsg, null);
                    }
                    else
                    {
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(83010), StrDictionary.GetClientDictionaryString(1672016), GoOnUse, null, serverMsg, null);
                    }
                }
                else
                {
                    MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(83010), StrDictionary.GetClientDictionaryString(1672016), GoOnUse, null, serverMsg, null);
                }
                break;
        }
    }

    /// <summary>
    /// The payload must be a boxed int, or the unboxing cast throws. Opens TeamRootUI and passes
    /// the id to TeamRootUILogic.SetTargetId.
    /// </summary>
    public static void ShowTeamPlatform(object param)
    {
        int TargetPlatform = (int)param;
        UIManager.ShowUI(UIInfo.TeamRootUI, TeamRootUILogic.SetTargetId, TargetPlatform);
    }

    /// <summary>
    /// Opens the same TeamRootUI but routes the target id to MyTeamUILogic.ShowTargetPanel.
    /// </summary>
    public static void ShowAutoMatch(object param)
    {
        int target = (int)param;
        UIManager.ShowUI(UIInfo.TeamRootUI, MyTeamUILogic.ShowTargetPanel, target);
    }

    /// <summary>
    /// Echoes the confirmed table id back to the server as a DirectGoOnUse_AddVitality operation.
    /// </summary>
    public static void GoOnUsed_AddVitality(object vParam)
    {
        int TabId = (int)vParam;
        CG_ComfirmOperation cgComfirmOperation = new CG_ComfirmOperation();
        cgComfirmOperation.ConfirmType = (int)OperTipType.DirectGoOnUse_AddVitality;
        cgComfirmOperation.Param1 = TabId;
        NetworkSystem.Instance.SendMessage(cgComfirmOperation);
    }
    /// <summary>
    /// Param1 is an item table id and Param2 a count. The first backpack item found for that id is
    /// used that many times by the main player.
    /// </summary>
    public static void GoOnUse(object vParam)
    {
        GC_ShowConfirmUI serverMsg = vParam as GC_ShowConfirmUI;
        int ItemTableId = serverMsg.Param1;
        int ItemNum = serverMsg.Param2;
        CItem srcItem = GameManager.Instance.PlayerDataPool.BackPack.GetItemByItemId(ItemTableId);
        Singleton<ObjManager>.Instance.MainPlayer.UseItem(srcItem, ItemNum);
    }

    /// <summary>
    /// If the activity row is missing, nothing happens. Otherwise auto-search builds a path to the
    /// activity's target NPC scene and X/Z position with ChangeSenceType 2. On arrival it calls
    /// OnSelectNPC with the NPC data id.
    /// </summary>
    public static void AcceptTeamRoundMission(object param)
    {
        int activityId = (int)param;
        Tab_ActivityBase activity = DataInstance<Tab_ActivityBase>.Instance.GetDataById(activityId);
        if (activity != null)
        {
            AutoSearchPoint SearchPoint = new AutoSearchPoint(activity.TargetNpcSceneID, activity.TargetNpcPosX, 
                activity.TargetNpcPosZ, -1)
            {
                ChangeSenceType = 2
            };
            GameManager.gameManager.AutoSearch.BuildTeamShipPath(SearchPoint, 
                false, 2,
                GameManager.gameManager.AutoSearch.OnSelectNPC, new object[] { activity.TargetNpcDataID });
        }
    }
}
