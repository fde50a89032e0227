/*
 * Parses one tab-separated row into an id, a default effect id and a list of nine effect ids,
 * either at once or deferred until first read. Load always parses the id from column 0. Under
 * DataProvider.IsDelayLoad it keeps the row, and Init parses the rest the first time
 * DefaultEffectId or EffectList is read, then clears the row.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_XingHunZhuanJingEffect : IDataUnit
    {
        public int Id
        {
            get{ return m_Id;}
            set{ m_Id=value;}
        }
        public int DefaultEffectId
        {
            get{ 
                if(!mIsInit)
                {
                    Init();
                }
                return m_DefaultEffectId;}
            set{ m_DefaultEffectId=value;}
        }
        /// <summary>
        /// Columns 2 to 10 in order, so a full parse leaves exactly nine entries, zeros included;
        /// EffectList[0] comes from column 2.
        /// </summary>
        public List<int> EffectList
        {
            get{
                if(!mIsInit)
                {
                    Init();
                }
                return m_EffectList;}
            set{ m_EffectList=value;}
        }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed; a row without a tab throws from
                // Substring.
                m_Id=int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] strs=dataRow.Split('\t');
            m_Id=int.Parse(strs[0]);
            m_DefaultEffectId=int.Parse(strs[1]);
            m_EffectList.Add(int.Parse(strs[2]));
            m_EffectList.Add(int.Parse(strs[3]));
            m_EffectList.Add(int.Parse(strs[4]));
            m_EffectList.Add(int.Parse(strs[5]));
            m_EffectList.Add(int.Parse(strs[6]));
            m_EffectList.Add(int.Parse(strs[7]));
            m_EffectList.Add(int.Parse(strs[8]));
            m_EffectList.Add(int.Parse(strs[9]));
            m_EffectList.Add(int.Parse(strs[10]));
            mIsInit = true;
        }
        
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Skips column 0 and appends to an empty m_EffectList; once it finishes, mIsInit prevents
        /// a second run from adding nine more.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            m_DefaultEffectId = int.Parse(strs[1]);
            m_EffectList.Add(int.Parse(strs[2]));
            m_EffectList.Add(int.Parse(strs[3]));
            m_EffectList.Add(int.Parse(strs[4]));
            m_EffectList.Add(int.Parse(strs[5]));
            m_EffectList.Add(int.Parse(strs[6]));
            m_EffectList.Add(int.Parse(strs[7]));
            m_EffectList.Add(int.Parse(strs[8]));
            m_EffectList.Add(int.Parse(strs[9]));
            m_EffectList.Add(int.Parse(strs[10]));
            mIsInit = true;
            dataRow = string.Empty;
        }

        private int m_Id;
        private int m_DefaultEffectId;
        private List<int> m_EffectList= new List<int>();
            
        private string dataRow = string.Empty;
        private bool mIsInit = false;

    }
}
