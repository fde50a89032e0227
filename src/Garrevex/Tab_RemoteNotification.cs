/*
 * Holds one nine-column tab-separated row describing a notification entry: a name, two flags, a
 * trigger type, a first trigger time offset, a trigger parameter, a time-to-live value and the
 * notification text. Load parses the ID and then, unless DataProvider.IsDelayLoad defers it, the
 * remaining columns. In deferred mode, the first read of any property other than ID makes Init
 * parse them from the kept row.
 */
using System;

namespace Garrevex
{
	public class Tab_RemoteNotification : IDataUnit
	{
		private int m_ID;
		/// <summary>
		///ID
		/// </summary>
		public int ID
		{
			get
			{
				return m_ID;
			}
            set
            {
                m_ID = value;
            }
		}

		private string m_Name;
		/// <summary>
		///名称
		/// </summary>
		public string Name
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_Name;
			}
            set
            {
                m_Name = value;
            }
		}

		/// <summary>
		/// True only when column 2 upper-cases to TRUE, so true, True and TRUE all give true. The
		/// values 1 or yes, an empty column, or any other text give false without throwing.
		/// </summary>
		private bool m_IsOpen;
		/// <summary>
		///是否开启
		/// </summary>
		public bool IsOpen
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_IsOpen;
			}
            set
            {
                m_IsOpen = value;
            }
		}

		private bool m_IsPublic;
		/// <summary>
		///是否公测消除
		/// </summary>
		public bool IsPublic
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_IsPublic;
			}
            set
            {
                m_IsPublic = value;
            }
		}

		private int m_TriggerType;
		/// <summary>
		///触发类型
		/// </summary>
		public int TriggerType
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_TriggerType;
			}
            set
            {
                m_TriggerType = value;
            }
		}

		private int m_TriggerTime;
		/// <summary>
		///首次触发时差
		/// </summary>
		public int TriggerTime
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_TriggerTime;
			}
            set
            {
                m_TriggerTime = value;
            }
		}

		/// <summary>
		/// Kept as raw text with no parsing, so its format is left to whatever reads it.
		/// </summary>
		private string m_TriggerParam;
		/// <summary>
		///触发参数
		/// </summary>
		public string TriggerParam
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_TriggerParam;
			}
            set
            {
                m_TriggerParam = value;
            }
		}

		private int m_TimeToLive;
		/// <summary>
		///提醒时差
		/// </summary>
		public int TimeToLive
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_TimeToLive;
			}
            set
            {
                m_TimeToLive = value;
            }
		}

		private string m_Notification;
		/// <summary>
		///提醒内容
		/// </summary>
		public string Notification
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_Notification;
			}
            set
            {
                m_Notification = value;
            }
		}

		private bool mIsInit;
		/// <summary>
		/// Keeps the whole row only in deferred mode so that Init can split it later; it is cleared
		/// after Init runs.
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
                this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // A row needs at least nine columns, since fewer makes the cols[8] read throw. A
            // non-integer in column 0, 4, 5 or 7 throws from int.Parse.
            string[] cols = dataRow.Split('\t');

            this.m_ID = int.Parse(cols[0]);
			this.m_Name = cols[1];
			this.m_IsOpen = cols[2].ToUpper().Equals("TRUE");
			this.m_IsPublic = cols[3].ToUpper().Equals("TRUE");
			this.m_TriggerType = int.Parse(cols[4]);
			this.m_TriggerTime = int.Parse(cols[5]);
			this.m_TriggerParam = cols[6];
			this.m_TimeToLive = int.Parse(cols[7]);
			this.m_Notification = cols[8];
				
			mIsInit = true;
		}

		public int GetId()
		{
		    return ID;
		}

		/// <summary>
		/// Parses the same columns 1 to 8 as the immediate path in Load. The two must change
		/// together, or deferred and immediate loading will give different values.
		/// </summary>
		private void Init()
		{
			string[] cols = dataRow.Split('\t');

			this.m_Name = cols[1];
			this.m_IsOpen = cols[2].ToUpper().Equals("TRUE");
			this.m_IsPublic = cols[3].ToUpper().Equals("TRUE");
			this.m_TriggerType = int.Parse(cols[4]);
			this.m_TriggerTime = int.Parse(cols[5]);
			this.m_TriggerParam = cols[6];
			this.m_TimeToLive = int.Parse(cols[7]);
			this.m_Notification = cols[8];
			
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
