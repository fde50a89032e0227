using Garrevex;

/// <summary>
/// The players in the same scene (guid, name, realm, level, school, occupation, sex), the answer to
/// CG_RequestSameSceneUserInfo; the list replaces the one in PlayerData.
/// </summary>
public class GC_GetSameSceneUserInfoHandler
{
    public static void Execute(object msg)
    {
        GC_GetSameSceneUserInfo vMsg = msg as GC_GetSameSceneUserInfo;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.SameSceneUserList.Clear();
        playerData.SameSceneUserList.AddRange(vMsg.UserList);
    }
}
