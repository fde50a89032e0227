/*
 * Represents one ten-column row of the camera effect table: an integer ID, an integer type and
 * eight float parameters collected in ParamList. In eager mode Load parses everything. In delayed
 * mode Load parses only the ID, and Init parses the type and parameters the first time Type or
 * ParamList is read.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
namespace Garrevex
{
    public class Tab_CameraEffect : IDataUnit
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get => m_Id; set => m_Id = value;}
        private int m_Id;

        /// <summary>
        /// 特效类型
        /// </summary>
        public int Type { get { if(!mIsInit){ Init();} return m_Type; } set => m_Type = value;}
        private int m_Type;

        /// <summary>
        /// 特效参数
        /// </summary>
        public List<float> ParamList { get { if(!mIsInit){ Init();} return m_ParamList; } set => m_ParamList = value;}
        private List<float> m_ParamList = new List<float>();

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
                m_Type = int.Parse(dataArray[1]);
                // Each parameter uses the invariant culture, so a period is the decimal separator
                // regardless of device locale.
                m_ParamList.Add(float.Parse(dataArray[2], CultureInfo.InvariantCulture));
                m_ParamList.Add(float.Parse(dataArray[3], CultureInfo.InvariantCulture));
                m_ParamList.Add(float.Parse(dataArray[4], CultureInfo.InvariantCulture));
                m_ParamList.Add(float.Parse(dataArray[5], CultureInfo.InvariantCulture));
                m_ParamList.Add(float.Parse(dataArray[6], CultureInfo.InvariantCulture));
                m_ParamList.Add(float.Parse(dataArray[7], CultureInfo.InvariantCulture));
                m_ParamList.Add(float.Parse(dataArray[8], CultureInfo.InvariantCulture));
                m_ParamList.Add(float.Parse(dataArray[9], CultureInfo.InvariantCulture));
                mIsInit = true;
            }
        }

        public int GetId(){ return Id;}

        string dataRow = string.Empty;
        bool mIsInit;
        /// <summary>
        /// Splits the stored row and fills the same fields as the eager branch. A row with fewer
        /// than ten columns throws IndexOutOfRangeException at the first missing parameter.
        /// </summary>
        private void Init()
        {
           string[] dataArray = dataRow.Split('\t');
           m_Type = int.Parse(dataArray[1]);
           m_ParamList.Add(float.Parse(dataArray[2], CultureInfo.InvariantCulture));
           m_ParamList.Add(float.Parse(dataArray[3], CultureInfo.InvariantCulture));
           m_ParamList.Add(float.Parse(dataArray[4], CultureInfo.InvariantCulture));
           m_ParamList.Add(float.Parse(dataArray[5], CultureInfo.InvariantCulture));
           m_ParamList.Add(float.Parse(dataArray[6], CultureInfo.InvariantCulture));
           m_ParamList.Add(float.Parse(dataArray[7], CultureInfo.InvariantCulture));
           m_ParamList.Add(float.Parse(dataArray[8], CultureInfo.InvariantCulture));
           m_ParamList.Add(float.Parse(dataArray[9], CultureInfo.InvariantCulture));
           mIsInit = true;
           dataRow = string.Empty;
        }
    }
}
