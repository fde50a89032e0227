/*
 * Represents one row of the animation curve table: an integer group ID followed by five keyframes,
 * each stored as four consecutive columns of time, X, Y and Z. Parsing spreads each keyframe
 * across four parallel lists, so index i of TimeList, SpeedXList, SpeedYList and SpeedZList
 * describes the same keyframe. In delayed mode Load parses only the ID, and Init fills the lists
 * on the first read of any list getter.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
namespace Garrevex
{
    public class Tab_AnimationCurve : IDataUnit
    {
        /// <summary>
        /// 曲线组ID
        /// </summary>
        public int Id { get => m_Id; set => m_Id = value;}
        private int m_Id;

        /// <summary>
        /// 曲线时间列表
        /// </summary>
        public List<int> TimeList { get { if(!mIsInit){ Init();} return m_TimeList; } set => m_TimeList = value;}
        private List<int> m_TimeList = new List<int>();

        /// <summary>
        /// x轴曲线行程偏移
        /// </summary>
        public List<float> SpeedXList { get { if(!mIsInit){ Init();} return m_SpeedXList; } set => m_SpeedXList = value;}
        private List<float> m_SpeedXList = new List<float>();

        /// <summary>
        /// y轴曲线行程偏移
        /// </summary>
        public List<float> SpeedYList { get { if(!mIsInit){ Init();} return m_SpeedYList; } set => m_SpeedYList = value;}
        private List<float> m_SpeedYList = new List<float>();

        /// <summary>
        /// z轴曲线行程偏移
        /// </summary>
        public List<float> SpeedZList { get { if(!mIsInit){ Init();} return m_SpeedZList; } set => m_SpeedZList = value;}
        private List<float> m_SpeedZList = new List<float>();

        /// <summary>
        /// Expects 21 tab-separated columns, 0 to 20. A shorter row throws
        /// IndexOutOfRangeException, either here in the eager branch or later in Init when delayed.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] dataArray = dataRow.Split('\t');
                m_Id = int.Parse(dataArray[0]);
                // Keyframe 0 uses columns 1 to 4, and each following block of four Add calls moves
                // four columns on. So a row beginning "3\t0\t0.5\t1\t0\t200\t..." gives
                // TimeList[0] = 0, SpeedXList[0] = 0.5, SpeedYList[0] = 1, SpeedZList[0] = 0 and
                // TimeList[1] = 200.
                m_TimeList.Add(int.Parse(dataArray[1]));
                // Times are parsed as integers and offsets as floats with the invariant culture,
                // so a period is the decimal separator on any locale.
                m_SpeedXList.Add(float.Parse(dataArray[2], CultureInfo.InvariantCulture));
                m_SpeedYList.Add(float.Parse(dataArray[3], CultureInfo.InvariantCulture));
                m_SpeedZList.Add(float.Parse(dataArray[4], CultureInfo.InvariantCulture));
                m_TimeList.Add(int.Parse(dataArray[5]));
                m_SpeedXList.Add(float.Parse(dataArray[6], CultureInfo.InvariantCulture));
                m_SpeedYList.Add(float.Parse(dataArray[7], CultureInfo.InvariantCulture));
                m_SpeedZList.Add(float.Parse(dataArray[8], CultureInfo.InvariantCulture));
                m_TimeList.Add(int.Parse(dataArray[9]));
                m_SpeedXList.Add(float.Parse(dataArray[10], CultureInfo.InvariantCulture));
                m_SpeedYList.Add(float.Parse(dataArray[11], CultureInfo.InvariantCulture));
                m_SpeedZList.Add(float.Parse(dataArray[12], CultureInfo.InvariantCulture));
                m_TimeList.Add(int.Parse(dataArray[13]));
                m_SpeedXList.Add(float.Parse(dataArray[14], CultureInfo.InvariantCulture));
                m_SpeedYList.Add(float.Parse(dataArray[15], CultureInfo.InvariantCulture));
                m_SpeedZList.Add(float.Parse(dataArray[16], CultureInfo.InvariantCulture));
                m_TimeList.Add(int.Parse(dataArray[17]));
                m_SpeedXList.Add(float.Parse(dataArray[18], CultureInfo.InvariantCulture));
                m_SpeedYList.Add(float.Parse(dataArray[19], CultureInfo.InvariantCulture));
                m_SpeedZList.Add(float.Parse(dataArray[20], CultureInfo.InvariantCulture));
                mIsInit = true;
            }
        }

        public int GetId(){ return Id;}

        string dataRow = string.Empty;
        bool mIsInit;
        /// <summary>
        /// Repeats the eager branch's mapping for columns 1 to 20. The lists are appended to, not
        /// replaced, and the getters' mIsInit check keeps this from running again after a
        /// successful parse.
        /// </summary>
        private void Init()
        {
           string[] dataArray = dataRow.Split('\t');
           m_TimeList.Add(int.Parse(dataArray[1]));
           m_SpeedXList.Add(float.Parse(dataArray[2], CultureInfo.InvariantCulture));
           m_SpeedYList.Add(float.Parse(dataArray[3], CultureInfo.InvariantCulture));
           m_SpeedZList.Add(float.Parse(dataArray[4], CultureInfo.InvariantCulture));
           m_TimeList.Add(int.Parse(dataArray[5]));
           m_SpeedXList.Add(float.Parse(dataArray[6], CultureInfo.InvariantCulture));
           m_SpeedYList.Add(float.Parse(dataArray[7], CultureInfo.InvariantCulture));
           m_SpeedZList.Add(float.Parse(dataArray[8], CultureInfo.InvariantCulture));
           m_TimeList.Add(int.Parse(dataArray[9]));
           m_SpeedXList.Add(float.Parse(dataArray[10], CultureInfo.InvariantCulture));
           m_SpeedYList.Add(float.Parse(dataArray[11], CultureInfo.InvariantCulture));
           m_SpeedZList.Add(float.Parse(dataArray[12], CultureInfo.InvariantCulture));
           m_TimeList.Add(int.Parse(dataArray[13]));
           m_SpeedXList.Add(float.Parse(dataArray[14], CultureInfo.InvariantCulture));
           m_SpeedYList.Add(float.Parse(dataArray[15], CultureInfo.InvariantCulture));
           m_SpeedZList.Add(float.Parse(dataArray[16], CultureInfo.InvariantCulture));
           m_TimeList.Add(int.Parse(dataArray[17]));
           m_SpeedXList.Add(float.Parse(dataArray[18], CultureInfo.InvariantCulture));
           m_SpeedYList.Add(float.Parse(dataArray[19], CultureInfo.InvariantCulture));
           m_SpeedZList.Add(float.Parse(dataArray[20], CultureInfo.InvariantCulture));
           mIsInit = true;
           // Clearing the row after parsing drops the stored text, since the four lists now hold
           // the data.
           dataRow = string.Empty;
        }
    }
}
