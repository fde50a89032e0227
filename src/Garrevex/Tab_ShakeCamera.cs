/*
 * Holds one row of a tab-separated camera shake table: an integer Id followed by seven cells for
 * shake count, interval, power, mode, reduce factor, delay and a rate. Load either parses the
 * whole row or, when DataProvider.IsDelayLoad is set, stores it and parses only the Id. The first
 * read of any other property then calls Init to parse the rest and release the text.
 */
using System;
using System.Globalization;
namespace Garrevex
{
    /// <summary>
    /// 这个类是根据模板生成的,注意不要随意修改.
    /// </summary>
    public class Tab_ShakeCamera : IDataUnit
    {
        /// <summary>
        /// 编码
        /// </summary>
        private int m_Id;

        /// <summary>
        /// 编码
        /// </summary>
        public int Id
        {
            // Id is filled by Load in both modes, so reading it never triggers Init.
            get { return m_Id; }
            set { m_Id = value; }
        }


        /// <summary>
        /// 组合震动的长度
        /// </summary>
        private int m_ShakeCount;

        /// <summary>
        /// 组合震动的长度
        /// </summary>
        public int ShakeCount
        {
            // In delay-load mode, the first read parses all seven value cells at once, not just
            // this one, so the parsing cost falls on whichever property is read first.
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ShakeCount;
            }
            set { m_ShakeCount = value; }
        }


        /// <summary>
        /// 震动的间隔
        /// </summary>
        private float m_ShakeInterval;

        /// <summary>
        /// 震动的间隔
        /// </summary>
        public float ShakeInterval
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ShakeInterval;
            }
            set { m_ShakeInterval = value; }
        }


        /// <summary>
        /// 震动的强度
        /// </summary>
        private float m_ShakePower;

        /// <summary>
        /// 震动的强度
        /// </summary>
        public float ShakePower
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ShakePower;
            }
            set { m_ShakePower = value; }
        }


        /// <summary>
        /// 震动的模式（1 线性衰减，2 倍数衰减）
        /// </summary>
        private int m_ShakeMode;

        /// <summary>
        /// 震动的模式（1 线性衰减，2 倍数衰减）
        /// </summary>
        public int ShakeMode
        {
            // The mode is kept as the raw integer from its cell; nothing here checks it against
            // the values listed in the comment above, so any integer in the table is accepted.
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ShakeMode;
            }
            set { m_ShakeMode = value; }
        }


        /// <summary>
        /// 震动的衰减系数
        /// </summary>
        private float m_ReduceFactor;

        /// <summary>
        /// 震动的衰减系数
        /// </summary>
        public float ReduceFactor
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ReduceFactor;
            }
            set { m_ReduceFactor = value; }
        }


        /// <summary>
        /// 震动的延时时间
        /// </summary>
        private float m_Delay;

        /// <summary>
        /// 震动的延时时间
        /// </summary>
        public float Delay
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Delay;
            }
            set { m_Delay = value; }
        }


        /// <summary>
        /// 1/Rate
        /// </summary>
        private int m_HpShakeRate;

        /// <summary>
        /// 1/Rate
        /// </summary>
        public int HpShakeRate
        {
            // Stored as the integer read from cell 7; no arithmetic is applied to it here.
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_HpShakeRate;
            }
            set { m_HpShakeRate = value; }
        }


        /// <summary>
        /// True after all cells are parsed; it is never reset, so Init completes at most once per
        /// object.
        /// </summary>
        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// 加载数据.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For a row "12\t3\t0.05\t…", IndexOf returns 2 and Substring(0, 2) gives "12". Id
                // becomes 12, while the other fields stay at their defaults until Init.
                int index = dataRow.IndexOf('\t');
                m_Id = int.Parse(dataRow.Substring(0, index));
            }
            else
            {
                // Needs at least eight cells, indices 0 to 7. Count, mode and rate go through
                // int.Parse and reject text with a decimal point.
                string[] splits = dataRow.Split('\t');
                int idx = 0;

                m_Id = int.Parse(splits[idx]);
                idx++;

                m_ShakeCount = int.Parse(splits[idx]);
                idx++;

                // Float columns are parsed with the invariant culture, so the table uses a point
                // as the decimal separator.
                m_ShakeInterval = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                m_ShakePower = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                m_ShakeMode = int.Parse(splits[idx]);
                idx++;

                m_ReduceFactor = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                m_Delay = float.Parse(splits[idx], CultureInfo.InvariantCulture);
                idx++;

                m_HpShakeRate = int.Parse(splits[idx]);
                idx++;

                mIsInit = true;
            }
        }

        /// <summary>
        /// 通过ID获取数据.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// 初始化数据.
        /// </summary>
        private void Init()
        {
            string[] splits = dataRow.Split('\t');
            // Skips cell 0, already parsed by Load, and reads cells 1 to 7 in the same order as
            // the eager branch.
            int idx = 1;

            m_ShakeCount = int.Parse(splits[idx]);
            idx++;

            m_ShakeInterval = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_ShakePower = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_ShakeMode = int.Parse(splits[idx]);
            idx++;

            m_ReduceFactor = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_Delay = float.Parse(splits[idx], CultureInfo.InvariantCulture);
            idx++;

            m_HpShakeRate = int.Parse(splits[idx]);
            idx++;

            // Marks the row as parsed and releases the raw text; both happen only if every parse
            // above succeeded.
            mIsInit = true;
            dataRow = string.Empty;
        }

    }
}
