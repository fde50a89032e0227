namespace Games.GlobeDefine
{
    public static class FuncEventType
    {
        public const int Team = 1;
        public const int Guild = 2;
        public const int FRIEND = 3;
        public const int TONG = 4;
        public const int PkState = 5;
    }
}
