/*
 * Holds one tab-separated row of ten columns: an integer key, one text column and eight integer
 * columns. Load parses it all at once, or under DataProvider.IsDelayLoad keeps the raw row and
 * parses only the key. Init then parses the rest on the first read of any property other than ID.
 * Init clears the stored row and sets mIsInit, so later reads return the fields directly.
 */
using System;
namespace Garrevex
{
	public class Tab_StrLoading : IDataUnit
	{		
		int m_ID;
		public  int  ID
		{
			get { return m_ID;}
			set { m_ID = value;}
		}	
		string m_Text;
		public  string  Text
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_Text;
			}
			set { m_Text = value;}
		}
		int m_SceneID;
		public  int  SceneID
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_SceneID;
			}
			set { m_SceneID = value;}
		}
		int m_Weight;
		public  int  Weight
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_Weight;
			}
			set { m_Weight = value;}
		}
		int m_LvlMin;
		public  int  LvlMin
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_LvlMin;
			}
			set { m_LvlMin = value;}
		}
		int m_LvlMax;
		public  int  LvlMax
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_LvlMax;
			}
			set { m_LvlMax = value;}
		}
		int m_AdvanceMin;
		public  int  AdvanceMin
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_AdvanceMin;
			}
			set { m_AdvanceMin = value;}
		}
		int m_AdvanceMax;
		public  int  AdvanceMax
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_AdvanceMax;
			}
			set { m_AdvanceMax = value;}
		}
		int m_VIPMin;
		public  int  VIPMin
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_VIPMin;
			}
			set { m_VIPMin = value;}
		}
		int m_VIPMax;
		public  int  VIPMax
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_VIPMax;
			}
			set { m_VIPMax = value;}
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
				// The key is the text up to the first tab, so "12\tabc\t..." gives 12; a row with
				// no tab throws from Substring.
				this.m_ID = int.Parse( dataRow.Substring(0,dataRow.IndexOf('\t')));

			}
			else
			{
				// Column 1 is kept as raw text. Columns 2 to 9 go through int.Parse, which throws
				// on an empty or non-numeric cell or a value outside the int range. Columns after
				// 9 are ignored.
				string[] tArray = dataRow.Split('\t');
				m_ID = int.Parse(tArray[0]);
				m_Text = tArray[1];
				m_SceneID = int.Parse(tArray[2]);
				m_Weight = int.Parse(tArray[3]);
				m_LvlMin = int.Parse(tArray[4]);
				m_LvlMax = int.Parse(tArray[5]);
				m_AdvanceMin = int.Parse(tArray[6]);
				m_AdvanceMax = int.Parse(tArray[7]);
				m_VIPMin = int.Parse(tArray[8]);
				m_VIPMax = int.Parse(tArray[9]);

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
		
			string[] tArray = this.dataRow.Split('\t');
			// Uses the same column mapping as the eager branch of Load. In delayed mode, parse
			// errors surface here on the first property read rather than during loading.
			m_Text = tArray[1];
			m_SceneID = int.Parse(tArray[2]);
			m_Weight = int.Parse(tArray[3]);
			m_LvlMin = int.Parse(tArray[4]);
			m_LvlMax = int.Parse(tArray[5]);
			m_AdvanceMin = int.Parse(tArray[6]);
			m_AdvanceMax = int.Parse(tArray[7]);
			m_VIPMin = int.Parse(tArray[8]);
			m_VIPMax = int.Parse(tArray[9]);

			this.mIsInit = true;
			this.dataRow = string.Empty;
		}
		
	}//end of class Tab_StrLoading

	///<summary>
	///数据读取服务类，<see cref="ShareCacheStruct.IDataUnit">IDataUnit</see>
	///此数据类对应配置表为:<see cref="Data.Tab_StrLoading">Tab_StrLoading</see>	
	///</summary>
	public class Tab_StrLoadingProvider : DataInstance<Tab_StrLoading>
	{

	}
} //end of namespace
