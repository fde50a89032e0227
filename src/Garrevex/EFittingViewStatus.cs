/*
 * Fitting view modes: Dye is 0 and the default, Fitting is 1.
 */
namespace Garrevex
{
    public enum EFittingViewStatus
    {
        Dye = 0,
        Fitting = 1,
    }
}
