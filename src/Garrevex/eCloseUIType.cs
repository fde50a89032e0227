namespace Garrevex
{
    public enum eCloseUIType
    {
        NormalChangeName = 0,
    }
}
