namespace Garrevex
{
    /// <summary>
    /// The latest ping estimate of NetworkSystem (half the averaged round trip, in ms) and the
    /// estimated server-minus-local time offset.
    /// </summary>
    public class PingRecord
    {
        public long m_Ping;
        public long m_TimeDifferental;
    }
}
