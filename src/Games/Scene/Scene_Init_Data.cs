/*
 * Holds a validity flag and a map ID; the private constructor starts instances invalid and lets
 * only the class itself create them.
 */
namespace Games.Scene
{
    public class Scene_Init_Data
    {
        /// <summary>
        /// 是否启用角色位置（假人位置）初始化数据
        /// </summary>
        public bool m_bIsValid;
        
        /// <summary>
        /// 当前地图ID
        /// </summary>
        public int m_nCurSceneSrvID;

        private Scene_Init_Data()
        {
            m_bIsValid = false;
        }
    }
}
