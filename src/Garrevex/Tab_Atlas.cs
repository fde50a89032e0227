/*
 * Represents one five-column row of the atlas table: an integer ID, name and path strings, and an
 * integer type and index. Load parses the ID in both modes. The other four fields come from Load
 * in eager mode, or from Init the first time any of their getters runs when
 * DataProvider.IsDelayLoad is true.
 */
using System;
namespace Garrevex
{
    public class Tab_Atlas : IDataUnit
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get => m_Id; set => m_Id = value;}
        private int m_Id;

        /// <summary>
        /// 图集名称
        /// </summary>
        public string Name { get { if(!mIsInit){ Init();} return m_Name; } set => m_Name = value;}
        private string m_Name;

        /// <summary>
        /// 资源路径
        /// </summary>
        public string Path { get { if(!mIsInit){ Init();} return m_Path; } set => m_Path = value;}
        private string m_Path;

        /// <summary>
        /// 图集类型，0 动态 1静态
        /// </summary>
        public int Type { get { if(!mIsInit){ Init();} return m_Type; } set => m_Type = value;}
        private int m_Type;

        /// <summary>
        /// 牵引顺序
        /// </summary>
        public int Index { get { if(!mIsInit){ Init();} return m_Index; } set => m_Index = value;}
        private int m_Index;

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
                m_Name = (dataArray[1]);
                // Strings are taken as-is from the split with no trimming, so a trailing space in
                // the path cell stays in Path.
                m_Path = (dataArray[2]);
                m_Type = int.Parse(dataArray[3]);
                m_Index = int.Parse(dataArray[4]);
                mIsInit = true;
            }
        }

        public int GetId(){ return Id;}

        string dataRow = string.Empty;
        bool mIsInit;
        /// <summary>
        /// Parses columns 1 to 4 only, since column 0 is already in m_Id from Load.
        /// </summary>
        private void Init()
        {
           string[] dataArray = dataRow.Split('\t');
           m_Name = (dataArray[1]);
           m_Path = (dataArray[2]);
           m_Type = int.Parse(dataArray[3]);
           m_Index = int.Parse(dataArray[4]);
           mIsInit = true;
           dataRow = string.Empty;
        }
    }
}
