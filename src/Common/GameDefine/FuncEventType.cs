namespace Games.GlobeDefine
{
    public static class FuncEventType
    {
        // FuncEventManager's unit types: GC_TeamInviteHandler queues team invites as 3,
        // GC_InviteGuildToPlayer_RetHandler guild invites as 4, GCSyncCoinHandler a positive PK
        // value as 2 (TipPkState removes it); FRIEND and TONG follow the guild's.
        public const int PkState = 2;
        public const int Team = 3;
        public const int Guild = 4;
        public const int FRIEND = 5;
        public const int TONG = 6;
    }
}
