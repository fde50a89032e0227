namespace Games.LogicObj
{
    /// <summary>
    /// A repeating counter on a running number (the main player drives it with Time.frameCount):
    /// once set, CountingTimer answers true each time the interval has passed since the last true.
    /// </summary>
    public class MyTimer
    {
        private bool m_bSet;
        private long m_Interval;
        private long m_LastTime;

        public bool IsSetTimer()
        {
            return m_bSet;
        }

        /// <summary>Sets the interval and the value the first interval counts from.</summary>
        public void BeginTimer(long interval, long beginTime)
        {
            m_Interval = interval;
            m_LastTime = beginTime;
            m_bSet = true;
        }

        public bool CountingTimer(int curTime)
        {
            if (!m_bSet)
            {
                return false;
            }
            if (curTime - m_LastTime < m_Interval)
            {
                return false;
            }
            m_LastTime = curTime;
            return true;
        }
    }
}
