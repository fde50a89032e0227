/*
 * One format, EMD_LV12Data, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EMissionDataFormat
    {
        EMD_LV12Data = 0,
    }
}
