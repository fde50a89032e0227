/*
 * Holds one row of the face-kneading lip table, parsed from a tab-separated line. Load either
 * parses every column or, in delay mode, stores the line and parses only the id. In delay mode the
 * first read of any other property triggers Init, which fills the fields, sets mIsInit and clears
 * the stored line.
 */
using UnityEngine;
using System;
using System.Globalization;

namespace Garrevex
{
	public class Tab_KneadFaceOfLip : IDataUnit
	{
        private int m_Id;       //id
        private int m_MenPai;       //门派(职业)
        private int m_Sex;       //性别
        /// <summary>
        /// The six float columns use the invariant culture, so decimals need a dot regardless of
        /// locale.
        /// </summary>
        private float m_LipOffX;       //嘴样偏移值X
        private float m_LipOffY;       //嘴样偏移值Y
        private float m_LipXLimitMin;       //嘴样宽范围下
        private float m_LipXLimitMax;       //嘴样宽范围上
        private float m_LipYLimitMin;       //嘴样高范围下
        private float m_LipYLimitMax;       //嘴样高范围上
        private string m_LipResPath;       //资源ID
        private string m_LipIcon;       //图标

		/// <summary>id</summary>
		public int Id { get { return m_Id; } set { m_Id = value; } }

        /// <summary>门派(职业)</summary>
        public int MenPai { get { if (!mIsInit) { Init(); }; return m_MenPai; } set { m_MenPai = value; } } 

        /// <summary>性别</summary>
        public int Sex { get { if (!mIsInit) { Init(); }; return m_Sex; } set { m_Sex = value; } } 

        /// <summary>嘴样偏移值X</summary>
        public float LipOffX { get { if (!mIsInit) { Init(); }; return m_LipOffX; } set { m_LipOffX = value; } } 

        /// <summary>嘴样偏移值Y</summary>
        public float LipOffY { get { if (!mIsInit) { Init(); }; return m_LipOffY; } set { m_LipOffY = value; } } 

        /// <summary>嘴样宽范围下</summary>
        public float LipXLimitMin { get { if (!mIsInit) { Init(); }; return m_LipXLimitMin; } set { m_LipXLimitMin = value; } } 

        /// <summary>嘴样宽范围上</summary>
        public float LipXLimitMax { get { if (!mIsInit) { Init(); }; return m_LipXLimitMax; } set { m_LipXLimitMax = value; } } 

        /// <summary>嘴样高范围下</summary>
        public float LipYLimitMin { get { if (!mIsInit) { Init(); }; return m_LipYLimitMin; } set { m_LipYLimitMin = value; } } 

        /// <summary>嘴样高范围上</summary>
        public float LipYLimitMax { get { if (!mIsInit) { Init(); }; return m_LipYLimitMax; } set { m_LipYLimitMax = value; } } 

        /// <summary>资源ID</summary>
        public string LipResPath { get { if (!mIsInit) { Init(); }; return m_LipResPath; } set { m_LipResPath = value; } } 

        /// <summary>图标</summary>
        public string LipIcon { get { if (!mIsInit) { Init(); }; return m_LipIcon; } set { m_LipIcon = value; } } 

		/// <summary>
		/// Column order is id, MenPai, Sex, six floats in fields 3 to 8, then the resource path and
		/// icon in 9 and 10. This is two fewer than the eyebrow row because there are no scale
		/// columns. Any row with fewer than 11 columns throws on field access.
		/// </summary>
		public void Load(string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed, so for "42\t..." the id is 42. A
                // line without a tab makes Substring throw on the -1 length.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] fields = dataRow.Split('\t');
                m_Id = int.Parse(fields[0]);
                m_MenPai = int.Parse(fields[1]);
                m_Sex = int.Parse(fields[2]);
                m_LipOffX = float.Parse(fields[3], CultureInfo.InvariantCulture);
                m_LipOffY = float.Parse(fields[4], CultureInfo.InvariantCulture);
                m_LipXLimitMin = float.Parse(fields[5], CultureInfo.InvariantCulture);
                m_LipXLimitMax = float.Parse(fields[6], CultureInfo.InvariantCulture);
                m_LipYLimitMin = float.Parse(fields[7], CultureInfo.InvariantCulture);
                m_LipYLimitMax = float.Parse(fields[8], CultureInfo.InvariantCulture);
                m_LipResPath = fields[9];
                m_LipIcon = fields[10];

                // Without this flag the getters would call Init on an empty dataRow and fail at
                // fields[1].
                mIsInit = true;
            }
		}

        public int GetId()
        {
            return Id;
        }

        string dataRow = string.Empty;
        /// <summary>
        /// Setters never set this flag, so in delay mode a value assigned before the first read is
        /// replaced by the parsed column when Init runs.
        /// </summary>
        bool mIsInit = false;

        /// <summary>
        /// Mirrors the eager branch of Load from field 1 onward, because the id was already parsed.
        /// </summary>
        void Init()
        {
            string[] fields = dataRow.Split('\t');
            m_MenPai = int.Parse(fields[1]);
            m_Sex = int.Parse(fields[2]);
            m_LipOffX = float.Parse(fields[3], CultureInfo.InvariantCulture);
            m_LipOffY = float.Parse(fields[4], CultureInfo.InvariantCulture);
            m_LipXLimitMin = float.Parse(fields[5], CultureInfo.InvariantCulture);
            m_LipXLimitMax = float.Parse(fields[6], CultureInfo.InvariantCulture);
            m_LipYLimitMin = float.Parse(fields[7], CultureInfo.InvariantCulture);
            m_LipYLimitMax = float.Parse(fields[8], CultureInfo.InvariantCulture);
            m_LipResPath = fields[9];
            m_LipIcon = fields[10];

            mIsInit = true;
            // Clearing the line releases it; the flag set just above keeps Init from running
            // again.
            dataRow = string.Empty;
        }
	}

	/// <summary>
	/// Binds DataInstance to the lip row type with no extra members.
	/// </summary>
	public class Tab_KneadFaceOfLipProvider : DataInstance<Tab_KneadFaceOfLip>
	{
	}
}
