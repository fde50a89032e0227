/*
 * Holds one row of a nine-column tab-separated table: a key and four pairs of integers, whose
 * first members go to StartTimeList and whose second members go to EndTimeList. Load fills both
 * lists at once unless DataProvider.IsDelayLoad is set. In that case only the key is parsed, and
 * the first list getter runs Init to fill them.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Garrevex
{
    //技能禁用
    //无
    //编制代码，请勿修改，修改无效
    public class Tab_SkillDelay: IDataUnit
    {
        
    	private int m_Id;
    	private bool mIsInit;
    	
        	/// <summary>
        	/// Both lists start empty and are only appended to, so entry i of StartTimeList and
        	/// entry i of EndTimeList come from adjacent columns 2i+1 and 2i+2; index 0 pairs
        	/// columns 1 and 2.
        	/// </summary>
        	private List<int> m_StartTimeList = new List<int>(); 
        	
        	private List<int> m_EndTimeList = new List<int>(); 
        	
    	public  int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
    	
    	//开始时间id1
        public List<int> StartTimeList
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_StartTimeList;
            }
            set {m_StartTimeList = value;}
        }
    	//结束时间id1
        public List<int> EndTimeList
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_EndTimeList;
            }
            set {m_EndTimeList = value;}
        }
    
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            var columns = dataRow.Split('\t');
            	
                	
                	
                	m_Id = int.Parse(columns[ 0]);
                	
                	// Each call adds four entries to each list; calling Load again on the same
                	// instance appends four more instead of replacing them.
                	m_StartTimeList.Add(int.Parse(columns[1]));
                	m_EndTimeList.Add(int.Parse(columns[2]));
                	m_StartTimeList.Add(int.Parse(columns[3]));
                	m_EndTimeList.Add(int.Parse(columns[4]));
                	m_StartTimeList.Add(int.Parse(columns[5]));
                	m_EndTimeList.Add(int.Parse(columns[6]));
                	m_StartTimeList.Add(int.Parse(columns[7]));
                	m_EndTimeList.Add(int.Parse(columns[8]));
                	mIsInit = true;
        }
    
        public int GetId()
        {
            return Id;
        }
    
    	
    	private string dataRow = string.Empty;
    	
    	private void Init()
    	{
    	    var columns = dataRow.Split('\t');
    	    	
            	m_StartTimeList.Add(int.Parse(columns[1]));
            	m_EndTimeList.Add(int.Parse(columns[2]));
            	m_StartTimeList.Add(int.Parse(columns[3]));
            	m_EndTimeList.Add(int.Parse(columns[4]));
            	m_StartTimeList.Add(int.Parse(columns[5]));
            	m_EndTimeList.Add(int.Parse(columns[6]));
            	m_StartTimeList.Add(int.Parse(columns[7]));
            	m_EndTimeList.Add(int.Parse(columns[8]));
            	mIsInit = true;
            	dataRow=string.Empty;
    	}
    }
}
