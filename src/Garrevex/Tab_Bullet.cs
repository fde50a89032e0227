/*
 * Represents one five-column row of the bullet table: an integer ID, an integer effect ID, and
 * three float timing and height values. When DataProvider.IsDelayLoad is true, Load keeps the raw
 * row and parses only the ID. Init then parses the remaining four columns on the first read of any
 * of their getters.
 */
using System;
using System.Globalization;
namespace Garrevex
{
    public class Tab_Bullet : IDataUnit
    {
        /// <summary>
        /// Id
        /// </summary>
        public int Id { get => m_Id; set => m_Id = value;}
        private int m_Id;

        /// <summary>
        /// 特效Id
        /// </summary>
        public int EffectId { get { if(!mIsInit){ Init();} return m_EffectId; } set => m_EffectId = value;}
        private int m_EffectId;

        /// <summary>
        /// 时长(多久后子弹消失）
        /// </summary>
        public float Duration { get { if(!mIsInit){ Init();} return m_Duration; } set => m_Duration = value;}
        private float m_Duration;

        /// <summary>
        /// 延迟时间(发射后多久开始发射子弹)
        /// </summary>
        public float Delay { get { if(!mIsInit){ Init();} return m_Delay; } set => m_Delay = value;}
        private float m_Delay;

        /// <summary>
        /// 高度修正
        /// </summary>
        public float HeightRefix { get { if(!mIsInit){ Init();} return m_HeightRefix; } set => m_HeightRefix = value;}
        private float m_HeightRefix;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] dataArray = dataRow.Split('\t');
                m_Id = int.Parse(dataArray[0]);
                m_EffectId = int.Parse(dataArray[1]);
                // Floats use the invariant culture, so the table must write decimals with a
                // period: "1.5" parses to 1.5 on every locale, and an integer cell such as "2" is
                // also accepted.
                m_Duration = float.Parse(dataArray[2], CultureInfo.InvariantCulture);
                m_Delay = float.Parse(dataArray[3], CultureInfo.InvariantCulture);
                m_HeightRefix = float.Parse(dataArray[4], CultureInfo.InvariantCulture);
                mIsInit = true;
            }
        }

        public int GetId(){ return Id;}

        string dataRow = string.Empty;
        bool mIsInit;
        private void Init()
        {
           string[] dataArray = dataRow.Split('\t');
           m_EffectId = int.Parse(dataArray[1]);
           m_Duration = float.Parse(dataArray[2], CultureInfo.InvariantCulture);
           m_Delay = float.Parse(dataArray[3], CultureInfo.InvariantCulture);
           m_HeightRefix = float.Parse(dataArray[4], CultureInfo.InvariantCulture);
           mIsInit = true;
           // Clearing dataRow after a successful parse drops the stored text, and mIsInit, set
           // just above, keeps Init from running on it again.
           dataRow = string.Empty;
        }
    }
}
