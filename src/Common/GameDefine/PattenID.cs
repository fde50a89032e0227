namespace Games.GlobeDefine
{
    public static class PattenID
    {
        public const int PATTEN_BOSSCOPESCENE = 1;
        public const int PATTEN_BOSSCOPESCENIINFO = 2;
    }
}
