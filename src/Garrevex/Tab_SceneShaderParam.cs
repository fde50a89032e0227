/*
 * Holds one row of a tab-separated scene shader table: an integer ID in the first cell, then
 * twenty-two float, int and bool cells. These cover diffuse, final, shadow, fog, fake light
 * direction, probe and day and night colour settings. Load either parses every cell at once or,
 * when DataProvider.IsDelayLoad is set, keeps the raw row and parses only the ID. In the delayed
 * case, the first read of any other property calls Init, which parses the stored row, sets mIsInit
 * and drops the row text. Load must run before any non-ID property is read, and the cell order in
 * the row must match the parse order exactly.
 */
using System;
using System.Globalization;
namespace Garrevex
{
    /// <summary>
    /// 这个类是根据模板生成的,注意不要随意修改.
    /// </summary>
    public class Tab_SceneShaderParam : IDataUnit
    {
        /// <summary>
        /// ID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            // The ID getter never calls Init, because both branches of Load fill m_ID, so a lookup
            // by key never forces the rest of the row to be parsed.
            get { return m_ID; }
            set { m_ID = value; }
        }


        /// <summary>
        /// 池1漫反射强度
        /// </summary>
        private float m_FirstDiffusePower;

        /// <summary>
        /// 池1漫反射强度
        /// </summary>
        public float FirstDiffusePower
        {
            // Every data getter follows the same lazy pattern. On the first read in delay-load
            // mode, mIsInit is false and Init parses the saved row into all fields at once, not
            // just this one. Later reads return the cached values without touching the text again.
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_FirstDiffusePower;
            }
            set { m_FirstDiffusePower = value; }
        }


        /// <summary>
        /// 池2漫反射强度
        /// </summary>
        private float m_SecondDiffusePower;

        /// <summary>
        /// 池2漫反射强度
        /// </summary>
        public float SecondDiffusePower
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_SecondDiffusePower;
            }
            set { m_SecondDiffusePower = value; }
        }


        /// <summary>
        /// 池1最终色调
        /// </summary>
        private float m_FirstFinalPower;

        /// <summary>
        /// 池1最终色调
        /// </summary>
        public float FirstFinalPower
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_FirstFinalPower;
            }
            set { m_FirstFinalPower = value; }
        }


        /// <summary>
        /// 池2最终色调
        /// </summary>
        private float m_SecondFinalPower;

        /// <summary>
        /// 池2最终色调
        /// </summary>
        public float SecondFinalPower
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_SecondFinalPower;
            }
            set { m_SecondFinalPower = value; }
        }


        /// <summary>
        /// 池1阴影强度
        /// </summary>
        private float m_FirstShadowFactor;

        /// <summary>
        /// 池1阴影强度
        /// </summary>
        public float FirstShadowFactor
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_FirstShadowFactor;
            }
            set { m_FirstShadowFactor = value; }
        }


        /// <summary>
        /// 池2阴影强度
        /// </summary>
        private float m_SecondShadowFactor;

        /// <summary>
        /// 池2阴影强度
        /// </summary>
        public float SecondShadowFactor
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_SecondShadowFactor;
            }
            set { m_SecondShadowFactor = value; }
        }


        /// <summary>
        /// 雾开始距离
        /// </summary>
        private float m_FogStart;

        /// <summary>
        /// 雾开始距离
        /// </summary>
        public float FogStart
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_FogStart;
            }
            set { m_FogStart = value; }
        }


        /// <summary>
        /// 雾结束距离
        /// </summary>
        private float m_FogEnd;

        /// <summary>
        /// 雾结束距离
        /// </summary>
        public float FogEnd
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_FogEnd;
            }
            set { m_FogEnd = value; }
        }


        /// <summary>
        /// 雾范围强度
        /// </summary>
        private float m_FogHightPower;

        /// <summary>
        /// 雾范围强度
        /// </summary>
        public float FogHightPower
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_FogHightPower;
            }
            set { m_FogHightPower = value; }
        }


        /// <summary>
        /// 假光源方向 X
        /// </summary>
        private float m_FakeLightDirX;

        /// <summary>
        /// 假光源方向 X
        /// </summary>
        public float FakeLightDirX
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_FakeLightDirX;
            }
            set { m_FakeLightDirX = value; }
        }


        /// <summary>
        /// 假光源方向 Y
        /// </summary>
        private float m_FakeLightDirY;

        /// <summary>
        /// 假光源方向 Y
        /// </summary>
        public float FakeLightDirY
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_FakeLightDirY;
            }
            set { m_FakeLightDirY = value; }
        }


        /// <summary>
        /// 假光源方向 Z
        /// </summary>
        private float m_FakeLightDirZ;

        /// <summary>
        /// 假光源方向 Z
        /// </summary>
        public float FakeLightDirZ
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_FakeLightDirZ;
            }
            set { m_FakeLightDirZ = value; }
        }


        /// <summary>
        /// 反射探针纹理
        /// </summary>
        private int m_Ambient;

        /// <summary>
        /// 反射探针纹理
        /// </summary>
        public int Ambient
        {
            // Unlike its float neighbours, this value comes from int.Parse, so its cell must hold
            // a whole number; text such as 2.0 makes the parse throw.
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Ambient;
            }
            set { m_Ambient = value; }
        }


        /// <summary>
        /// 雾最低下限
        /// </summary>
        private float m_FogLowLimit;

        /// <summary>
        /// 雾最低下限
        /// </summary>
        public float FogLowLimit
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_FogLowLimit;
            }
            set { m_FogLowLimit = value; }
        }


        /// <summary>
        /// 雾上限
        /// </summary>
        private float m_FogPowerLimit;

        /// <summary>
        /// 雾上限
        /// </summary>
        public float FogPowerLimit
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_FogPowerLimit;
            }
            set { m_FogPowerLimit = value; }
        }


        /// <summary>
        /// 是否带天气
        /// </summary>
        private Boolean m_IsWeather;

        /// <summary>
        /// 是否带天气
        /// </summary>
        public bool IsWeather
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_IsWeather;
            }
            set { m_IsWeather = value; }
        }


        /// <summary>
        /// 色彩通道 1
        /// </summary>
        private int m_PBRAmbientColorDay;

        /// <summary>
        /// 色彩通道 1
        /// </summary>
        public int PBRAmbientColorDay
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_PBRAmbientColorDay;
            }
            set { m_PBRAmbientColorDay = value; }
        }


        /// <summary>
        /// 色彩通道 2
        /// </summary>
        private int m_PBRLightColorDay;

        /// <summary>
        /// 色彩通道 2
        /// </summary>
        public int PBRLightColorDay
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_PBRLightColorDay;
            }
            set { m_PBRLightColorDay = value; }
        }


        /// <summary>
        /// 色彩通道 3
        /// </summary>
        private int m_PBRBackLightColorDay;

        /// <summary>
        /// 色彩通道 3
        /// </summary>
        public int PBRBackLightColorDay
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_PBRBackLightColorDay;
            }
            set { m_PBRBackLightColorDay = value; }
        }


        /// <summary>
        /// 夜间 色彩通道 1
        /// </summary>
        private int m_PBRAmbientColorNight;

        /// <summary>
        /// 夜间 色彩通道 1
        /// </summary>
        public int PBRAmbientColorNight
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_PBRAmbientColorNight;
            }
            set { m_PBRAmbientColorNight = value; }
        }


        /// <summary>
        /// 夜间 色彩通道 2
        /// </summary>
        private int m_PBRLightColorNight;

        /// <summary>
        /// 夜间 色彩通道 2
        /// </summary>
        public int PBRLightColorNight
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_PBRLightColorNight;
            }
            set { m_PBRLightColorNight = value; }
        }


        /// <summary>
        /// 夜间 色彩通道 3
        /// </summary>
        private int m_PBRBackLightColorNight;

        /// <summary>
        /// 夜间 色彩通道 3
        /// </summary>
        public int PBRBackLightColorNight
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_PBRBackLightColorNight;
            }
            set { m_PBRBackLightColorNight = value; }
        }


        /// <summary>
        /// True once every cell has been parsed into the fields, either by the eager branch of Load
        /// or by Init; while it is false, the getters treat dataRow as the pending source.
        /// </summary>
        private bool mIsInit;
        /// <summary>
        /// Raw tab-separated row, kept only in delay-load mode between Load and the first Init. It
        /// starts empty, and Init empties it again after parsing, so the text is not held once the
        /// fields are filled.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// 加载数据.
        /// </summary>
        public void Load(string dataRow)
        {
            // Chooses between the two loading modes from DataProvider.IsDelayLoad, read once per
            // Load call. Rows loaded under different values of the flag end up in different
            // states: one fully parsed, the other waiting for Init.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the first cell is parsed here. For a row beginning "7\t0.5\t…", IndexOf
                // returns 1, Substring(0, 1) yields "7" and m_ID becomes 7. A row with no tab
                // makes IndexOf return -1 and Substring throw, so even delayed rows need at least
                // two cells.
                int index = dataRow.IndexOf('\t');
                m_ID = int.Parse(dataRow.Substring(0, index));
            }
            else
            {
                // Eager path: splits the whole row and walks the cells with idx, so each
                // assignment consumes exactly one cell in table order. The row needs at least 23
                // cells (the ID plus 22 values). With fewer, splits[idx] throws
                // IndexOutOfRangeException, and any cells past the last one read are ignored.
                string[] splits = dataRow.Split('\t');
                int idx = 0;

                m_ID = int.Parse(splits[idx]);
                idx++;

                // float.Parse and int.Parse throw FormatException on
                // empty or non-numeric cells. Every numeric cell must hold a value.
                m_FirstDiffusePower = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                m_SecondDiffusePower = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                m_FirstFinalPower = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                m_SecondFinalPower = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                m_FirstShadowFactor = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                m_SecondShadowFactor = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                // FogStart and FogEnd are stored exactly as read; nothing here checks that one is
                // below the other or that any value lies in a range.
                m_FogStart = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                m_FogEnd = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                m_FogHightPower = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                // The three fake light direction components come from three consecutive cells and
                // stay separate floats; they are not normalised or combined into a vector here.
                m_FakeLightDirX = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                m_FakeLightDirY = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                m_FakeLightDirZ = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                m_Ambient = int.Parse(splits[idx]);
                idx++;

                m_FogLowLimit = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                m_FogPowerLimit = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                // True only when the upper-cased cell equals "TRUE". So "true", "True" and "TRUE"
                // give true, while "1", "yes", an empty cell or " true" with a leading space give
                // false; this cell never throws.
                m_IsWeather = splits[idx].ToUpper().Equals("TRUE");
                idx++;

                // The six colour cells, 17 to 22, are stored as plain integers. Day values come
                // first (ambient, light, back light), and night values follow in the same order.
                m_PBRAmbientColorDay = int.Parse(splits[idx]);
                idx++;

                m_PBRLightColorDay = int.Parse(splits[idx]);
                idx++;

                m_PBRBackLightColorDay = int.Parse(splits[idx]);
                idx++;

                m_PBRAmbientColorNight = int.Parse(splits[idx]);
                idx++;

                m_PBRLightColorNight = int.Parse(splits[idx]);
                idx++;

                m_PBRBackLightColorNight = int.Parse(splits[idx]);
                idx++;

                // Set only after every cell has been read, so if any parse above throws, the
                // object stays uninitialised.
                mIsInit = true;
            }
        }

        /// <summary>
        /// 通过ID获取数据.
        /// </summary>
        public int GetId()
        {
            // Returns the ID through the property, which needs no Init, so the key is available in
            // either load mode without parsing the rest of the row.
            return ID;
        }

        /// <summary>
        /// 初始化数据.
        /// </summary>
        private void Init()
        {
            // Reparses the row saved by Load. If Load has not stored a row, dataRow is empty,
            // Split returns one empty cell, and splits[1] throws IndexOutOfRangeException.
            string[] splits = dataRow.Split('\t');
            // Starts at cell 1 because cell 0, the ID, was already parsed by Load. From here the
            // cell order must match the eager branch line for line, or the two load modes would
            // fill different fields from the same row.
            int idx = 1;

            m_FirstDiffusePower = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_SecondDiffusePower = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_FirstFinalPower = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_SecondFinalPower = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_FirstShadowFactor = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_SecondShadowFactor = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_FogStart = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_FogEnd = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_FogHightPower = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_FakeLightDirX = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_FakeLightDirY = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_FakeLightDirZ = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_Ambient = int.Parse(splits[idx]);
            idx++;

            m_FogLowLimit = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_FogPowerLimit = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_IsWeather = splits[idx].ToUpper().Equals("TRUE");
            idx++;

            m_PBRAmbientColorDay = int.Parse(splits[idx]);
            idx++;

            m_PBRLightColorDay = int.Parse(splits[idx]);
            idx++;

            m_PBRBackLightColorDay = int.Parse(splits[idx]);
            idx++;

            m_PBRAmbientColorNight = int.Parse(splits[idx]);
            idx++;

            m_PBRLightColorNight = int.Parse(splits[idx]);
            idx++;

            m_PBRBackLightColorNight = int.Parse(splits[idx]);
            idx++;

            // Marks the fields as filled, then discards the raw text. If any parse above throws,
            // neither step runs, so dataRow is kept and the next getter call runs Init again from
            // cell 1.
            mIsInit = true;
            dataRow = string.Empty;
        }

    }
}
