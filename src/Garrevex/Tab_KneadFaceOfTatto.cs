/*
 * Holds one row of the face-kneading tattoo table, parsed from a tab-separated line. Load parses
 * all columns, or in delay mode stores the line and parses only the id. In delay mode every other
 * property getter calls Init on first use, which fills the fields, sets mIsInit and clears the
 * stored line.
 */
using UnityEngine;
using System;
using System.Globalization;

namespace Garrevex
{
	public class Tab_KneadFaceOfTatto : IDataUnit
	{
        private int m_Id;       //id
        private int m_MenPai;       //门派(职业)
        private int m_Sex;       //性别
        /// <summary>
        /// The resource path is column 3, before the numeric columns. This differs from the eyebrow
        /// and lip rows, where the path comes after them.
        /// </summary>
        private string m_TattoResPath;       //资源ID
        private float m_TattoOffX;       //纹身偏移值X
        private float m_TattoOffY;       //纹身偏移值Y
        private float m_TattoXLimitMin;       //纹身宽范围下
        private float m_TattoXLimitMax;       //纹身宽范围上
        private float m_TattoYLimitMin;       //纹身高范围下
        private float m_TattoYLimitMax;       //纹身高范围上
        /// <summary>
        /// Scale width and height are the last floats, columns 10 and 11, after the four limit
        /// columns. The eyebrow row puts its scales before its limits.
        /// </summary>
        private float m_TattoScaleX;       //纹身宽
        private float m_TattoScaleY;       //纹身高
        private string m_TattoIcon;       //图标

		/// <summary>id</summary>
		public int Id { get { return m_Id; } set { m_Id = value; } }

        /// <summary>门派(职业)</summary>
        public int MenPai { get { if (!mIsInit) { Init(); }; return m_MenPai; } set { m_MenPai = value; } } 

        /// <summary>性别</summary>
        public int Sex { get { if (!mIsInit) { Init(); }; return m_Sex; } set { m_Sex = value; } } 

        /// <summary>资源ID</summary>
        public string TattoResPath { get { if (!mIsInit) { Init(); }; return m_TattoResPath; } set { m_TattoResPath = value; } } 

        /// <summary>纹身偏移值X</summary>
        public float TattoOffX { get { if (!mIsInit) { Init(); }; return m_TattoOffX; } set { m_TattoOffX = value; } } 

        /// <summary>纹身偏移值Y</summary>
        public float TattoOffY { get { if (!mIsInit) { Init(); }; return m_TattoOffY; } set { m_TattoOffY = value; } } 

        /// <summary>纹身宽范围下</summary>
        public float TattoXLimitMin { get { if (!mIsInit) { Init(); }; return m_TattoXLimitMin; } set { m_TattoXLimitMin = value; } } 

        /// <summary>纹身宽范围上</summary>
        public float TattoXLimitMax { get { if (!mIsInit) { Init(); }; return m_TattoXLimitMax; } set { m_TattoXLimitMax = value; } } 

        /// <summary>纹身高范围下</summary>
        public float TattoYLimitMin { get { if (!mIsInit) { Init(); }; return m_TattoYLimitMin; } set { m_TattoYLimitMin = value; } } 

        /// <summary>纹身高范围上</summary>
        public float TattoYLimitMax { get { if (!mIsInit) { Init(); }; return m_TattoYLimitMax; } set { m_TattoYLimitMax = value; } } 

        /// <summary>纹身宽</summary>
        public float TattoScaleX { get { if (!mIsInit) { Init(); }; return m_TattoScaleX; } set { m_TattoScaleX = value; } } 

        /// <summary>纹身高</summary>
        public float TattoScaleY { get { if (!mIsInit) { Init(); }; return m_TattoScaleY; } set { m_TattoScaleY = value; } } 

        /// <summary>图标</summary>
        public string TattoIcon { get { if (!mIsInit) { Init(); }; return m_TattoIcon; } set { m_TattoIcon = value; } } 

		/// <summary>
		/// Expects 13 columns: id, MenPai, Sex, resource path, eight floats in 4 to 11, and the
		/// icon in 12. Floats use the invariant culture, so decimals need a dot.
		/// </summary>
		public void Load(string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For "301\t2\t..." the first tab is at index 3 and the id becomes 301. A line
                // with no tab makes Substring throw.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] fields = dataRow.Split('\t');
                m_Id = int.Parse(fields[0]);
                m_MenPai = int.Parse(fields[1]);
                m_Sex = int.Parse(fields[2]);
                m_TattoResPath = fields[3];
                m_TattoOffX = float.Parse(fields[4], CultureInfo.InvariantCulture);
                m_TattoOffY = float.Parse(fields[5], CultureInfo.InvariantCulture);
                m_TattoXLimitMin = float.Parse(fields[6], CultureInfo.InvariantCulture);
                m_TattoXLimitMax = float.Parse(fields[7], CultureInfo.InvariantCulture);
                m_TattoYLimitMin = float.Parse(fields[8], CultureInfo.InvariantCulture);
                m_TattoYLimitMax = float.Parse(fields[9], CultureInfo.InvariantCulture);
                m_TattoScaleX = float.Parse(fields[10], CultureInfo.InvariantCulture);
                m_TattoScaleY = float.Parse(fields[11], CultureInfo.InvariantCulture);
                m_TattoIcon = fields[12];

                // Prevents the getters from running Init on the empty dataRow, which would throw
                // at fields[1].
                mIsInit = true;
            }
		}

        public int GetId()
        {
            return Id;
        }

        string dataRow = string.Empty;
        /// <summary>
        /// The setters leave this false, so in delay mode the first read still runs Init and
        /// overwrites any value set earlier.
        /// </summary>
        bool mIsInit = false;

        /// <summary>
        /// Uses the same column positions as the eager branch of Load. A change to one mapping must
        /// be repeated in the other, or the two load modes will disagree.
        /// </summary>
        void Init()
        {
            string[] fields = dataRow.Split('\t');
            m_MenPai = int.Parse(fields[1]);
            m_Sex = int.Parse(fields[2]);
            m_TattoResPath = fields[3];
            m_TattoOffX = float.Parse(fields[4], CultureInfo.InvariantCulture);
            m_TattoOffY = float.Parse(fields[5], CultureInfo.InvariantCulture);
            m_TattoXLimitMin = float.Parse(fields[6], CultureInfo.InvariantCulture);
            m_TattoXLimitMax = float.Parse(fields[7], CultureInfo.InvariantCulture);
            m_TattoYLimitMin = float.Parse(fields[8], CultureInfo.InvariantCulture);
            m_TattoYLimitMax = float.Parse(fields[9], CultureInfo.InvariantCulture);
            m_TattoScaleX = float.Parse(fields[10], CultureInfo.InvariantCulture);
            m_TattoScaleY = float.Parse(fields[11], CultureInfo.InvariantCulture);
            m_TattoIcon = fields[12];

            mIsInit = true;
            // The line is freed once parsed; the flag above stops a second Init.
            dataRow = string.Empty;
        }
	}

	/// <summary>
	/// Binds DataInstance to the tattoo row type with no members of its own.
	/// </summary>
	public class Tab_KneadFaceOfTattoProvider : DataInstance<Tab_KneadFaceOfTatto>
	{
	}
}
