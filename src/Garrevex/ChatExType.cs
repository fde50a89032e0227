/*
 * Defines a one-member enumeration whose only value is Item.
 */
namespace Garrevex
{
    public enum ChatExType
    {
        /// <summary>
        /// Zero is the enum's default, so unassigned fields read as Item.
        /// </summary>
        Item = 0,
    }
}
