namespace Garrevex
{
    public enum FunctionOpenType
    {
        FunctionOpenType_Act_TianCiHongFu = 0,
        Destiny = 1,
        MingYuan = 2,
    }
}
