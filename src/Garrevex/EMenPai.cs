namespace Garrevex
{
    public enum EMenPai
    {
        EMenPai_ShaoLin = 0,
        EMenPai_EMei = 1,
        EMenPai_GaiBang = 2,
        EMenPai_MingJiao = 3,
    }
}
