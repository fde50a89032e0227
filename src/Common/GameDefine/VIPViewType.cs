/*
 * One member, ChatMapPostion, valued 0, which is the enum's default value.
 */
namespace Games.GlobeDefine
{
    public enum VIPViewType
    {
        ChatMapPostion = 0,
    }
}
