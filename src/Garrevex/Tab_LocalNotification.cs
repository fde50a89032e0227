/*
 * Holds one local notification row: id, identifier string, two integer time columns and the popup
 * text, parsed from a tab-separated line. In delay mode Load parses only the id. The first read of
 * any other property runs Init, which parses the remaining four columns, sets mIsInit and clears
 * the stored line.
 */
using UnityEngine;
using System;

namespace Garrevex
{
	public class Tab_LocalNotification : IDataUnit
	{
        private int m_Id;       //id
        private string m_Indentifier;       //标识
        private int m_TimeType;       //时间类型
        private int m_TimeValue;       //时间值
        private string m_Notification;       //弹窗信息

		/// <summary>本地通知ID</summary>
		public int Id { get { return m_Id; } set { m_Id = value; } }

        /// <summary>标识</summary>
        public string Indentifier { get { if (!mIsInit) { Init(); }; return m_Indentifier; } set { m_Indentifier = value; } } 

        /// <summary>时间类型</summary>
        public int TimeType { get { if (!mIsInit) { Init(); }; return m_TimeType; } set { m_TimeType = value; } } 

        /// <summary>时间值</summary>
        public int TimeValue { get { if (!mIsInit) { Init(); }; return m_TimeValue; } set { m_TimeValue = value; } } 

        /// <summary>弹窗信息</summary>
        public string Notification { get { if (!mIsInit) { Init(); }; return m_Notification; } set { m_Notification = value; } } 

		/// <summary>
		/// Expects at least five columns. TimeType and TimeValue use int.Parse with the current
		/// culture, so non-numeric text there throws FormatException.
		/// </summary>
		public void Load(string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Everything before the first tab is the id; for "8\tkey\t..." it is 8. A line
                // without a tab makes Substring throw.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] fields = dataRow.Split('\t');
                m_Id = int.Parse(fields[0]);
                m_Indentifier = fields[1];
                m_TimeType = int.Parse(fields[2]);
                m_TimeValue = int.Parse(fields[3]);
                m_Notification = fields[4];

                mIsInit = true;
            }
		}

        public int GetId()
        {
            return Id;
        }

        string dataRow = string.Empty;
        /// <summary>
        /// Setters never set this flag, so in delay mode a value set before the first read is
        /// overwritten by Init.
        /// </summary>
        bool mIsInit = false;

        /// <summary>
        /// Same mapping as the eager branch of Load from field 1 onward. If Load never ran, the
        /// empty dataRow splits into one element and fields[1] throws.
        /// </summary>
        void Init()
        {
            string[] fields = dataRow.Split('\t');
            m_Indentifier = fields[1];
            m_TimeType = int.Parse(fields[2]);
            m_TimeValue = int.Parse(fields[3]);
            m_Notification = fields[4];

            mIsInit = true;
            dataRow = string.Empty;
        }
	}

	/// <summary>
	/// Binds DataInstance to the notification row type with no extra members.
	/// </summary>
	public class Tab_LocalNotificationProvider : DataInstance<Tab_LocalNotification>
	{
	}
}
