/*
 * Sects use multiples of 10 from 10 to 40, so 0 has no name.
 */
namespace Garrevex
{
    public enum EMenPai
    {
        EMenPai_ShaoLin = 10,
        EMenPai_EMei = 20,
        EMenPai_GaiBang = 30,
        EMenPai_MingJiao = 40,
    }
}
