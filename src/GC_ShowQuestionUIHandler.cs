using Garrevex;

/// <summary>
/// Opens whatever UI the server names by UIID.
/// </summary>
public class GC_ShowQuestionUIHandler
{
    public static void Execute(object msg)
    {
        GC_ShowQuestionUI serverMsg = msg as GC_ShowQuestionUI;
        if (serverMsg == null)
        {
            return;
        }

        UIManager.ShowUI(serverMsg.UIID);
    }
}
