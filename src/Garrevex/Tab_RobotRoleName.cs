/*
 * Holds one 13-column tab-separated row: an Id, six text columns read into Surnname, MaleName,
 * FemaleName, PreSymbol, MidSymbol and PostSymbol, then six integer columns. Load parses the Id
 * immediately. The other columns are parsed right away or, when DataProvider.IsDelayLoad is set,
 * on the first read of any non-Id property, which calls Init. After that, every property reads its
 * cached field.
 */
using System;

namespace Garrevex
{
	public class Tab_RobotRoleName : IDataUnit
	{
		private int m_Id;
		/// <summary>
		///唯一ID
		/// </summary>
		public int Id
		{
			get
			{
				return m_Id;
			}
            set
            {
                m_Id = value;
            }
		}

		/// <summary>
		/// Text columns 1 to 6 are copied as they are, so an empty column yields an empty string
		/// rather than null.
		/// </summary>
		private string m_Surnname;
		/// <summary>
		///姓
		/// </summary>
		public string Surnname
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_Surnname;
			}
            set
            {
                m_Surnname = value;
            }
		}

		private string m_MaleName;
		/// <summary>
		///男名
		/// </summary>
		public string MaleName
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_MaleName;
			}
            set
            {
                m_MaleName = value;
            }
		}

		private string m_FemaleName;
		/// <summary>
		///女名
		/// </summary>
		public string FemaleName
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_FemaleName;
			}
            set
            {
                m_FemaleName = value;
            }
		}

		private string m_PreSymbol;
		/// <summary>
		///前缀符号
		/// </summary>
		public string PreSymbol
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_PreSymbol;
			}
            set
            {
                m_PreSymbol = value;
            }
		}

		private string m_MidSymbol;
		/// <summary>
		///中缀符号
		/// </summary>
		public string MidSymbol
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_MidSymbol;
			}
            set
            {
                m_MidSymbol = value;
            }
		}

		private string m_PostSymbol;
		/// <summary>
		///后缀符号
		/// </summary>
		public string PostSymbol
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_PostSymbol;
			}
            set
            {
                m_PostSymbol = value;
            }
		}

		/// <summary>
		/// Integer columns 7 to 12 appear in the same order as text columns 1 to 6, with
		/// SurnnameNum first and PostSymbolNum last. Any non-integer text in those columns makes
		/// parsing throw.
		/// </summary>
		private int m_SurnnameNum;
		/// <summary>
		///计数1
		/// </summary>
		public int SurnnameNum
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_SurnnameNum;
			}
            set
            {
                m_SurnnameNum = value;
            }
		}

		private int m_MaleNameNum;
		/// <summary>
		///计数2
		/// </summary>
		public int MaleNameNum
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_MaleNameNum;
			}
            set
            {
                m_MaleNameNum = value;
            }
		}

		private int m_FemaleNameNum;
		/// <summary>
		///计数3
		/// </summary>
		public int FemaleNameNum
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_FemaleNameNum;
			}
            set
            {
                m_FemaleNameNum = value;
            }
		}

		private int m_PreSymbolNum;
		/// <summary>
		///计数4
		/// </summary>
		public int PreSymbolNum
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_PreSymbolNum;
			}
            set
            {
                m_PreSymbolNum = value;
            }
		}

		private int m_MidSymbolNum;
		/// <summary>
		///计数5
		/// </summary>
		public int MidSymbolNum
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_MidSymbolNum;
			}
            set
            {
                m_MidSymbolNum = value;
            }
		}

		private int m_PostSymbolNum;
		/// <summary>
		///计数6
		/// </summary>
		public int PostSymbolNum
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_PostSymbolNum;
			}
            set
            {
                m_PostSymbolNum = value;
            }
		}

		private bool mIsInit;
		/// <summary>
		/// Raw row text, held only while parsing is deferred and emptied by Init.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// 解析一行数据，添加一行数据，没有调用初始化
		/// </summary>
		/// <param name="dataRow"></param>
		public void Load(string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The Id is read from the text before the first tab, so deferred rows still expose
                // their key. A row with no tab throws from Substring.
                this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // Splitting on tab keeps empty fields, so a row with blank text columns still has 13
            // entries and the indices stay aligned. Only the integer columns reject blanks.
            string[] cols = dataRow.Split('\t');

            this.m_Id = int.Parse(cols[0]);
			this.m_Surnname = cols[1];
			this.m_MaleName = cols[2];
			this.m_FemaleName = cols[3];
			this.m_PreSymbol = cols[4];
			this.m_MidSymbol = cols[5];
			this.m_PostSymbol = cols[6];
			this.m_SurnnameNum = int.Parse(cols[7]);
			this.m_MaleNameNum = int.Parse(cols[8]);
			this.m_FemaleNameNum = int.Parse(cols[9]);
			this.m_PreSymbolNum = int.Parse(cols[10]);
			this.m_MidSymbolNum = int.Parse(cols[11]);
			this.m_PostSymbolNum = int.Parse(cols[12]);
				
			mIsInit = true;
		}

		/// <summary>
		/// Uses the Id property, which never triggers Init, so identifying a row does not parse the
		/// rest of it.
		/// </summary>
		public int GetId()
		{
		    return Id;
		}

		/// <summary>
		/// Called at most once, from a getter. It requires Load to have stored a row first, because
		/// an empty dataRow splits to a single entry and cols[1] would throw.
		/// </summary>
		private void Init()
		{
			string[] cols = dataRow.Split('\t');

			this.m_Surnname = cols[1];
			this.m_MaleName = cols[2];
			this.m_FemaleName = cols[3];
			this.m_PreSymbol = cols[4];
			this.m_MidSymbol = cols[5];
			this.m_PostSymbol = cols[6];
			this.m_SurnnameNum = int.Parse(cols[7]);
			this.m_MaleNameNum = int.Parse(cols[8]);
			this.m_FemaleNameNum = int.Parse(cols[9]);
			this.m_PreSymbolNum = int.Parse(cols[10]);
			this.m_MidSymbolNum = int.Parse(cols[11]);
			this.m_PostSymbolNum = int.Parse(cols[12]);
			
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
