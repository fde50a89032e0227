namespace Games.GlobeDefine
{
    public enum ESoundEffectID
    {
        ButtonClick = 0,
        AcceptMission = 1,
    }
}
