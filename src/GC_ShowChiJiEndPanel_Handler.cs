using Garrevex;

/// <summary>
/// 吃鸡结算：记下本局结果并打开结算界面
/// </summary>
public class GC_ShowChiJiEndPanel_Handler
{
    public static void Execute(object msg)
    {
        GC_ShowChiJiEndPanel vMsg = msg as GC_ShowChiJiEndPanel;
        if (vMsg == null)
        {
            return;
        }
        // ChiJiEndUI reads the result from ChiJiData when it opens.
        GameManager.gameManager.PlayerDataPool.ChiJiData.SetEndInfo(vMsg);
        UIPathData pathData;
        if (UIPathData.m_DicUIName.TryGetValue("ChiJiEndUI", out pathData))
        {
            UIManager.ShowUI(pathData.id);
        }
    }
}
