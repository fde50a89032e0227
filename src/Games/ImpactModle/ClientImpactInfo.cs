using System;
using System.Collections.Generic;
using Garrevex;

namespace Games.ImpactModle
{
    /// <summary>
    /// One buff (impact) on a character as the client keeps it: the impact id, when it started
    /// and for how long (ms; a negative duration lasts until removed), how often it is stacked
    /// and its packed attributes; the server-level buff is made by the client itself.
    /// </summary>
    public class ClientImpactInfo
    {
        public int ImpactId = -1;
        public long StartTime;
        public long Duration = -1;
        public int OverLayCount;
        public List<int> Attrs = new List<int>();
        public bool IsServerLevel;

        public ClientImpactInfo()
        {
        }

        public ClientImpactInfo(int nImpactId, long lDuration, bool bServerLevel)
        {
            ImpactId = nImpactId;
            Duration = lDuration;
            IsServerLevel = bServerLevel;
            StartTime = ServerTimeHelper.CurServerTime;
            OverLayCount = 1;
        }

        public ClientImpactInfo(WELTATROImpactData data)
        {
            ResetImpactInfo(data);
        }

        public void ResetImpactInfo(WELTATROImpactData data)
        {
            if (data == null)
            {
                return;
            }
            ImpactId = data.ImpactId;
            StartTime = data.StartTime;
            Duration = data.Duration;
            OverLayCount = data.OverLayCount;
            Attrs = data.Attrs != null ? new List<int>(data.Attrs) : new List<int>();
            IsServerLevel = false;
        }

        /// <summary>Milliseconds left; long.MaxValue for a buff without end.</summary>
        public long GetLeftTime()
        {
            if (Duration < 0)
            {
                return long.MaxValue;
            }
            long left = StartTime + Duration - ServerTimeHelper.CurServerTime;
            return left > 0 ? left : 0;
        }

        public bool IsTimeOut()
        {
            return Duration >= 0 && GetLeftTime() <= 0;
        }

        public bool IsVaild()
        {
            return ImpactId >= 0 && !IsTimeOut();
        }
    }
}
