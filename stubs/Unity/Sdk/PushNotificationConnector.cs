// Stand-in for the push SDK connector (PushNotificationConnector): push tags, registration and device helpers. The stand-in device has no push service: tags are kept, nothing is sent.
using System.Collections.Generic;

public static class PushNotificationConnector
{
    private static readonly List<string> s_Tags = new List<string>();

    /// <summary>The tags last set.</summary>
    public static IList<string> Tags
    {
        get { return s_Tags.AsReadOnly(); }
    }

    /// <summary>The registration id the game handed back, or null.</summary>
    public static string RegistrationID { get; private set; }

    /// <summary>The text last copied to the clipboard.</summary>
    public static string Clipboard { get; private set; }

    public static void SetTags(List<string> tags)
    {
        s_Tags.Clear();
        if (tags != null)
        {
            s_Tags.AddRange(tags);
        }
    }

    /// <summary>Asks the push service for this device's id; with no push service no id comes back.</summary>
    public static void requestRegistrationID()
    {
    }

    public static void setRegistrationID(string registrationID)
    {
        RegistrationID = registrationID;
    }

    /// <summary>Schedules the game's local notifications; the stand-in device shows none.</summary>
    public static void addLocalNotifications()
    {
    }

    public static void CopyTextToClipboard(string text)
    {
        Clipboard = text;
    }

    /// <summary>Restarts the app: the stand-in quits it.</summary>
    public static void restartApp()
    {
        UnityEngine.Application.Quit();
    }
}
