using Garrevex;

/// <summary>
/// 搜索好友/推荐好友返回
/// </summary>
public class GC_SearchFriendRetHandler
{
    public static void Execute(object msg)
    {
        GC_SearchFriend_Ret vMsg = msg as GC_SearchFriend_Ret;
        if (vMsg == null)
        {
            return;
        }
        // FriendManager picks by SearchType: a name or id search shows the first unit, the
        // recommendation list shows them all.
        GameManager.gameManager.FriendManager.SearchFriendRet(vMsg.SearchType, vMsg.SearchUnits);
    }
}
