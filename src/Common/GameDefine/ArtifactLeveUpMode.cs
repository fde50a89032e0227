namespace Games.GlobeDefine
{
    public enum ArtifactLeveUpMode
    {
        BaGuaLu = 0,
    }
}
