namespace Games.GlobeDefine
{
    /// <summary>
    /// Effect life times in milliseconds, as EffectManager.CreateEffect takes them: TIMEnn is
    /// nn tenths of a second, TIME1666 is 1666 ms.
    /// </summary>
    public enum EffectTime
    {
        TIME16 = 1600,
        TIME27 = 2700,
        TIME28 = 2800,
        TIME1666 = 1666,
    }
}
