namespace Garrevex
{
    public enum EBenYuanComponent
    {
        EByc_Head = 0,
        EByc_MAX = 1,
        EByc_Belt = 2,
    }
}
