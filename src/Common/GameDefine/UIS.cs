namespace Games.GlobeDefine
{
    public static class UIS
    {
        public const int UILingBaoReturn = 1;
        public const int UIPrivilege = 824;
    }
}
