/*
 * A static class holding one int constant, ReLive, set to 1; as a const it can serve as a case
 * label.
 */
namespace Games.GlobeDefine
{
    public static class EventHandlerType
    {
        public const int ReLive = 1;
    }
}
