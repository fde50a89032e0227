/*
 * Represents one row of the animation table, with 20 tab-separated columns parsed into typed
 * fields. Each getter except AnimID first calls Init while mIsInit is false. So in delayed-load
 * mode the row text waits in dataRow until a column is actually read, and then all remaining
 * columns are parsed together once. In eager mode Load fills every field itself and sets mIsInit,
 * so Init never runs. Load and Init carry identical column mappings, so adding or moving a column
 * means editing both.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
namespace Garrevex
{
    public class Tab_Animation : IDataUnit
    {
        /// <summary>
        /// ID
        /// </summary>
        public int AnimID { get => m_AnimID; set => m_AnimID = value;}
        private int m_AnimID;

        /// <summary>
        /// 动画名称
        /// </summary>
        public string AinmName { get { if(!mIsInit){ Init();} return m_AinmName; } set => m_AinmName = value;}
        private string m_AinmName;

        /// <summary>
        /// 动画层级
        /// </summary>
        public int Layer { get { if(!mIsInit){ Init();} return m_Layer; } set => m_Layer = value;}
        private int m_Layer;

        /// <summary>
        /// 0-播完了不会动 
        /// 1-重头开始播放(循环播放）
        /// 2-停在第一针
        /// 3-停在最后一针
        /// </summary>
        public int WrapMode { get { if(!mIsInit){ Init();} return m_WrapMode; } set => m_WrapMode = value;}
        private int m_WrapMode;

        /// <summary>
        /// 震屏ID ,0为不震，1为地震
        /// </summary>
        public int ShakeId { get { if(!mIsInit){ Init();} return m_ShakeId; } set => m_ShakeId = value;}
        private int m_ShakeId;

        /// <summary>
        /// 过渡时间
        /// </summary>
        public float TransitTime { get { if(!mIsInit){ Init();} return m_TransitTime; } set => m_TransitTime = value;}
        private float m_TransitTime;

        /// <summary>
        /// 上个动作在该动作没有开始之前，是否可以打断
        /// </summary>
        public bool IsCanBreak { get { if(!mIsInit){ Init();} return m_IsCanBreak; } set => m_IsCanBreak = value;}
        private bool m_IsCanBreak;

        /// <summary>
        /// 1为云彩为3为导弹为2为翅膀放完
        /// </summary>
        public List<int> StartEffectList { get { if(!mIsInit){ Init();} return m_StartEffectList; } set => m_StartEffectList = value;}
        private List<int> m_StartEffectList = new List<int>();

        /// <summary>
        /// 是否回调(播完了是否回调一个空参数函数，在服务器逻辑中使用）
        /// </summary>
        public bool IsCallEnd { get { if(!mIsInit){ Init();} return m_IsCallEnd; } set => m_IsCallEnd = value;}
        private bool m_IsCallEnd;

        /// <summary>
        /// 为0代表无下一个动作，其他代表选此Aniump
        /// </summary>
        public int NextAnimId { get { if(!mIsInit){ Init();} return m_NextAnimId; } set => m_NextAnimId = value;}
        private int m_NextAnimId;

        /// <summary>
        /// 音效ID
        /// </summary>
        public int SoundID { get { if(!mIsInit){ Init();} return m_SoundID; } set => m_SoundID = value;}
        private int m_SoundID;

        /// <summary>
        /// 镜头曲线组ID，根据服务器是站立(1)或是骑乘(2)
        /// </summary>
        public int IdCameraAnimCurve { get { if(!mIsInit){ Init();} return m_IdCameraAnimCurve; } set => m_IdCameraAnimCurve = value;}
        private int m_IdCameraAnimCurve;

        /// <summary>
        /// 镜头特写，0不变化，非0用对应镜头
        /// </summary>
        public int CloseUpShot { get { if(!mIsInit){ Init();} return m_CloseUpShot; } set => m_CloseUpShot = value;}
        private int m_CloseUpShot;

        /// <summary>
        /// 武器变形ID
        /// </summary>
        public int WeaponTransformationId { get { if(!mIsInit){ Init();} return m_WeaponTransformationId; } set => m_WeaponTransformationId = value;}
        private int m_WeaponTransformationId;

        /// <summary>
        /// UI界面特殊隐藏
        /// </summary>
        public int UISpecialHideId { get { if(!mIsInit){ Init();} return m_UISpecialHideId; } set => m_UISpecialHideId = value;}
        private int m_UISpecialHideId;

        /// <summary>
        /// 技能镜头动画，0则原镜头，其他则用其镜头动画
        /// </summary>
        public int SkillCamAnimId { get { if(!mIsInit){ Init();} return m_SkillCamAnimId; } set => m_SkillCamAnimId = value;}
        private int m_SkillCamAnimId;

        /// <summary>
        /// In delayed mode only the text before the first tab is parsed: for "1001\tRun\t..."
        /// IndexOf returns 4, and Substring(0, 4) gives "1001".
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_AnimID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] dataArray = dataRow.Split('\t');
                m_AnimID = int.Parse(dataArray[0]);
                m_AinmName = (dataArray[1]);
                m_Layer = int.Parse(dataArray[2]);
                m_WrapMode = int.Parse(dataArray[3]);
                m_ShakeId = int.Parse(dataArray[4]);
                // Parsing with the invariant culture makes a period the decimal separator whatever
                // the device locale, so "0.25" reads as 0.25 on every machine.
                m_TransitTime = float.Parse(dataArray[5], CultureInfo.InvariantCulture);
                // Only a case-insensitive "true" yields true; cells such as "1", "yes" or an empty
                // cell yield false rather than throwing.
                m_IsCanBreak = (dataArray[6].ToUpper().Equals("TRUE") ? true : false);
                m_StartEffectList.Add(int.Parse(dataArray[7]));
                m_StartEffectList.Add(int.Parse(dataArray[8]));
                m_StartEffectList.Add(int.Parse(dataArray[9]));
                m_StartEffectList.Add(int.Parse(dataArray[10]));
                m_StartEffectList.Add(int.Parse(dataArray[11]));
                m_IsCallEnd = (dataArray[12].ToUpper().Equals("TRUE") ? true : false);
                m_NextAnimId = int.Parse(dataArray[13]);
                m_SoundID = int.Parse(dataArray[14]);
                m_IdCameraAnimCurve = int.Parse(dataArray[15]);
                m_CloseUpShot = int.Parse(dataArray[16]);
                m_WeaponTransformationId = int.Parse(dataArray[17]);
                m_UISpecialHideId = int.Parse(dataArray[18]);
                m_SkillCamAnimId = int.Parse(dataArray[19]);
                mIsInit = true;
            }
        }

        /// <summary>
        /// Reads the key through AnimID, which never calls Init, so fetching the ID of a delayed
        /// row does not parse its other columns.
        /// </summary>
        public int GetId(){ return AnimID;}

        string dataRow = string.Empty;
        /// <summary>
        /// Stays false until one complete parse finishes. If a parse throws partway through Init,
        /// it stays false and the next getter parses the row again.
        /// </summary>
        bool mIsInit;
        /// <summary>
        /// Parses columns 1 to 19 in the same order as Load's eager branch, skipping column 0
        /// because Load already set AnimID. A row with fewer than 20 columns throws
        /// IndexOutOfRangeException at the first missing index.
        /// </summary>
        private void Init()
        {
           string[] dataArray = dataRow.Split('\t');
           m_AinmName = (dataArray[1]);
           m_Layer = int.Parse(dataArray[2]);
           m_WrapMode = int.Parse(dataArray[3]);
           m_ShakeId = int.Parse(dataArray[4]);
           m_TransitTime = float.Parse(dataArray[5], CultureInfo.InvariantCulture);
           m_IsCanBreak = (dataArray[6].ToUpper().Equals("TRUE") ? true : false);
           m_StartEffectList.Add(int.Parse(dataArray[7]));
           m_StartEffectList.Add(int.Parse(dataArray[8]));
           m_StartEffectList.Add(int.Parse(dataArray[9]));
           m_StartEffectList.Add(int.Parse(dataArray[10]));
           m_StartEffectList.Add(int.Parse(dataArray[11]));
           m_IsCallEnd = (dataArray[12].ToUpper().Equals("TRUE") ? true : false);
           m_NextAnimId = int.Parse(dataArray[13]);
           m_SoundID = int.Parse(dataArray[14]);
           m_IdCameraAnimCurve = int.Parse(dataArray[15]);
           m_CloseUpShot = int.Parse(dataArray[16]);
           m_WeaponTransformationId = int.Parse(dataArray[17]);
           m_UISpecialHideId = int.Parse(dataArray[18]);
           m_SkillCamAnimId = int.Parse(dataArray[19]);
           mIsInit = true;
           // Resetting the stored row after a successful parse means the text is no longer held
           // once the fields have it.
           dataRow = string.Empty;
        }
    }
}
