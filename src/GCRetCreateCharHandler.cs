using Garrevex;

/// <summary>
/// Answers a create-character request. On success (result 0) the new character enters the game at
/// once, the same way as picking it on the select screen; otherwise the select and create buttons
/// unlock so that the player can try again.
/// </summary>
public class GCRetCreateCharHandler
{
    public static void Execute(object msg)
    {
        GC_RetCreateChar packet = msg as GC_RetCreateChar;
        if (packet == null)
        {
            return;
        }

        CharListUnit charData = packet.CharData;
        if (packet.CreateResult != 0 || charData == null)
        {
            SelectRoleUILogic.ButtonLocked = false;
            LogModule.WarningLog("GCRetCreateCharHandler: create character failed, result " + packet.CreateResult);
            return;
        }

        // As on the select screen: lock the buttons, show the loading window (UI 32), then select.
        SelectRoleUILogic.LockButton();
        UIManager.ShowUI(32, (bSuccess, param) =>
        {
            PlayerPreferenceData.LastLevel = charData.CharLvl;
            NetworkSystem.Instance.SelectRole(charData.CharName, charData.CharGuid, charData.CharLvl);
            GameManager.gameManager.PlayerDataPool.AttrData.MenPai = charData.CharMenPai;
            GameManager.gameManager.PlayerDataPool.AttrData.Level = charData.CharLvl;
            GameManager.gameManager.PlayerDataPool.AttrData.Sex = charData.CharSex;
        });
    }
}
