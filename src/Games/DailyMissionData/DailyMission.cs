/*
 * Holds one daily mission's ID, type and quality byte as a value type, with CleanUp returning it
 * to an empty state.
 */
namespace Games.DailyMissionData
{
    public struct DailyMission
    {
        private int m_nMissionID;
        private int m_nMissionType;
        private byte m_yQuality; //任务品质

        public int MissionID
        {
            get { return m_nMissionID; }
            set { m_nMissionID = value; }
        }

        public int MissionType
        {
            get { return m_nMissionType; }
            set { m_nMissionType = value; }
        }

        public byte Quality
        {
            get { return m_yQuality; }
            set { m_yQuality = value; }
        }

        /// <summary>
        /// Marks the mission empty with -1 for ID and type and zero quality, whereas a default
        /// struct has zero in every field.
        /// </summary>
        public void CleanUp()
        {
            m_nMissionID = -1;
            m_nMissionType = -1;
            m_yQuality = 0;
        }
    }
}
