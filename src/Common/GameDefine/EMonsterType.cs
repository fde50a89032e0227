namespace Games.GlobeDefine
{
    public enum EMonsterType
    {
        PersonalDrop = 0,
    }
}
