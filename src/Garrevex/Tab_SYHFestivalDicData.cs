/*
 * Holds one tab-separated row with an integer key and two text columns, parsing all of it in Load,
 * or, when DataProvider.IsDelayLoad is set, only the key in Load and both text columns in Init on
 * the first read of either text property.
 */
using System;
namespace Garrevex
{
	public class Tab_SYHFestivalDic : IDataUnit
	{		
		int m_ID;
		public  int  ID
		{
			get { return m_ID;}
			set { m_ID = value;}
		}	
		string m_ActivityIcon;
		public  string  ActivityIcon
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_ActivityIcon;
			}
			set { m_ActivityIcon = value;}
		}
		string m_ActivityDic;
		public  string  ActivityDic
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_ActivityDic;
			}
			set { m_ActivityDic = value;}
		}
		string dataRow=string.Empty;
		/// <summary>
		/// 暂时把加载分成2部分
		/// </summary>
		//拆分析加载
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow=dataRow;
				// The key is the text before the first tab, so a row with no tab makes IndexOf
				// return -1 and Substring throw.
				this.m_ID = int.Parse( dataRow.Substring(0,dataRow.IndexOf('\t')));

			}
			else
			{
				string[] tArray = dataRow.Split('\t');
				m_ID = int.Parse(tArray[0]);
				m_ActivityIcon = tArray[1];
				m_ActivityDic = tArray[2];

				mIsInit = true;
			}
		}
		
		public int GetId()
		{
			return this.ID;
		}

		bool mIsInit=false;
		void Init()
		{
		
			// An empty cell gives an empty string, but a row with fewer than three columns throws
			// here, at the first read rather than in Load.
			string[] tArray = this.dataRow.Split('\t');
			m_ActivityIcon = tArray[1];
			m_ActivityDic = tArray[2];

			this.mIsInit = true;
			this.dataRow = string.Empty;
		}
		
	}//end of class Tab_SYHFestivalDic

	///<summary>
	///数据读取服务类，<see cref="ShareCacheStruct.IDataUnit">IDataUnit</see>
	///此数据类对应配置表为:<see cref="Data.Tab_SYHFestivalDic">Tab_SYHFestivalDic</see>	
	///</summary>
	public class Tab_SYHFestivalDicProvider : DataInstance<Tab_SYHFestivalDic>
	{

	}
} //end of namespace
