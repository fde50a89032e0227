/*
 * Turns a tab-separated row into an ID, an integer parameter and a string parameter. It parses
 * everything in Load or, when DataProvider.IsDelayLoad is set, only the ID, leaving Param and
 * StringParam to a lazy Init on first read.
 */
using System;

namespace Garrevex
{
	public class Tab_ClientConfig : IDataUnit
	{
		public static DataInstance<Tab_ClientConfig> Instance
		{
			get { return DataInstance<Tab_ClientConfig>.Instance; }
		}

		public  int  Id  // Id
		{
			get{ return m_Id; }
                set { m_Id = value;}
		}
		private int m_Id;
		
		public  int  Param  // 参数
		{
			get{ if(!mIsInit){Init();} return m_Param; }
                set { m_Param = value;}
		}
		private int m_Param;
		
		public  string  StringParam  // 字符串参数
		{
			get{ if(!mIsInit){Init();} return m_StringParam; }
                set { m_StringParam = value;}
		}
		private string m_StringParam;
		
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_Id  =  int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] line = dataRow.Split('\t');
			m_Id  =  int.Parse(line[0]);
			m_Param  =  int.Parse(line[1]);
			// The cell is taken as is, with no trimming, and an empty cell gives an empty string.
			// Split cuts at every tab, so only the third column is kept.
			m_StringParam  =  line[2];
			mIsInit = true;
		}

		private string dataRow = string.Empty;
		
        public  int GetId()
        {
            return Id;
        }
    
        private void Init()
        {
           // This needs the row kept by a delayed Load; if dataRow is empty, line[1] throws
           // IndexOutOfRangeException.
           string[] line = dataRow.Split('\t');
			m_Param  =  int.Parse(line[1]);
			m_StringParam  =  line[2];
           mIsInit = true;
           dataRow = string.Empty;
        }
        
		private bool mIsInit = false;
	}
	
	public class Tab_ClientConfigProvider : DataInstance<Tab_ClientConfig>
	{
	}
}
