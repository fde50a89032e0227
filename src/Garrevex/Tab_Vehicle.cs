/*
 * Holds one tab-separated row of vehicle data as typed properties: integers, flags read from text,
 * and one float. Load reads DataProvider.IsDelayLoad: when set, it keeps the row and parses only
 * the leading Id; otherwise it parses all 11 columns immediately. While the row is unparsed, each
 * getter except Id calls Init to parse columns 1 to 10, set mIsInit and release the stored text.
 * Load must come first, because Init needs the stored row to have at least 11 columns.
 */
using System;
using System.Globalization;
// Auto Generated
namespace Garrevex
{
	/// <summary>
	/// auto generate code
	/// </summary>
	public class Tab_Vehicle : IDataUnit
	{
		///<summary>
        ///ID
        ///</summary>
        private int m_Id;
		/// <summary>
		/// Set on both Load paths, so GetId never triggers parsing.
		/// </summary>
		public int Id
		{
			get { return m_Id; }
			set { this.m_Id = value; }
		}
		///<summary>
        ///载具角色模型ID
        ///</summary>
        private int m_RoleBaseId;
		public int RoleBaseId
		{
            get 
            {
                // The first lazy read parses every column at once. A value set through a setter
                // before that read is overwritten by the row's value.
                if (!mIsInit)
                {
                    Init();
                }
                return m_RoleBaseId; 
            }
			set { this.m_RoleBaseId = value; }
		}
		///<summary>
        ///是否改变RoleBase里的属性
        ///</summary>
        private bool m_ModifyAttr;
		public bool ModifyAttr
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ModifyAttr; 
            }
			set { this.m_ModifyAttr = value; }
		}
		///<summary>
        ///是否在战斗状态下上载具
        ///</summary>
        private bool m_CanBattle;
		public bool CanBattle
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CanBattle; 
            }
			set { this.m_CanBattle = value; }
		}
		///<summary>
        ///ExistTime
        ///</summary>
        private int m_ExistTime;
		public int ExistTime
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ExistTime; 
            }
			set { this.m_ExistTime = value; }
		}
		///<summary>
        ///是否能飞行
        ///</summary>
        private bool m_CanFly;
		public bool CanFly
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CanFly; 
            }
			set { this.m_CanFly = value; }
		}
		///<summary>
        ///是否自行下载具
        ///</summary>
        private bool m_CanQuit;
		public bool CanQuit
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CanQuit; 
            }
			set { this.m_CanQuit = value; }
		}
		///<summary>
        ///ScriptId
        ///</summary>
        private int m_ScriptId;
		public int ScriptId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ScriptId; 
            }
			set { this.m_ScriptId = value; }
		}
		///<summary>
        ///相机X轴旋转角度
        ///</summary>
        private int m_CamXAngle;
		public int CamXAngle
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CamXAngle; 
            }
			set { this.m_CamXAngle = value; }
		}
		///<summary>
        ///相机Y轴旋转角度
        ///</summary>
        private int m_CamYAngel;
		public int CamYAngel
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CamYAngel; 
            }
			set { this.m_CamYAngel = value; }
		}
		///<summary>
        ///相机到角色的距离
        ///</summary>
        private float m_CamDis;
		public float CamDis
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CamDis; 
            }
			set { this.m_CamDis = value; }
		}

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For "101\t..." the text before the first tab is "101", so the Id becomes 101. A
                // row with no tab throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // A row with fewer than 11 columns throws IndexOutOfRangeException, and a non-integer
            // numeric column throws FormatException.
            string[] fields = dataRow.Split('\t');
            
			m_Id = int.Parse(fields[0]);
			m_RoleBaseId = int.Parse(fields[1]);
			// Flags never throw: "true", "True" and "TRUE" all give true after ToUpper, while "1",
			// "yes" or an empty cell give false.
			m_ModifyAttr = fields[2].ToUpper().Equals("TRUE");
			m_CanBattle = fields[3].ToUpper().Equals("TRUE");
			m_ExistTime = int.Parse(fields[4]);
			m_CanFly = fields[5].ToUpper().Equals("TRUE");
			m_CanQuit = fields[6].ToUpper().Equals("TRUE");
			m_ScriptId = int.Parse(fields[7]);
			m_CamXAngle = int.Parse(fields[8]);
			m_CamYAngel = int.Parse(fields[9]);
			// The invariant culture makes "2.5" parse as 2.5 whatever the current culture is. The
			// int.Parse calls above use the current culture.
			m_CamDis = float.Parse(fields[10], CultureInfo.InvariantCulture);
            // Stops the getters from calling Init, which would split an empty dataRow.
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        string dataRow = string.Empty;
        /// <summary>
        /// Becomes true after a full parse, either eager or lazy.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// 缓冲
        /// </summary>
        private void Init()
        {
            // Column 0 is left out because the delayed Load already parsed it into m_Id.
            string[] fields = dataRow.Split('\t');
            
            m_RoleBaseId = int.Parse(fields[1]);
            // Flags get the same case-insensitive comparison with "TRUE" as in the eager path, so
            // both modes read a cell the same way.
            m_ModifyAttr = fields[2].ToUpper().Equals("TRUE");
            m_CanBattle = fields[3].ToUpper().Equals("TRUE");
            m_ExistTime = int.Parse(fields[4]);
            m_CanFly = fields[5].ToUpper().Equals("TRUE");
            m_CanQuit = fields[6].ToUpper().Equals("TRUE");
            m_ScriptId = int.Parse(fields[7]);
            m_CamXAngle = int.Parse(fields[8]);
            m_CamYAngel = int.Parse(fields[9]);
            // Keeps the invariant culture so that lazy and eager parsing agree on the decimal
            // separator.
            m_CamDis = float.Parse(fields[10], CultureInfo.InvariantCulture);
            mIsInit = true;
            // Frees the stored row; mIsInit prevents Init from running on the now-empty string.
            dataRow = string.Empty;
        }
	}
}
