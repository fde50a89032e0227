using Garrevex;

/// <summary>
/// 语音聊天数据下发
/// </summary>
public class GC_SendSoundDataHandler
{
    public static void Execute(object msg)
    {
        GC_SendSoundData vMsg = msg as GC_SendSoundData;
        if (vMsg == null || vMsg.SoundData == null)
        {
            return;
        }
        // Kept by guid; the voice label and the auto-play queue fetch it with GetChatSoundData.
        GameManager.gameManager.ChatManager.AddChatSoundData(vMsg.SoundDataGuid, vMsg.SoundData);
    }
}
