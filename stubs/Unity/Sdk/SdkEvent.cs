// Stand-in for the SDK event tracker (SdkEvent): game events for the channel's, ShuShu's and Adjust's statistics; no analytics traffic, nothing is sent.
using LitJson;

public static class SdkEvent
{
    public static void Dot(string eventName) { }
    public static void Dot(JsonData eventData) { }
    public static void DotShuShuTrack(string eventName, string properties = "") { }
    public static void DotAdjustTrack(string token) { }
}
