/*
 * Holds one 25-column tab-separated row whose integer key is WorldId; the other columns are mixed
 * strings, ints and one long. Load parses the whole row unless DataProvider.IsDelayLoad is set. In
 * delay mode Load reads only the key and stores the row text. The first getter of any other
 * property then calls Init, which parses every remaining column at once, sets mIsInit and clears
 * the stored text. The column-to-field mapping is written twice, once in Load and once in Init,
 * and the two copies must stay identical.
 */
using System;

namespace Garrevex
{
    public class Tab_ServerConfigList : IDataUnit
    {
        /// <summary>
        /// Key from column 0, filled in both load modes. GetId returns it, and its getter skips
        /// Init.
        /// </summary>
        private int m_WorldId;
        public int WorldId
        {
            get
            {
                return m_WorldId;
            }
            set
            {
                m_WorldId = value;
            }
        }
        
        private string m_InternelIp;
        public string InternelIp
        {
            // Every non-key getter parses the stored row on first use. Any one of them fills all
            // fields at once, so later getters find mIsInit already set.
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_InternelIp;
            }
            // Setters write only the backing field and leave mIsInit alone. In delay mode, a value
            // set before the first get is replaced when that get runs Init.
            set
            {
                m_InternelIp = value;
            }
        }
        
        private string m_ExternalIp;
        public string ExternalIp
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_ExternalIp;
            }
            set
            {
                m_ExternalIp = value;
            }
        }
        
        /// <summary>
        /// Column 3. This and the other int.Parse calls use the current culture, while float
        /// parsing in this library passes the invariant culture.
        /// </summary>
        private int m_PortForClient;
        public int PortForClient
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_PortForClient;
            }
            set
            {
                m_PortForClient = value;
            }
        }
        
        private string m_DbHost;
        public string DbHost
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_DbHost;
            }
            set
            {
                m_DbHost = value;
            }
        }
        
        private int m_DbPort;
        public int DbPort
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_DbPort;
            }
            set
            {
                m_DbPort = value;
            }
        }
        
        private string m_DbUser;
        public string DbUser
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_DbUser;
            }
            set
            {
                m_DbUser = value;
            }
        }
        
        private string m_DbPassword;
        public string DbPassword
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_DbPassword;
            }
            set
            {
                m_DbPassword = value;
            }
        }
        
        private string m_DbName;
        public string DbName
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_DbName;
            }
            set
            {
                m_DbName = value;
            }
        }
        
        private int m_OpenTime;
        public int OpenTime
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_OpenTime;
            }
            set
            {
                m_OpenTime = value;
            }
        }
        
        private int m_EnableMem;
        public int EnableMem
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_EnableMem;
            }
            set
            {
                m_EnableMem = value;
            }
        }
        
        private int m_EnableGM;
        public int EnableGM
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_EnableGM;
            }
            set
            {
                m_EnableGM = value;
            }
        }
        
        private int m_PreloadChar;
        public int PreloadChar
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_PreloadChar;
            }
            set
            {
                m_PreloadChar = value;
            }
        }
        
        private string m_ServerName;
        public string ServerName
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_ServerName;
            }
            set
            {
                m_ServerName = value;
            }
        }
        
        private string m_PlatformId;
        public string PlatformId
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_PlatformId;
            }
            set
            {
                m_PlatformId = value;
            }
        }
        
        private string m_PlatformName;
        public string PlatformName
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_PlatformName;
            }
            set
            {
                m_PlatformName = value;
            }
        }
        
        private string m_WorldServerHost;
        public string WorldServerHost
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_WorldServerHost;
            }
            set
            {
                m_WorldServerHost = value;
            }
        }
        
        private int m_NextMatchTime;
        public int NextMatchTime
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_NextMatchTime;
            }
            set
            {
                m_NextMatchTime = value;
            }
        }
        
        /// <summary>
        /// The only 64-bit column (18). A value such as 3000000000 parses here but would overflow
        /// any of the int columns.
        /// </summary>
        private long m_MergeServerActTime;
        public long MergeServerActTime
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_MergeServerActTime;
            }
            set
            {
                m_MergeServerActTime = value;
            }
        }
        
        private int m_MergeServerTimes;
        public int MergeServerTimes
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_MergeServerTimes;
            }
            set
            {
                m_MergeServerTimes = value;
            }
        }
        
        private string m_ShenYuServerHost;
        public string ShenYuServerHost
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_ShenYuServerHost;
            }
            set
            {
                m_ShenYuServerHost = value;
            }
        }
        
        private int m_ShenYuMatchTime;
        public int ShenYuMatchTime
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_ShenYuMatchTime;
            }
            set
            {
                m_ShenYuMatchTime = value;
            }
        }
        
        private int m_ShenYuLevel;
        public int ShenYuLevel
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_ShenYuLevel;
            }
            set
            {
                m_ShenYuLevel = value;
            }
        }
        
        private int m_ShenYuCamp;
        public int ShenYuCamp
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_ShenYuCamp;
            }
            set
            {
                m_ShenYuCamp = value;
            }
        }
        
        private int m_ShenYuOpen;
        public int ShenYuOpen
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_ShenYuOpen;
            }
            set
            {
                m_ShenYuOpen = value;
            }
        }
        
        /// <summary>
        /// Stays false until an eager Load finishes or Init runs; it gates every non-key getter.
        /// </summary>
        private bool mIsInit = false;
        public void Load(string dataRow)
        {
            // Delayed path: only the key is parsed now, and the rest waits for the first getter.
            if(DataProvider.IsDelayLoad) 
			{
                this.dataRow = dataRow;

                // The key is the text before the first tab. In delay mode the row therefore needs
                // at least one tab, or Substring(0, -1) throws ArgumentOutOfRangeException.
                int tab = dataRow.IndexOf('\t');
				m_WorldId = int.Parse(dataRow.Substring(0, tab));

                return;
			}
            // The eager path needs at least 25 columns (0 to 24). With fewer, an index access
            // throws IndexOutOfRangeException, and a non-numeric integer column throws
            // FormatException.
            string[] cols = dataRow.Split('\t');
            
            m_WorldId = int.Parse(cols[0]);
            
            // String columns are kept as the raw split text, untrimmed. An empty cell between two
            // tabs becomes an empty string, not null.
            m_InternelIp = cols[1];
            
            m_ExternalIp = cols[2];
            
            m_PortForClient = int.Parse(cols[3]);
            
            m_DbHost = cols[4];
            
            m_DbPort = int.Parse(cols[5]);
            
            m_DbUser = cols[6];
            
            m_DbPassword = cols[7];
            
            m_DbName = cols[8];
            
            m_OpenTime = int.Parse(cols[9]);
            
            m_EnableMem = int.Parse(cols[10]);
            
            m_EnableGM = int.Parse(cols[11]);
            
            m_PreloadChar = int.Parse(cols[12]);
            
            m_ServerName = cols[13];
            
            m_PlatformId = cols[14];
            
            m_PlatformName = cols[15];
            
            m_WorldServerHost = cols[16];
            
            m_NextMatchTime = int.Parse(cols[17]);
            
            // Parsed with long.Parse to match the 64-bit field.
            m_MergeServerActTime = long.Parse(cols[18]);
            
            m_MergeServerTimes = int.Parse(cols[19]);
            
            m_ShenYuServerHost = cols[20];
            
            m_ShenYuMatchTime = int.Parse(cols[21]);
            
            m_ShenYuLevel = int.Parse(cols[22]);
            
            m_ShenYuCamp = int.Parse(cols[23]);
            
            m_ShenYuOpen = int.Parse(cols[24]);
            

            // Marks the instance complete, so no getter will call Init for it.
            mIsInit = true;
        }

        /// <summary>
        /// Uses WorldId, whose getter does not trigger Init, so reading the key leaves a delayed
        /// row unparsed.
        /// </summary>
        public int GetId()
        {
            return this.WorldId;
        }
        
        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init. The eager path never
        /// writes it.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// Repeats the eager column mapping but skips column 0, which Load already parsed. A change
        /// to the column layout must be made in both places.
        /// </summary>
        private void Init()
        {
            // Splits the whole stored row again, because delayed Load cut out only the key.
            string[] cols = dataRow.Split('\t');
            
            m_InternelIp = cols[1];
            
            m_ExternalIp = cols[2];
            
            m_PortForClient = int.Parse(cols[3]);
            
            m_DbHost = cols[4];
            
            m_DbPort = int.Parse(cols[5]);
            
            m_DbUser = cols[6];
            
            m_DbPassword = cols[7];
            
            m_DbName = cols[8];
            
            m_OpenTime = int.Parse(cols[9]);
            
            m_EnableMem = int.Parse(cols[10]);
            
            m_EnableGM = int.Parse(cols[11]);
            
            m_PreloadChar = int.Parse(cols[12]);
            
            m_ServerName = cols[13];
            
            m_PlatformId = cols[14];
            
            m_PlatformName = cols[15];
            
            m_WorldServerHost = cols[16];
            
            m_NextMatchTime = int.Parse(cols[17]);
            
            m_MergeServerActTime = long.Parse(cols[18]);
            
            m_MergeServerTimes = int.Parse(cols[19]);
            
            m_ShenYuServerHost = cols[20];
            
            m_ShenYuMatchTime = int.Parse(cols[21]);
            
            m_ShenYuLevel = int.Parse(cols[22]);
            
            m_ShenYuCamp = int.Parse(cols[23]);
            
            m_ShenYuOpen = int.Parse(cols[24]);
            
            // Set before the row is cleared, so later getters return the cached fields instead of
            // splitting again.
            mIsInit = true;
            // Drops the row text once every column has been copied into fields.
            dataRow = string.Empty;
        }
    }
}
