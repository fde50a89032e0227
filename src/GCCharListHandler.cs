using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Answers the login with the account's characters: stores the server id, opens the select-role
/// screen (UI 90) and fills it with the list; the screen goes to character creation by itself when
/// the list is empty. The login screen (UI 168) closes once the select screen is up.
/// </summary>
public class GCCharListHandler
{
    public static void Execute(object msg)
    {
        GC_CharList packet = msg as GC_CharList;
        if (packet == null)
        {
            return;
        }

        if (packet.ServerIdSpecified)
        {
            GameManager.gameManager.LoginInfo.AccData.m_nServerId = packet.ServerId;
        }

        List<CharListUnit> charList = packet.IsNoChar ? new List<CharListUnit>() : packet.CharLst;
        UIManager.ShowUI(90, OnSelectRoleOpened, charList);
    }

    private static void OnSelectRoleOpened(bool bSuccess, object[] param)
    {
        if (!bSuccess)
        {
            return;
        }
        GameObject obj = UIManager.GetUIByUIInfo(90);
        if (obj != null)
        {
            SelectRoleUILogic logic = ComponentFactory.Inst.CheckAndCreateComponent<SelectRoleUILogic>(obj);
            if (logic != null)
            {
                logic.InitByCharList(param[0] as List<CharListUnit>);
            }
        }
        UIManager.CloseUI(168);
    }
}
