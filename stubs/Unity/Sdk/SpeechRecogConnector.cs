// Stand-in for the speech SDK connector (SpeechRecogConnector): voice-message playback. The stand-in device has no audio output, so nothing plays.
public class SpeechRecogConnector
{
    private static SpeechRecogConnector s_Instence;

    public static SpeechRecogConnector Instence
    {
        get
        {
            if (s_Instence == null)
            {
                s_Instence = new SpeechRecogConnector();
            }
            return s_Instence;
        }
    }

    public static bool IsInit { get; private set; }

    public static void initSDK(bool debug)
    {
        IsInit = true;
    }

    /// <summary>False: no audio output to play the voice message on.</summary>
    public bool playPcmAudioWithData(string pcmContent)
    {
        return false;
    }

    /// <summary>False: no audio output to play the voice file on.</summary>
    public bool playPcmAudioWithFilePath(string filePath)
    {
        return false;
    }

    /// <summary>Stops the voice message playing; nothing plays on the stand-in device.</summary>
    public void stopPcmAudio()
    {
    }
}
