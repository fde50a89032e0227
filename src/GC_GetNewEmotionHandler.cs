using Garrevex;

/// <summary>
/// 获得新表情包: the emotion class (Tab_EmotionClass id) becomes active in EmotionData, which the
/// item use checks (an active class sends its item to the decompose view instead).
/// </summary>
public class GC_GetNewEmotionHandler
{
    public static void Execute(object msg)
    {
        GC_GetNewEmotion vMsg = msg as GC_GetNewEmotion;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.EmotionData.AddEmotionClass(vMsg.Class);
    }
}
