namespace Games.GlobeDefine
{
    public enum EFunctionLabelIndex
    {
        OpenLabel_WorldBoss = 0,
    }
}
