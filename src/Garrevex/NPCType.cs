/*
 * Declares two NPC kinds with the fixed values 0 and 1.
 */
namespace Garrevex
{
    public enum NPCType
    {
        /// <summary>
        /// Explicit values keep each number fixed even if members are reordered.
        /// </summary>
        NPCType_King = 0,
        NPCType_Common = 1,
    }
}
