namespace Garrevex
{
    public enum SoundFunction
    {
        SoundEffect_EventBtnClick = 0,
        SoundEffect_CloseUI = 1,
    }
}
