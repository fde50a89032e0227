/*
 * Holds one five-column tab-separated row: an integer Id followed by four text columns for the
 * channel id, app id, app key and server key. Load parses the Id at once. The text columns are
 * copied as they are, either immediately or, when DataProvider.IsDelayLoad is set, on the first
 * read of a text property, which calls Init.
 */
using System;

namespace Garrevex
{
	public class Tab_RebateChannelKey : IDataUnit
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

		private string m_ChannelId;
		/// <summary>
		///渠道返利ID
		/// </summary>
		public string ChannelId
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_ChannelId;
			}
            set
            {
                m_ChannelId = value;
            }
		}

		private string m_appId;
		/// <summary>
		///应用ID
		/// </summary>
		public string appId
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_appId;
			}
            set
            {
                m_appId = value;
            }
		}

		private string m_appKey;
		/// <summary>
		///应用密钥
		/// </summary>
		public string appKey
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_appKey;
			}
            set
            {
                m_appKey = value;
            }
		}

		private string m_serverKey;
		/// <summary>
		///服务器密钥
		/// </summary>
		public string serverKey
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_serverKey;
			}
            set
            {
                m_serverKey = value;
            }
		}

		private bool mIsInit;
		/// <summary>
		/// Holds the full row only while parsing is deferred. Init empties it, and it stays empty
		/// in immediate mode.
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
                this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // Only column 0 is numeric, so apart from a missing column the only parse failure is a
            // non-integer Id. The four text columns accept any content, including empty strings.
            string[] cols = dataRow.Split('\t');

            this.m_Id = int.Parse(cols[0]);
			this.m_ChannelId = cols[1];
			this.m_appId = cols[2];
			this.m_appKey = cols[3];
			this.m_serverKey = cols[4];
				
			mIsInit = true;
		}

		/// <summary>
		/// Returns the Id property, whose getter never calls Init, so this stays cheap in deferred
		/// mode.
		/// </summary>
		public int GetId()
		{
		    return Id;
		}

		private void Init()
		{
			string[] cols = dataRow.Split('\t');

			this.m_ChannelId = cols[1];
			this.m_appId = cols[2];
			this.m_appKey = cols[3];
			this.m_serverKey = cols[4];
			
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
