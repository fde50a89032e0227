/*
 * Holds one row of the face-kneading eyebrow table, parsed from a tab-separated line into typed
 * fields. Load takes one of two paths. Normally it parses every column at once. When
 * DataProvider.IsDelayLoad is set, it keeps the raw line and parses only the leading id, leaving
 * the rest to Init. Every property except Id calls Init on its first read while mIsInit is false,
 * so callers see the same values on either path. After a successful Init the stored line is
 * cleared and never parsed again.
 */
using UnityEngine;
using System;
using System.Globalization;

namespace Garrevex
{
	public class Tab_KneadFaceOfEyeBrow : IDataUnit
	{
        /// <summary>
        /// Id is the only column set on both load paths, so GetId can report it without forcing the
        /// rest of the row to parse.
        /// </summary>
        private int m_Id;       //id
        private int m_MenPai;       //门派(职业)
        private int m_Sex;       //性别
        /// <summary>
        /// Float columns are parsed with the invariant culture, so a value such as 0.5 must use a
        /// dot whatever the device locale; int columns use int.Parse with the current culture.
        /// </summary>
        private float m_EyeBrowOffX;       //眉样偏移值X
        private float m_EyeBrowOffY;       //眉样偏移值Y
        private float m_EyeBrowScaleX;       //眉样宽
        private float m_EyeBrowScaleY;       //眉样高
        private float m_EyeBrowXLimitMin;       //眉样宽范围下
        private float m_EyeBrowXLimitMax;       //眉样宽范围上
        private float m_EyeBrowYLimitMin;       //眉样高范围下
        private float m_EyeBrowYLimitMax;       //眉样高范围上
        private string m_EyeBrowResPath;       //资源ID
        private string m_EyeBrowIcon;       //图标

		/// <summary>id</summary>
		public int Id { get { return m_Id; } set { m_Id = value; } }

        /// <summary>门派(职业)</summary>
        public int MenPai { get { if (!mIsInit) { Init(); }; return m_MenPai; } set { m_MenPai = value; } } 

        /// <summary>性别</summary>
        public int Sex { get { if (!mIsInit) { Init(); }; return m_Sex; } set { m_Sex = value; } } 

        /// <summary>眉样偏移值X</summary>
        public float EyeBrowOffX { get { if (!mIsInit) { Init(); }; return m_EyeBrowOffX; } set { m_EyeBrowOffX = value; } } 

        /// <summary>眉样偏移值Y</summary>
        public float EyeBrowOffY { get { if (!mIsInit) { Init(); }; return m_EyeBrowOffY; } set { m_EyeBrowOffY = value; } } 

        /// <summary>眉样宽</summary>
        public float EyeBrowScaleX { get { if (!mIsInit) { Init(); }; return m_EyeBrowScaleX; } set { m_EyeBrowScaleX = value; } } 

        /// <summary>眉样高</summary>
        public float EyeBrowScaleY { get { if (!mIsInit) { Init(); }; return m_EyeBrowScaleY; } set { m_EyeBrowScaleY = value; } } 

        /// <summary>眉样宽范围下</summary>
        public float EyeBrowXLimitMin { get { if (!mIsInit) { Init(); }; return m_EyeBrowXLimitMin; } set { m_EyeBrowXLimitMin = value; } } 

        /// <summary>眉样宽范围上</summary>
        public float EyeBrowXLimitMax { get { if (!mIsInit) { Init(); }; return m_EyeBrowXLimitMax; } set { m_EyeBrowXLimitMax = value; } } 

        /// <summary>眉样高范围下</summary>
        public float EyeBrowYLimitMin { get { if (!mIsInit) { Init(); }; return m_EyeBrowYLimitMin; } set { m_EyeBrowYLimitMin = value; } } 

        /// <summary>眉样高范围上</summary>
        public float EyeBrowYLimitMax { get { if (!mIsInit) { Init(); }; return m_EyeBrowYLimitMax; } set { m_EyeBrowYLimitMax = value; } } 

        /// <summary>资源ID</summary>
        public string EyeBrowResPath { get { if (!mIsInit) { Init(); }; return m_EyeBrowResPath; } set { m_EyeBrowResPath = value; } } 

        /// <summary>图标</summary>
        public string EyeBrowIcon { get { if (!mIsInit) { Init(); }; return m_EyeBrowIcon; } set { m_EyeBrowIcon = value; } } 

		/// <summary>
		/// Expects columns in this order: id, MenPai, Sex, eight floats in fields 3 to 10, then the
		/// resource path and icon strings in 11 and 12. Extra columns past index 12 are ignored. A
		/// shorter row throws IndexOutOfRangeException, here on the eager path or at the first
		/// property read in delay mode.
		/// </summary>
		public void Load(string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For a row starting "15\t1\t", IndexOf returns 2 and "15" becomes the id. A row
                // with no tab gives IndexOf -1, and Substring then throws
                // ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] fields = dataRow.Split('\t');
                m_Id = int.Parse(fields[0]);
                m_MenPai = int.Parse(fields[1]);
                m_Sex = int.Parse(fields[2]);
                m_EyeBrowOffX = float.Parse(fields[3], CultureInfo.InvariantCulture);
                m_EyeBrowOffY = float.Parse(fields[4], CultureInfo.InvariantCulture);
                m_EyeBrowScaleX = float.Parse(fields[5], CultureInfo.InvariantCulture);
                m_EyeBrowScaleY = float.Parse(fields[6], CultureInfo.InvariantCulture);
                m_EyeBrowXLimitMin = float.Parse(fields[7], CultureInfo.InvariantCulture);
                m_EyeBrowXLimitMax = float.Parse(fields[8], CultureInfo.InvariantCulture);
                m_EyeBrowYLimitMin = float.Parse(fields[9], CultureInfo.InvariantCulture);
                m_EyeBrowYLimitMax = float.Parse(fields[10], CultureInfo.InvariantCulture);
                m_EyeBrowResPath = fields[11];
                m_EyeBrowIcon = fields[12];

                // Marking the row initialised stops the getters from calling Init, which would
                // split the empty dataRow and fail on fields[1].
                mIsInit = true;
            }
		}

        public int GetId()
        {
            return Id;
        }

        string dataRow = string.Empty;
        /// <summary>
        /// Only Load's eager branch and Init set this flag. The setters leave it false, so in delay
        /// mode a value assigned before any read is overwritten when the first read calls Init.
        /// </summary>
        bool mIsInit = false;

        /// <summary>
        /// Repeats the eager column mapping from Load except the id, which is already set. If Load
        /// was never called, dataRow is empty, Split yields one element and fields[1] throws.
        /// </summary>
        void Init()
        {
            string[] fields = dataRow.Split('\t');
            m_MenPai = int.Parse(fields[1]);
            m_Sex = int.Parse(fields[2]);
            m_EyeBrowOffX = float.Parse(fields[3], CultureInfo.InvariantCulture);
            m_EyeBrowOffY = float.Parse(fields[4], CultureInfo.InvariantCulture);
            m_EyeBrowScaleX = float.Parse(fields[5], CultureInfo.InvariantCulture);
            m_EyeBrowScaleY = float.Parse(fields[6], CultureInfo.InvariantCulture);
            m_EyeBrowXLimitMin = float.Parse(fields[7], CultureInfo.InvariantCulture);
            m_EyeBrowXLimitMax = float.Parse(fields[8], CultureInfo.InvariantCulture);
            m_EyeBrowYLimitMin = float.Parse(fields[9], CultureInfo.InvariantCulture);
            m_EyeBrowYLimitMax = float.Parse(fields[10], CultureInfo.InvariantCulture);
            m_EyeBrowResPath = fields[11];
            m_EyeBrowIcon = fields[12];

            mIsInit = true;
            // Drops the raw line once parsed; mIsInit keeps the now empty string from ever being
            // split again.
            dataRow = string.Empty;
        }
	}

	/// <summary>
	/// Binds DataInstance to this row type and adds no members of its own.
	/// </summary>
	public class Tab_KneadFaceOfEyeBrowProvider : DataInstance<Tab_KneadFaceOfEyeBrow>
	{
	}
}
