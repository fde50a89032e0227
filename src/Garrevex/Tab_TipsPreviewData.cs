/*
 * Holds one tab-separated row of seven columns: an integer key, five integers and one boolean
 * flag. Load parses the row at once, or under DataProvider.IsDelayLoad keeps it and parses only
 * the key, leaving Init to parse the rest on the first read of any property but Id.
 */
using System;
namespace Garrevex
{
	public class Tab_TipsPreview : IDataUnit
	{		
		int m_Id;
		public  int  Id
		{
			get { return m_Id;}
			set { m_Id = value;}
		}	
		int m_Type;
		public  int  Type
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_Type;
			}
			set { m_Type = value;}
		}
		int m_UIModelId;
		public  int  UIModelId
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_UIModelId;
			}
			set { m_UIModelId = value;}
		}
		int m_CharModelId;
		public  int  CharModelId
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_CharModelId;
			}
			set { m_CharModelId = value;}
		}
		int m_WomanUIModelId;
		public  int  WomanUIModelId
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_WomanUIModelId;
			}
			set { m_WomanUIModelId = value;}
		}
		int m_WomanCharModelId;
		public  int  WomanCharModelId
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_WomanCharModelId;
			}
			set { m_WomanCharModelId = value;}
		}
		bool m_PlayTweenAnim;
		public  bool  PlayTweenAnim
		{
			get { if (!mIsInit )
				{ Init(); }
				return m_PlayTweenAnim;
			}
			set { m_PlayTweenAnim = value;}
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
				// A row with no tab makes IndexOf return -1 and Substring throw.
				this.m_Id = int.Parse( dataRow.Substring(0,dataRow.IndexOf('\t')));

			}
			else
			{
				string[] tArray = dataRow.Split('\t');
				m_Id = int.Parse(tArray[0]);
				m_Type = int.Parse(tArray[1]);
				m_UIModelId = int.Parse(tArray[2]);
				m_CharModelId = int.Parse(tArray[3]);
				m_WomanUIModelId = int.Parse(tArray[4]);
				m_WomanCharModelId = int.Parse(tArray[5]);
				// Only text that upper-cases to "TRUE" gives true, so "true" and "True" read as
				// true, while "1", "yes" or an empty cell read as false rather than failing.
				m_PlayTweenAnim = tArray[6].ToUpper().Equals("TRUE") ? true: false;

				mIsInit = true;
			}
		}
		
		public int GetId()
		{
			return this.Id;
		}

		bool mIsInit=false;
		void Init()
		{
		
			// Parses the same columns as Load's eager branch, so the boolean rule there applies in
			// delayed mode too.
			string[] tArray = this.dataRow.Split('\t');
			m_Type = int.Parse(tArray[1]);
			m_UIModelId = int.Parse(tArray[2]);
			m_CharModelId = int.Parse(tArray[3]);
			m_WomanUIModelId = int.Parse(tArray[4]);
			m_WomanCharModelId = int.Parse(tArray[5]);
			m_PlayTweenAnim = tArray[6].ToUpper().Equals("TRUE") ? true: false;

			this.mIsInit = true;
			this.dataRow = string.Empty;
		}
		
	}//end of class Tab_TipsPreview

	///<summary>
	///数据读取服务类，<see cref="ShareCacheStruct.IDataUnit">IDataUnit</see>
	///此数据类对应配置表为:<see cref="Data.Tab_TipsPreview">Tab_TipsPreview</see>	
	///</summary>
	public class Tab_TipsPreviewProvider : DataInstance<Tab_TipsPreview>
	{

	}
} //end of namespace
