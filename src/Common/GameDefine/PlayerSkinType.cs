namespace Games.GlobeDefine
{
    public enum PlayerSkinType
    {
        Body = 0,
        Hair = 1,
    }
}
