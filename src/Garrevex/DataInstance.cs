using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// The rows of one table, one shared instance per row type: filled by DataProvider from the
    /// table's text, one row a line, and looked up by id.
    /// </summary>
    public class DataInstance<T> where T : IDataUnit, new()
    {
        private static DataInstance<T> _Instance;

        private readonly Dictionary<int, T> m_Data = new Dictionary<int, T>();

        private readonly List<T> m_ListData = new List<T>();

        public static DataInstance<T> Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DataInstance<T>();
                }
                if (DataProvider.OnCollectDataType != null)
                {
                    DataProvider.OnCollectDataType(typeof(T));
                }
                return _Instance;
            }
        }

        /// <summary>
        /// The rows in the order of the table text; rebuilt from the id map when a caller has
        /// changed that map through GetData.
        /// </summary>
        public List<T> ListData
        {
            get
            {
                if (m_ListData.Count != m_Data.Count)
                {
                    m_ListData.Clear();
                    m_ListData.AddRange(m_Data.Values);
                }
                return m_ListData;
            }
        }

        public Dictionary<int, T> GetData()
        {
            return m_Data;
        }

        /// <summary>
        /// The row with this id, or null; a miss is reported through DataProvider.OnInvaildDataEvent
        /// with the table's row count.
        /// </summary>
        public T GetDataById(int id)
        {
            T data;
            if (m_Data.TryGetValue(id, out data))
            {
                return data;
            }
            if (DataProvider.OnInvaildDataEvent != null)
            {
                DataProvider.OnInvaildDataEvent(typeof(T), id, m_Data.Count);
            }
            return default(T);
        }

        /// <summary>
        /// GetDataById for callers that also name where the lookup comes from; the miss report
        /// carries the row type and id, which already tell the table and row.
        /// </summary>
        public T GetDataById(int id, string strFrom)
        {
            return GetDataById(id);
        }

        /// <summary>
        /// Adds every non-blank line of the text as a row; a later row with the same id replaces
        /// the earlier one.
        /// </summary>
        public void Load(string text)
        {
            string[] lines = text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].TrimEnd('\r');
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                T row = new T();
                row.Load(line);
                int id = row.GetId();
                T old;
                if (m_Data.TryGetValue(id, out old))
                {
                    int index = m_ListData.IndexOf(old);
                    if (index >= 0)
                    {
                        m_ListData[index] = row;
                    }
                }
                else
                {
                    m_ListData.Add(row);
                }
                m_Data[id] = row;
            }
        }
    }
}
