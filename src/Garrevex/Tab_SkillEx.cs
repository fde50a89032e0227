/*
 * Holds one row of a tab-separated skill table and parses it either at once or on first use. Load
 * receives the raw line. When DataProvider.IsDelayLoad is false, it splits the line and fills
 * every field straight away. When it is true, Load keeps the line in dataRow, parses only the
 * leading id and leaves the rest to Init. Every getter except SkillExID checks mIsInit and calls
 * Init first, so the first property read parses the whole row, and Init then sets mIsInit and
 * empties dataRow.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// Columns are read by fixed position, so a row must have at least 62 tab-separated fields
    /// (indexes 0 to 61). A shorter row throws IndexOutOfRangeException while it is being parsed,
    /// and any extra fields are ignored.
    /// </summary>
    public class Tab_SkillEx : IDataUnit
    {
        /// <summary>
        /// Static shortcut that returns DataInstance&lt;Tab_SkillEx&gt;.Instance, so callers can
        /// reach it through the row type itself.
        /// </summary>
        public static DataInstance<Tab_SkillEx> Instance
        {
            get { return DataInstance<Tab_SkillEx>.Instance; }
        }

        /// <summary>
        /// False until the row has been parsed; it is set to true at the end of Load's immediate
        /// branch or of Init and never reset, so after a successful parse Init is not called again.
        /// If Init throws part way, the flag stays false and the next getter parses again,
        /// appending to lists that may already hold some values.
        /// </summary>
        private bool mIsInit;
        private int m_SkillExID;
        /// <summary>
        /// This is the only getter without the mIsInit check, because delayed Load has already
        /// parsed the id; reading it, or calling GetId, never forces a full parse.
        /// </summary>
        public int SkillExID
        {
            get { return m_SkillExID; }
            set { this.m_SkillExID = value; }
        }
        private string m_Name;
        public string Name
        {
            // Lazy getter pattern shared by all the other properties: in delayed mode the first
            // read parses the whole row, and later reads return the stored field.
            get {if (!mIsInit){Init();}  return m_Name; }
            // Setters write the field without touching mIsInit, so in delayed mode a value set
            // before any getter runs is replaced when the first getter calls Init.
            set { this.m_Name = value; }
        }
        private bool m_IsPuGong;
        public bool IsPuGong
        {
            get {if (!mIsInit){Init();}  return m_IsPuGong; }
            set { this.m_IsPuGong = value; }
        }
        private int m_NextSkillExId;
        public int NextSkillExId
        {
            get {if (!mIsInit){Init();}  return m_NextSkillExId; }
            set { this.m_NextSkillExId = value; }
        }
        private bool m_IsBlood;
        public bool IsBlood
        {
            get {if (!mIsInit){Init();}  return m_IsBlood; }
            set { this.m_IsBlood = value; }
        }
        private bool m_IsUsePassive;
        public bool IsUsePassive
        {
            get {if (!mIsInit){Init();}  return m_IsUsePassive; }
            set { this.m_IsUsePassive = value; }
        }
        private int m_BaseId;
        public int BaseId
        {
            get {if (!mIsInit){Init();}  return m_BaseId; }
            set { this.m_BaseId = value; }
        }
        private string m_Icon;
        public string Icon
        {
            get {if (!mIsInit){Init();}  return m_Icon; }
            set { this.m_Icon = value; }
        }
        private string m_SkillType;
        public string SkillType
        {
            get {if (!mIsInit){Init();}  return m_SkillType; }
            set { this.m_SkillType = value; }
        }
        private string m_SkillDesc;
        public string SkillDesc
        {
            get {if (!mIsInit){Init();}  return m_SkillDesc; }
            set { this.m_SkillDesc = value; }
        }
        private string m_TheurgyVerse;
        public string TheurgyVerse
        {
            get {if (!mIsInit){Init();}  return m_TheurgyVerse; }
            set { this.m_TheurgyVerse = value; }
        }
        private string m_TheurgyDesc;
        public string TheurgyDesc
        {
            get {if (!mIsInit){Init();}  return m_TheurgyDesc; }
            set { this.m_TheurgyDesc = value; }
        }
        private string m_TheurgyNextLevelDes;
        public string TheurgyNextLevelDes
        {
            get {if (!mIsInit){Init();}  return m_TheurgyNextLevelDes; }
            set { this.m_TheurgyNextLevelDes = value; }
        }
        private string m_TheurgyRangeDes;
        public string TheurgyRangeDes
        {
            get {if (!mIsInit){Init();}  return m_TheurgyRangeDes; }
            set { this.m_TheurgyRangeDes = value; }
        }
        private int m_SkillReplaceID;
        public int SkillReplaceID
        {
            get {if (!mIsInit){Init();}  return m_SkillReplaceID; }
            set { this.m_SkillReplaceID = value; }
        }
        /// <summary>
        /// List fields start empty and are filled by Add in Load or Init; TheurgyReplaceIDList ends
        /// up with three entries taken from columns 15, 16 and 17, in that order.
        /// </summary>
        private List<int> m_TheurgyReplaceIDList = new List<int>();
        public List<int> TheurgyReplaceIDList
        {
            get {if (!mIsInit){Init();}  return m_TheurgyReplaceIDList; }
            set { this.m_TheurgyReplaceIDList = value; }
        }
        private int m_TheurgyUpID;
        public int TheurgyUpID
        {
            get {if (!mIsInit){Init();}  return m_TheurgyUpID; }
            set { this.m_TheurgyUpID = value; }
        }
        private int m_level;
        public int level
        {
            get {if (!mIsInit){Init();}  return m_level; }
            set { this.m_level = value; }
        }
        private int m_SkillLogic;
        public int SkillLogic
        {
            get {if (!mIsInit){Init();}  return m_SkillLogic; }
            set { this.m_SkillLogic = value; }
        }
        /// <summary>
        /// Receives four values, columns 21 to 24, so LogicParamList[0] is column 21 and
        /// LogicParamList[3] is column 24.
        /// </summary>
        private List<int> m_LogicParamList = new List<int>();
        public List<int> LogicParamList
        {
            get {if (!mIsInit){Init();}  return m_LogicParamList; }
            set { this.m_LogicParamList = value; }
        }
        private float m_Radius;
        public float Radius
        {
            get {if (!mIsInit){Init();}  return m_Radius; }
            set { this.m_Radius = value; }
        }
        private int m_CDTimeId;
        public int CDTimeId
        {
            get {if (!mIsInit){Init();}  return m_CDTimeId; }
            set { this.m_CDTimeId = value; }
        }
        private int m_SkillDelayTime;
        public int SkillDelayTime
        {
            get {if (!mIsInit){Init();}  return m_SkillDelayTime; }
            set { this.m_SkillDelayTime = value; }
        }
        private int m_SkillContinueTime;
        public int SkillContinueTime
        {
            get {if (!mIsInit){Init();}  return m_SkillContinueTime; }
            set { this.m_SkillContinueTime = value; }
        }
        private int m_YinChangTime;
        public int YinChangTime
        {
            get {if (!mIsInit){Init();}  return m_YinChangTime; }
            set { this.m_YinChangTime = value; }
        }
        private int m_Forced;
        public int Forced
        {
            get {if (!mIsInit){Init();}  return m_Forced; }
            set { this.m_Forced = value; }
        }
        /// <summary>
        /// DelType_List, DelNum_List, GainsType_List, GainsNum_List and BulletEffectID_List each
        /// receive exactly one value per row, from columns 31, 32, 33, 34 and 46.
        /// </summary>
        private List<int> m_DelType_List = new List<int>();
        public List<int> DelType_List
        {
            get {if (!mIsInit){Init();}  return m_DelType_List; }
            set { this.m_DelType_List = value; }
        }
        private List<int> m_DelNum_List = new List<int>();
        public List<int> DelNum_List
        {
            get {if (!mIsInit){Init();}  return m_DelNum_List; }
            set { this.m_DelNum_List = value; }
        }
        private List<int> m_GainsType_List = new List<int>();
        public List<int> GainsType_List
        {
            get {if (!mIsInit){Init();}  return m_GainsType_List; }
            set { this.m_GainsType_List = value; }
        }
        private List<int> m_GainsNum_List = new List<int>();
        public List<int> GainsNum_List
        {
            get {if (!mIsInit){Init();}  return m_GainsNum_List; }
            set { this.m_GainsNum_List = value; }
        }
        /// <summary>
        /// Collects ten values from columns 35 to 44, so Impact_List[0] is column 35 and
        /// Impact_List[9] is column 44.
        /// </summary>
        private List<int> m_Impact_List = new List<int>();
        public List<int> Impact_List
        {
            get {if (!mIsInit){Init();}  return m_Impact_List; }
            set { this.m_Impact_List = value; }
        }
        private int m_SatrtMotionId;
        public int SatrtMotionId
        {
            get {if (!mIsInit){Init();}  return m_SatrtMotionId; }
            set { this.m_SatrtMotionId = value; }
        }
        private List<int> m_BulletEffectID_List = new List<int>();
        public List<int> BulletEffectID_List
        {
            get {if (!mIsInit){Init();}  return m_BulletEffectID_List; }
            set { this.m_BulletEffectID_List = value; }
        }
        private int m_HitEffect;
        public int HitEffect
        {
            get {if (!mIsInit){Init();}  return m_HitEffect; }
            set { this.m_HitEffect = value; }
        }
        private int m_PaoPaoOnStartSkill;
        public int PaoPaoOnStartSkill
        {
            get {if (!mIsInit){Init();}  return m_PaoPaoOnStartSkill; }
            set { this.m_PaoPaoOnStartSkill = value; }
        }
        private bool m_CanUseInNotIdle;
        public bool CanUseInNotIdle
        {
            get {if (!mIsInit){Init();}  return m_CanUseInNotIdle; }
            set { this.m_CanUseInNotIdle = value; }
        }
        private bool m_CanSynchronization;
        public bool CanSynchronization
        {
            get {if (!mIsInit){Init();}  return m_CanSynchronization; }
            set { this.m_CanSynchronization = value; }
        }
        private int m_ProgressId;
        public int ProgressId
        {
            get {if (!mIsInit){Init();}  return m_ProgressId; }
            set { this.m_ProgressId = value; }
        }
        private int m_SkillTipId;
        public int SkillTipId
        {
            get {if (!mIsInit){Init();}  return m_SkillTipId; }
            set { this.m_SkillTipId = value; }
        }
        private int m_AttackFlyRate;
        public int AttackFlyRate
        {
            get {if (!mIsInit){Init();}  return m_AttackFlyRate; }
            set { this.m_AttackFlyRate = value; }
        }
        private int m_AttackFlyRange;
        public int AttackFlyRange
        {
            get {if (!mIsInit){Init();}  return m_AttackFlyRange; }
            set { this.m_AttackFlyRange = value; }
        }
        private int m_AttackFlyTime;
        public int AttackFlyTime
        {
            get {if (!mIsInit){Init();}  return m_AttackFlyTime; }
            set { this.m_AttackFlyTime = value; }
        }
        private int m_Priority;
        public int Priority
        {
            get {if (!mIsInit){Init();}  return m_Priority; }
            set { this.m_Priority = value; }
        }
        private string m_BigSkillTex;
        public string BigSkillTex
        {
            get {if (!mIsInit){Init();}  return m_BigSkillTex; }
            set { this.m_BigSkillTex = value; }
        }
        private bool m_IsShenTong;
        public bool IsShenTong
        {
            get {if (!mIsInit){Init();}  return m_IsShenTong; }
            set { this.m_IsShenTong = value; }
        }
        private bool m_IsXingHunSkill;
        public bool IsXingHunSkill
        {
            get {if (!mIsInit){Init();}  return m_IsXingHunSkill; }
            set { this.m_IsXingHunSkill = value; }
        }
        private int m_HitSoundID;
        public int HitSoundID
        {
            get {if (!mIsInit){Init();}  return m_HitSoundID; }
            set { this.m_HitSoundID = value; }
        }
        private int m_ShowTipId;
        public int ShowTipId
        {
            get {if (!mIsInit){Init();}  return m_ShowTipId; }
            set { this.m_ShowTipId = value; }
        }
        /// <summary>
        /// Holds the raw line between a delayed Load and the first getter call. It stays
        /// string.Empty when the row is parsed immediately, and it is emptied again once Init
        /// finishes.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Takes a single tab-separated line. The lists are appended to rather than replaced, so a
        /// second Load on the same instance adds further entries after the first ones. A getter
        /// read before any Load finds dataRow empty, and Init then fails on param[1] with
        /// IndexOutOfRangeException.
        /// </summary>
        public void Load (string dataRow)
        {
            // In delayed mode only the id is taken now and mIsInit stays false, so the first
            // getter other than SkillExID parses everything else.
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow=dataRow;
                // Takes the text before the first tab. For a row that starts with 1001 followed by
                // a tab, IndexOf returns 4 and Substring(0, 4) yields "1001". A row with no tab
                // makes IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
                m_SkillExID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Split keeps empty fields, so two adjacent tabs still occupy a column and later
            // positions stay aligned. An empty numeric column makes int.Parse throw
            // FormatException.
            string[] param = dataRow.Split('\t');
            m_SkillExID = int.Parse(param[0]);
            m_Name = param[1];
            // Boolean columns are true only when the text upper-cases to TRUE, so true, True and
            // TRUE give true, while 1, yes or an empty field give false without throwing.
            m_IsPuGong = param[2].ToUpper().Equals("TRUE");
            // int.Parse uses the current culture and throws FormatException for non-numeric text
            // and OverflowException for values outside the int range.
            m_NextSkillExId = int.Parse(param[3]);
            m_IsBlood = param[4].ToUpper().Equals("TRUE");
            m_IsUsePassive = param[5].ToUpper().Equals("TRUE");
            m_BaseId = int.Parse(param[6]);
            m_Icon = param[7];
            m_SkillType = param[8];
            m_SkillDesc = param[9];
            m_TheurgyVerse = param[10];
            m_TheurgyDesc = param[11];
            m_TheurgyNextLevelDes = param[12];
            m_TheurgyRangeDes = param[13];
            m_SkillReplaceID = int.Parse(param[14]);
            m_TheurgyReplaceIDList.Add(int.Parse(param[15]));
            m_TheurgyReplaceIDList.Add(int.Parse(param[16]));
            m_TheurgyReplaceIDList.Add(int.Parse(param[17]));
            m_TheurgyUpID = int.Parse(param[18]);
            m_level = int.Parse(param[19]);
            m_SkillLogic = int.Parse(param[20]);
            m_LogicParamList.Add(int.Parse(param[21]));
            m_LogicParamList.Add(int.Parse(param[22]));
            m_LogicParamList.Add(int.Parse(param[23]));
            m_LogicParamList.Add(int.Parse(param[24]));
            // This is the only floating-point column; parsing it with the invariant culture makes
            // a dot the decimal separator whatever the machine's locale, so 1.5 reads as one and a
            // half.
            m_Radius = float.Parse(param[25], CultureInfo.InvariantCulture);
            m_CDTimeId = int.Parse(param[26]);
            m_SkillDelayTime = int.Parse(param[27]);
            m_SkillContinueTime = int.Parse(param[28]);
            m_YinChangTime = int.Parse(param[29]);
            m_Forced = int.Parse(param[30]);
            m_DelType_List.Add(int.Parse(param[31]));
            m_DelNum_List.Add(int.Parse(param[32]));
            m_GainsType_List.Add(int.Parse(param[33]));
            m_GainsNum_List.Add(int.Parse(param[34]));
            m_Impact_List.Add(int.Parse(param[35]));
            m_Impact_List.Add(int.Parse(param[36]));
            m_Impact_List.Add(int.Parse(param[37]));
            m_Impact_List.Add(int.Parse(param[38]));
            m_Impact_List.Add(int.Parse(param[39]));
            m_Impact_List.Add(int.Parse(param[40]));
            m_Impact_List.Add(int.Parse(param[41]));
            m_Impact_List.Add(int.Parse(param[42]));
            m_Impact_List.Add(int.Parse(param[43]));
            m_Impact_List.Add(int.Parse(param[44]));
            m_SatrtMotionId = int.Parse(param[45]);
            m_BulletEffectID_List.Add(int.Parse(param[46]));
            m_HitEffect = int.Parse(param[47]);
            m_PaoPaoOnStartSkill = int.Parse(param[48]);
            m_CanUseInNotIdle = param[49].ToUpper().Equals("TRUE");
            m_CanSynchronization = param[50].ToUpper().Equals("TRUE");
            m_ProgressId = int.Parse(param[51]);
            m_SkillTipId = int.Parse(param[52]);
            m_AttackFlyRate = int.Parse(param[53]);
            m_AttackFlyRange = int.Parse(param[54]);
            m_AttackFlyTime = int.Parse(param[55]);
            m_Priority = int.Parse(param[56]);
            m_BigSkillTex = param[57];
            m_IsShenTong = param[58].ToUpper().Equals("TRUE");
            m_IsXingHunSkill = param[59].ToUpper().Equals("TRUE");
            m_HitSoundID = int.Parse(param[60]);
            m_ShowTipId = int.Parse(param[61]);
            // Marks the row as parsed so getters read fields directly; dataRow was never assigned
            // on this path and stays empty.
            mIsInit = true;
        }
        /// <summary>
        /// Returns the key through SkillExID, which skips the Init check, so asking for the key
        /// never forces a full parse.
        /// </summary>
        public int GetId()
        {
            return this.SkillExID;
        }

        /// <summary>
        /// Parses the line kept by a delayed Load, matching Load's immediate branch column for
        /// column but starting at column 1 because the id is already set. Any change to the column
        /// layout has to be made in both places.
        /// </summary>
        private void Init()
        {
            string[] param = dataRow.Split('\t');
            m_Name = param[1];
            m_IsPuGong = param[2].ToUpper().Equals("TRUE");
            m_NextSkillExId = int.Parse(param[3]);
            m_IsBlood = param[4].ToUpper().Equals("TRUE");
            m_IsUsePassive = param[5].ToUpper().Equals("TRUE");
            m_BaseId = int.Parse(param[6]);
            m_Icon = param[7];
            m_SkillType = param[8];
            m_SkillDesc = param[9];
            m_TheurgyVerse = param[10];
            m_TheurgyDesc = param[11];
            m_TheurgyNextLevelDes = param[12];
            m_TheurgyRangeDes = param[13];
            m_SkillReplaceID = int.Parse(param[14]);
            m_TheurgyReplaceIDList.Add(int.Parse(param[15]));
            m_TheurgyReplaceIDList.Add(int.Parse(param[16]));
            m_TheurgyReplaceIDList.Add(int.Parse(param[17]));
            m_TheurgyUpID = int.Parse(param[18]);
            m_level = int.Parse(param[19]);
            m_SkillLogic = int.Parse(param[20]);
            m_LogicParamList.Add(int.Parse(param[21]));
            m_LogicParamList.Add(int.Parse(param[22]));
            m_LogicParamList.Add(int.Parse(param[23]));
            m_LogicParamList.Add(int.Parse(param[24]));
            m_Radius = float.Parse(param[25], CultureInfo.InvariantCulture);
            m_CDTimeId = int.Parse(param[26]);
            m_SkillDelayTime = int.Parse(param[27]);
            m_SkillContinueTime = int.Parse(param[28]);
            m_YinChangTime = int.Parse(param[29]);
            m_Forced = int.Parse(param[30]);
            m_DelType_List.Add(int.Parse(param[31]));
            m_DelNum_List.Add(int.Parse(param[32]));
            m_GainsType_List.Add(int.Parse(param[33]));
            m_GainsNum_List.Add(int.Parse(param[34]));
            m_Impact_List.Add(int.Parse(param[35]));
            m_Impact_List.Add(int.Parse(param[36]));
            m_Impact_List.Add(int.Parse(param[37]));
            m_Impact_List.Add(int.Parse(param[38]));
            m_Impact_List.Add(int.Parse(param[39]));
            m_Impact_List.Add(int.Parse(param[40]));
            m_Impact_List.Add(int.Parse(param[41]));
            m_Impact_List.Add(int.Parse(param[42]));
            m_Impact_List.Add(int.Parse(param[43]));
            m_Impact_List.Add(int.Parse(param[44]));
            m_SatrtMotionId = int.Parse(param[45]);
            m_BulletEffectID_List.Add(int.Parse(param[46]));
            m_HitEffect = int.Parse(param[47]);
            m_PaoPaoOnStartSkill = int.Parse(param[48]);
            m_CanUseInNotIdle = param[49].ToUpper().Equals("TRUE");
            m_CanSynchronization = param[50].ToUpper().Equals("TRUE");
            m_ProgressId = int.Parse(param[51]);
            m_SkillTipId = int.Parse(param[52]);
            m_AttackFlyRate = int.Parse(param[53]);
            m_AttackFlyRange = int.Parse(param[54]);
            m_AttackFlyTime = int.Parse(param[55]);
            m_Priority = int.Parse(param[56]);
            m_BigSkillTex = param[57];
            m_IsShenTong = param[58].ToUpper().Equals("TRUE");
            m_IsXingHunSkill = param[59].ToUpper().Equals("TRUE");
            m_HitSoundID = int.Parse(param[60]);
            m_ShowTipId = int.Parse(param[61]);
            mIsInit = true;
            // Releases the stored line once its values live in the fields; mIsInit being true
            // keeps getters from calling Init on the emptied string.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Empty subclass of DataInstance&lt;Tab_SkillEx&gt; that adds no members of its own.
    /// </summary>
    public class Tab_SkillExProvider : DataInstance<Tab_SkillEx>
    {
    }
}
