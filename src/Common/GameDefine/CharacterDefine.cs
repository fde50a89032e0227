/*
 * Nests three enums in one static class, so callers write CharacterDefine.MenPai and the like; in
 * each, values start at zero and rise by one in declaration order.
 */
namespace Games.GlobeDefine
{
    /// <summary>
    /// Character enums: reputation, animation ids and schools.
    /// </summary>
    public static class CharacterDefine
    {
        /// <summary>
        /// Four reputation values, from zero to three.
        /// </summary>
        public enum REPUTATION_TYPE
        {
            REPUTATION_NEUTRAL = 0,
            REPUTATION_HOSTILE = 1,
            REPUTATION_FRIEND = 2,
            REPUTATION_CASTER = 3,
        }

        public enum CharacterAnimId
        {
            IDLE = 0,
            SHAKE = 1,
            RIDE_STAND = 2,
            RIDE_TAKEOFFMOUNT = 3,
            Fly_ToCloud = 4,
            Fly_Speedup_Ready = 5,
        }

        /// <summary>
        /// Four menpai values, FEIYUN at zero through MENGWU at three.
        /// </summary>
        public enum MenPai
        {
            FEIYUN = 0,
            SHENFENG = 1,
            DUANQING = 2,
            MENGWU = 3,
        }
    }
}
