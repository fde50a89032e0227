/*
 * One panel type, MOUNT_TYPE, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EPetSoulPanelType
    {
        MOUNT_TYPE = 0,
    }
}
