/*
 * Holds one row of a 61-cell tab-separated table: integer ids, float offsets and rotations, and
 * raw strings, each read from a fixed cell position. Load parses the whole row, or under
 * DataProvider.IsDelayLoad stores the text and parses only the ID. Every other getter checks
 * mIsInit and, on first use, calls Init, which fills all fields in one pass and then drops the
 * stored text. Floats are parsed with the invariant culture, integers with int.Parse's current
 * culture, and string cells are kept verbatim. Tab_CreatePlayerProvider binds the type to the
 * generic DataInstance container.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Garrevex
{
    public class Tab_CreatePlayer : IDataUnit
    {
		/// <summary>
		/// Backing fields. In delayed-load mode every field except m_ID keeps its default value
		/// until Init runs, so the string fields stay null until then.
		/// </summary>
		private int m_ID;
		private int m_MenPai;
		private int m_Sex;
		private int m_CharModelID;
		private int m_WeapenModelID;
		private int m_TaoZhuangCharModelID;
		private float m_CharOffsetX;
		private float m_CharOffsetY;
		private float m_CharOffsetZ;
		private float m_CharRotateY;
		private string m_ScenePath;
		private int m_IdleAniID;
		private int m_ShowAniID;
		private int m_LoginAnimID;
		private int m_LoginIdleAnimID;
		private float m_SelectFarCameraOffsetX;
		private float m_SelectFarCameraOffsetY;
		private float m_SelectFarCameraOffsetZ;
		private float m_SelectFarCameraRotateX;
		private float m_SelectFarCameraRotateY;
		private float m_SelectFarCameraRotateZ;
		private float m_SelectCloseCameraOffsetX;
		private float m_SelectCloseCameraOffsetY;
		private float m_SelectCloseCameraOffsetZ;
		private float m_SelectCloseCameraRotateX;
		private float m_SelectCloseCameraRotateY;
		private float m_SelectCloseCameraRotateZ;
		private float m_CreateCameraOffsetX;
		private float m_CreateCameraOffsetY;
		private float m_CreateCameraOffsetZ;
		private float m_CreateCameraRotateX;
		private float m_CreateCameraRotateY;
		private float m_CreateCameraRotateZ;
		private int m_BGMusic;
		private string m_CameraBlurAnima;
		private string m_BloodCameraBlurAnim;
		private int m_BloodPossessedModelId;
		private int m_SoundID;
		private int m_BloodSoundID;
		private int m_ChangeMenPaiItemId;
		private string m_Cam_BindPoint;
		private string m_Cam_XueMaiBindPoint;
		private int m_UISpecialHideID;
		private float m_KFCameraFieldOfView;
		private float m_KFCameraNearPosY;
		private float m_KFCameraNearPosZ;
		private float m_KFCameraNearRotateX;
		private float m_KFCameraFarPosY;
		private float m_KFCameraFarPosZ;
		private float m_KFCameraFarRotateX;
		private float m_XueMaiCameraNearPosX;
		private float m_XueMaiCameraNearPosY;
		private float m_XueMaiCameraNearPosZ;
		private float m_XueMaiCameraNearRotoX;
		private float m_XueMaiCameraNearRotoY;
		private float m_XueMaiCameraNearRotoZ;
		private int m_FaceItemId;
		private int m_FaceNum;
		private float m_KneadfaceUIPosIndex;
		private string m_CreateBloomColor;
		private string m_TaoZhuangbtnBg;
		
        /// <summary>
        /// ID is read without the lazy check because Load sets m_ID in both branches. GetId returns
        /// it, so calling GetId never forces a full parse.
        /// </summary>
        public int ID
        {
            get { 
				return m_ID;
			}
            set {
				m_ID = value;
			}
        }

        /// <summary>
        /// Cell 1. Like every getter below, the first read in delayed mode parses the entire row,
        /// not just this cell, so a bad cell anywhere surfaces here.
        /// </summary>
        public int MenPai
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_MenPai;
			}
            set
            {
				m_MenPai = value;
			}
        }

        /// <summary>
        /// Cell 2, an integer. A blank cell throws FormatException on the first read in delayed
        /// mode, or inside Load otherwise.
        /// </summary>
        public int Sex
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_Sex;
			}
            set
            {
				m_Sex = value;
			}
        }

        /// <summary>
        /// Cell 3, parsed with int.Parse, which accepts an optional leading sign and surrounding
        /// whitespace.
        /// </summary>
        public int CharModelID
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_CharModelID;
			}
            set
            {
				m_CharModelID = value;
			}
        }

        /// <summary>
        /// Cell 4. A value outside the Int32 range throws OverflowException.
        /// </summary>
        public int WeapenModelID
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_WeapenModelID;
			}
            set
            {
				m_WeapenModelID = value;
			}
        }

        /// <summary>
        /// Cell 5, the last integer before the first run of float cells.
        /// </summary>
        public int TaoZhuangCharModelID
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_TaoZhuangCharModelID;
			}
            set
            {
				m_TaoZhuangCharModelID = value;
			}
        }

        /// <summary>
        /// Cells 6-9 are floats parsed with the invariant culture, so 1.5 is read as one and a half
        /// even on a device whose locale uses a comma as the decimal separator.
        /// </summary>
        public float CharOffsetX
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_CharOffsetX;
			}
            set
            {
				m_CharOffsetX = value;
			}
        }

        public float CharOffsetY
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_CharOffsetY;
			}
            set
            {
				m_CharOffsetY = value;
			}
        }

        public float CharOffsetZ
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_CharOffsetZ;
			}
            set
            {
				m_CharOffsetZ = value;
			}
        }

        /// <summary>
        /// Cell 9 is the only rotation in this group; it closes the first float run before the
        /// string in cell 10.
        /// </summary>
        public float CharRotateY
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_CharRotateY;
			}
            set
            {
				m_CharRotateY = value;
			}
        }

        /// <summary>
        /// Cell 10 is stored as the raw cell text with no trimming or parsing. Once the row is
        /// parsed, an empty cell gives an empty string rather than null.
        /// </summary>
        public string ScenePath
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_ScenePath;
			}
            set
            {
				m_ScenePath = value;
			}
        }

        /// <summary>
        /// Cells 11-14 are integers, parsed in the order IdleAniID, ShowAniID, LoginAnimID,
        /// LoginIdleAnimID.
        /// </summary>
        public int IdleAniID
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_IdleAniID;
			}
            set
            {
				m_IdleAniID = value;
			}
        }

        public int ShowAniID
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_ShowAniID;
			}
            set
            {
				m_ShowAniID = value;
			}
        }

        public int LoginAnimID
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_LoginAnimID;
			}
            set
            {
				m_LoginAnimID = value;
			}
        }

        public int LoginIdleAnimID
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_LoginIdleAnimID;
			}
            set
            {
				m_LoginIdleAnimID = value;
			}
        }

        /// <summary>
        /// Cells 15-20 hold three offsets and then three rotations. The SelectClose group (21-26)
        /// and the CreateCamera group (27-32) use the same offset-then-rotate order.
        /// </summary>
        public float SelectFarCameraOffsetX
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_SelectFarCameraOffsetX;
			}
            set
            {
				m_SelectFarCameraOffsetX = value;
			}
        }

        public float SelectFarCameraOffsetY
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_SelectFarCameraOffsetY;
			}
            set
            {
				m_SelectFarCameraOffsetY = value;
			}
        }

        public float SelectFarCameraOffsetZ
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_SelectFarCameraOffsetZ;
			}
            set
            {
				m_SelectFarCameraOffsetZ = value;
			}
        }

        public float SelectFarCameraRotateX
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_SelectFarCameraRotateX;
			}
            set
            {
				m_SelectFarCameraRotateX = value;
			}
        }

        public float SelectFarCameraRotateY
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_SelectFarCameraRotateY;
			}
            set
            {
				m_SelectFarCameraRotateY = value;
			}
        }

        public float SelectFarCameraRotateZ
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_SelectFarCameraRotateZ;
			}
            set
            {
				m_SelectFarCameraRotateZ = value;
			}
        }

        /// <summary>
        /// Cells 21-26, each an invariant-culture float.
        /// </summary>
        public float SelectCloseCameraOffsetX
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_SelectCloseCameraOffsetX;
			}
            set
            {
				m_SelectCloseCameraOffsetX = value;
			}
        }

        public float SelectCloseCameraOffsetY
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_SelectCloseCameraOffsetY;
			}
            set
            {
				m_SelectCloseCameraOffsetY = value;
			}
        }

        public float SelectCloseCameraOffsetZ
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_SelectCloseCameraOffsetZ;
			}
            set
            {
				m_SelectCloseCameraOffsetZ = value;
			}
        }

        public float SelectCloseCameraRotateX
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_SelectCloseCameraRotateX;
			}
            set
            {
				m_SelectCloseCameraRotateX = value;
			}
        }

        public float SelectCloseCameraRotateY
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_SelectCloseCameraRotateY;
			}
            set
            {
				m_SelectCloseCameraRotateY = value;
			}
        }

        public float SelectCloseCameraRotateZ
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_SelectCloseCameraRotateZ;
			}
            set
            {
				m_SelectCloseCameraRotateZ = value;
			}
        }

        /// <summary>
        /// Cells 27-32, invariant-culture floats. This group ends the first float run; cell 33 is
        /// an integer again.
        /// </summary>
        public float CreateCameraOffsetX
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_CreateCameraOffsetX;
			}
            set
            {
				m_CreateCameraOffsetX = value;
			}
        }

        public float CreateCameraOffsetY
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_CreateCameraOffsetY;
			}
            set
            {
				m_CreateCameraOffsetY = value;
			}
        }

        public float CreateCameraOffsetZ
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_CreateCameraOffsetZ;
			}
            set
            {
				m_CreateCameraOffsetZ = value;
			}
        }

        public float CreateCameraRotateX
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_CreateCameraRotateX;
			}
            set
            {
				m_CreateCameraRotateX = value;
			}
        }

        public float CreateCameraRotateY
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_CreateCameraRotateY;
			}
            set
            {
				m_CreateCameraRotateY = value;
			}
        }

        public float CreateCameraRotateZ
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_CreateCameraRotateZ;
			}
            set
            {
				m_CreateCameraRotateZ = value;
			}
        }

        /// <summary>
        /// Cell 33, an integer.
        /// </summary>
        public int BGMusic
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_BGMusic;
			}
            set
            {
				m_BGMusic = value;
			}
        }

        /// <summary>
        /// Cells 34 and 35 are stored as raw text, so a blank cell is valid here while a blank
        /// numeric cell is not.
        /// </summary>
        public string CameraBlurAnima
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_CameraBlurAnima;
			}
            set
            {
				m_CameraBlurAnima = value;
			}
        }

        public string BloodCameraBlurAnim
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_BloodCameraBlurAnim;
			}
            set
            {
				m_BloodCameraBlurAnim = value;
			}
        }

        /// <summary>
        /// Cells 36-39 are integers parsed with the current culture, unlike the float cells.
        /// </summary>
        public int BloodPossessedModelId
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_BloodPossessedModelId;
			}
            set
            {
				m_BloodPossessedModelId = value;
			}
        }

        public int SoundID
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_SoundID;
			}
            set
            {
				m_SoundID = value;
			}
        }

        public int BloodSoundID
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_BloodSoundID;
			}
            set
            {
				m_BloodSoundID = value;
			}
        }

        public int ChangeMenPaiItemId
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_ChangeMenPaiItemId;
			}
            set
            {
				m_ChangeMenPaiItemId = value;
			}
        }

        /// <summary>
        /// Cells 40 and 41 are raw strings. A tab inside a value would shift every later column,
        /// because Split cuts at each tab.
        /// </summary>
        public string Cam_BindPoint
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_Cam_BindPoint;
			}
            set
            {
				m_Cam_BindPoint = value;
			}
        }

        public string Cam_XueMaiBindPoint
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_Cam_XueMaiBindPoint;
			}
            set
            {
				m_Cam_XueMaiBindPoint = value;
			}
        }

        /// <summary>
        /// Cell 42, an integer.
        /// </summary>
        public int UISpecialHideID
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_UISpecialHideID;
			}
            set
            {
				m_UISpecialHideID = value;
			}
        }

        /// <summary>
        /// Cell 43 starts the second run of invariant-culture floats, which covers cells 43 through
        /// 55.
        /// </summary>
        public float KFCameraFieldOfView
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_KFCameraFieldOfView;
			}
            set
            {
				m_KFCameraFieldOfView = value;
			}
        }

        /// <summary>
        /// For the Near and Far groups (cells 44-49), the table supplies only a Y position, a Z
        /// position and an X rotation; the row has no X position field for them.
        /// </summary>
        public float KFCameraNearPosY
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_KFCameraNearPosY;
			}
            set
            {
				m_KFCameraNearPosY = value;
			}
        }

        public float KFCameraNearPosZ
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_KFCameraNearPosZ;
			}
            set
            {
				m_KFCameraNearPosZ = value;
			}
        }

        public float KFCameraNearRotateX
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_KFCameraNearRotateX;
			}
            set
            {
				m_KFCameraNearRotateX = value;
			}
        }

        public float KFCameraFarPosY
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_KFCameraFarPosY;
			}
            set
            {
				m_KFCameraFarPosY = value;
			}
        }

        public float KFCameraFarPosZ
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_KFCameraFarPosZ;
			}
            set
            {
				m_KFCameraFarPosZ = value;
			}
        }

        public float KFCameraFarRotateX
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_KFCameraFarRotateX;
			}
            set
            {
				m_KFCameraFarRotateX = value;
			}
        }

        /// <summary>
        /// Cells 50-55 hold three positions and then three rotations, each in X, Y, Z order.
        /// </summary>
        public float XueMaiCameraNearPosX
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_XueMaiCameraNearPosX;
			}
            set
            {
				m_XueMaiCameraNearPosX = value;
			}
        }

        public float XueMaiCameraNearPosY
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_XueMaiCameraNearPosY;
			}
            set
            {
				m_XueMaiCameraNearPosY = value;
			}
        }

        public float XueMaiCameraNearPosZ
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_XueMaiCameraNearPosZ;
			}
            set
            {
				m_XueMaiCameraNearPosZ = value;
			}
        }

        public float XueMaiCameraNearRotoX
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_XueMaiCameraNearRotoX;
			}
            set
            {
				m_XueMaiCameraNearRotoX = value;
			}
        }

        public float XueMaiCameraNearRotoY
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_XueMaiCameraNearRotoY;
			}
            set
            {
				m_XueMaiCameraNearRotoY = value;
			}
        }

        public float XueMaiCameraNearRotoZ
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_XueMaiCameraNearRotoZ;
			}
            set
            {
				m_XueMaiCameraNearRotoZ = value;
			}
        }

        /// <summary>
        /// Cells 56 and 57 are integers.
        /// </summary>
        public int FaceItemId
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_FaceItemId;
			}
            set
            {
				m_FaceItemId = value;
			}
        }

        public int FaceNum
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_FaceNum;
			}
            set
            {
				m_FaceNum = value;
			}
        }

        /// <summary>
        /// Cell 58 is an invariant-culture float, so a cell holding 2.5 is accepted, where
        /// int.Parse would throw.
        /// </summary>
        public float KneadfaceUIPosIndex
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_KneadfaceUIPosIndex;
			}
            set
            {
				m_KneadfaceUIPosIndex = value;
			}
        }

        /// <summary>
        /// Cell 59 is stored as text; nothing in this class parses it further.
        /// </summary>
        public string CreateBloomColor
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_CreateBloomColor;
			}
            set
            {
				m_CreateBloomColor = value;
			}
        }

        /// <summary>
        /// Cell 60 is the last cell read. A row needs at least 61 cells, and any cells after index
        /// 60 are ignored.
        /// </summary>
        public string TaoZhuangbtnBg
        {
            get
            {
				if(!mIsInit)
				{
					Init();
				}
                return m_TaoZhuangbtnBg;
			}
            set
            {
				m_TaoZhuangbtnBg = value;
			}
        }

        /// <summary>
        /// Holds the raw row text only between a delayed Load and the first Init, which resets it
        /// to empty.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Set by the eager branch of Load and by Init. Every lazy getter checks it, so after a
        /// successful parse the row is never split again.
        /// </summary>
        private bool mIsInit = false;

        /// <summary>
        /// Must run before any other property is read, because Init only parses the text that a
        /// delayed Load stored.
        /// </summary>
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
			{
                this.dataRow = dataRow;
				// Only the ID cell is parsed now. For a row beginning with 12 and a tab, IndexOf
				// finds the tab at index 2, and Substring(0, 2) yields 12. A row with no tab gives
				// -1, and Substring throws.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Every numeric cell must hold a value. An empty cell makes int.Parse or float.Parse
			// throw FormatException, and no default is applied.
			string[] p = dataRow.Split('\t');
			// The cell order here and in Init must stay identical. Cell 0 is read only here,
			// because Init relies on m_ID already being set.
			m_ID = int.Parse(p[0]);
			m_MenPai = int.Parse(p[1]);
			m_Sex = int.Parse(p[2]);
			m_CharModelID = int.Parse(p[3]);
			m_WeapenModelID = int.Parse(p[4]);
			m_TaoZhuangCharModelID = int.Parse(p[5]);
			m_CharOffsetX = float.Parse(p[6], CultureInfo.InvariantCulture);
			m_CharOffsetY = float.Parse(p[7], CultureInfo.InvariantCulture);
			m_CharOffsetZ = float.Parse(p[8], CultureInfo.InvariantCulture);
			m_CharRotateY = float.Parse(p[9], CultureInfo.InvariantCulture);
			// ScenePath receives the cell text as is, with no Parse call.
			m_ScenePath = p[10];
			m_IdleAniID = int.Parse(p[11]);
			m_ShowAniID = int.Parse(p[12]);
			m_LoginAnimID = int.Parse(p[13]);
			m_LoginIdleAnimID = int.Parse(p[14]);
			m_SelectFarCameraOffsetX = float.Parse(p[15], CultureInfo.InvariantCulture);
			m_SelectFarCameraOffsetY = float.Parse(p[16], CultureInfo.InvariantCulture);
			m_SelectFarCameraOffsetZ = float.Parse(p[17], CultureInfo.InvariantCulture);
			m_SelectFarCameraRotateX = float.Parse(p[18], CultureInfo.InvariantCulture);
			m_SelectFarCameraRotateY = float.Parse(p[19], CultureInfo.InvariantCulture);
			m_SelectFarCameraRotateZ = float.Parse(p[20], CultureInfo.InvariantCulture);
			m_SelectCloseCameraOffsetX = float.Parse(p[21], CultureInfo.InvariantCulture);
			m_SelectCloseCameraOffsetY = float.Parse(p[22], CultureInfo.InvariantCulture);
			m_SelectCloseCameraOffsetZ = float.Parse(p[23], CultureInfo.InvariantCulture);
			m_SelectCloseCameraRotateX = float.Parse(p[24], CultureInfo.InvariantCulture);
			m_SelectCloseCameraRotateY = float.Parse(p[25], CultureInfo.InvariantCulture);
			m_SelectCloseCameraRotateZ = float.Parse(p[26], CultureInfo.InvariantCulture);
			m_CreateCameraOffsetX = float.Parse(p[27], CultureInfo.InvariantCulture);
			m_CreateCameraOffsetY = float.Parse(p[28], CultureInfo.InvariantCulture);
			m_CreateCameraOffsetZ = float.Parse(p[29], CultureInfo.InvariantCulture);
			m_CreateCameraRotateX = float.Parse(p[30], CultureInfo.InvariantCulture);
			m_CreateCameraRotateY = float.Parse(p[31], CultureInfo.InvariantCulture);
			m_CreateCameraRotateZ = float.Parse(p[32], CultureInfo.InvariantCulture);
			m_BGMusic = int.Parse(p[33]);
			m_CameraBlurAnima = p[34];
			m_BloodCameraBlurAnim = p[35];
			m_BloodPossessedModelId = int.Parse(p[36]);
			m_SoundID = int.Parse(p[37]);
			m_BloodSoundID = int.Parse(p[38]);
			m_ChangeMenPaiItemId = int.Parse(p[39]);
			m_Cam_BindPoint = p[40];
			m_Cam_XueMaiBindPoint = p[41];
			m_UISpecialHideID = int.Parse(p[42]);
			// The invariant culture fixes the decimal point to a period, so the same table file
			// parses identically on any device locale.
			m_KFCameraFieldOfView = float.Parse(p[43], CultureInfo.InvariantCulture);
			m_KFCameraNearPosY = float.Parse(p[44], CultureInfo.InvariantCulture);
			m_KFCameraNearPosZ = float.Parse(p[45], CultureInfo.InvariantCulture);
			m_KFCameraNearRotateX = float.Parse(p[46], CultureInfo.InvariantCulture);
			m_KFCameraFarPosY = float.Parse(p[47], CultureInfo.InvariantCulture);
			m_KFCameraFarPosZ = float.Parse(p[48], CultureInfo.InvariantCulture);
			m_KFCameraFarRotateX = float.Parse(p[49], CultureInfo.InvariantCulture);
			m_XueMaiCameraNearPosX = float.Parse(p[50], CultureInfo.InvariantCulture);
			m_XueMaiCameraNearPosY = float.Parse(p[51], CultureInfo.InvariantCulture);
			m_XueMaiCameraNearPosZ = float.Parse(p[52], CultureInfo.InvariantCulture);
			m_XueMaiCameraNearRotoX = float.Parse(p[53], CultureInfo.InvariantCulture);
			m_XueMaiCameraNearRotoY = float.Parse(p[54], CultureInfo.InvariantCulture);
			m_XueMaiCameraNearRotoZ = float.Parse(p[55], CultureInfo.InvariantCulture);
			m_FaceItemId = int.Parse(p[56]);
			m_FaceNum = int.Parse(p[57]);
			m_KneadfaceUIPosIndex = float.Parse(p[58], CultureInfo.InvariantCulture);
			m_CreateBloomColor = p[59];
			m_TaoZhuangbtnBg = p[60];
			// Marking the row as initialised here keeps the lazy getters from calling Init, since
			// this branch never stores dataRow.
			mIsInit = true;
        }
        /// <summary>
        /// Returns ID without triggering Init, so it stays cheap even for rows still waiting on a
        /// delayed parse.
        /// </summary>
        public int GetId()
        {
            return this.ID;
        }
		
	    /// <summary>
	    /// Fills cells 1-60 in the same order as Load. If any cell fails to parse, mIsInit stays
	    /// false and dataRow is kept, so the next property read retries the whole parse and throws
	    /// again.
	    /// </summary>
	    private void Init()
        {
            // The row is split once per Init call. The resulting array of at least 61 strings is
            // used only within this method.
            string[] p = dataRow.Split('\t');
			m_MenPai = int.Parse(p[1]);
			m_Sex = int.Parse(p[2]);
			m_CharModelID = int.Parse(p[3]);
			m_WeapenModelID = int.Parse(p[4]);
			m_TaoZhuangCharModelID = int.Parse(p[5]);
			m_CharOffsetX = float.Parse(p[6], CultureInfo.InvariantCulture);
			m_CharOffsetY = float.Parse(p[7], CultureInfo.InvariantCulture);
			m_CharOffsetZ = float.Parse(p[8], CultureInfo.InvariantCulture);
			m_CharRotateY = float.Parse(p[9], CultureInfo.InvariantCulture);
			m_ScenePath = p[10];
			m_IdleAniID = int.Parse(p[11]);
			m_ShowAniID = int.Parse(p[12]);
			m_LoginAnimID = int.Parse(p[13]);
			m_LoginIdleAnimID = int.Parse(p[14]);
			m_SelectFarCameraOffsetX = float.Parse(p[15], CultureInfo.InvariantCulture);
			m_SelectFarCameraOffsetY = float.Parse(p[16], CultureInfo.InvariantCulture);
			m_SelectFarCameraOffsetZ = float.Parse(p[17], CultureInfo.InvariantCulture);
			m_SelectFarCameraRotateX = float.Parse(p[18], CultureInfo.InvariantCulture);
			m_SelectFarCameraRotateY = float.Parse(p[19], CultureInfo.InvariantCulture);
			m_SelectFarCameraRotateZ = float.Parse(p[20], CultureInfo.InvariantCulture);
			m_SelectCloseCameraOffsetX = float.Parse(p[21], CultureInfo.InvariantCulture);
			m_SelectCloseCameraOffsetY = float.Parse(p[22], CultureInfo.InvariantCulture);
			m_SelectCloseCameraOffsetZ = float.Parse(p[23], CultureInfo.InvariantCulture);
			m_SelectCloseCameraRotateX = float.Parse(p[24], CultureInfo.InvariantCulture);
			m_SelectCloseCameraRotateY = float.Parse(p[25], CultureInfo.InvariantCulture);
			m_SelectCloseCameraRotateZ = float.Parse(p[26], CultureInfo.InvariantCulture);
			m_CreateCameraOffsetX = float.Parse(p[27], CultureInfo.InvariantCulture);
			m_CreateCameraOffsetY = float.Parse(p[28], CultureInfo.InvariantCulture);
			m_CreateCameraOffsetZ = float.Parse(p[29], CultureInfo.InvariantCulture);
			m_CreateCameraRotateX = float.Parse(p[30], CultureInfo.InvariantCulture);
			m_CreateCameraRotateY = float.Parse(p[31], CultureInfo.InvariantCulture);
			m_CreateCameraRotateZ = float.Parse(p[32], CultureInfo.InvariantCulture);
			m_BGMusic = int.Parse(p[33]);
			m_CameraBlurAnima = p[34];
			m_BloodCameraBlurAnim = p[35];
			m_BloodPossessedModelId = int.Parse(p[36]);
			m_SoundID = int.Parse(p[37]);
			m_BloodSoundID = int.Parse(p[38]);
			m_ChangeMenPaiItemId = int.Parse(p[39]);
			m_Cam_BindPoint = p[40];
			m_Cam_XueMaiBindPoint = p[41];
			m_UISpecialHideID = int.Parse(p[42]);
			m_KFCameraFieldOfView = float.Parse(p[43], CultureInfo.InvariantCulture);
			m_KFCameraNearPosY = float.Parse(p[44], CultureInfo.InvariantCulture);
			m_KFCameraNearPosZ = float.Parse(p[45], CultureInfo.InvariantCulture);
			m_KFCameraNearRotateX = float.Parse(p[46], CultureInfo.InvariantCulture);
			m_KFCameraFarPosY = float.Parse(p[47], CultureInfo.InvariantCulture);
			m_KFCameraFarPosZ = float.Parse(p[48], CultureInfo.InvariantCulture);
			m_KFCameraFarRotateX = float.Parse(p[49], CultureInfo.InvariantCulture);
			m_XueMaiCameraNearPosX = float.Parse(p[50], CultureInfo.InvariantCulture);
			m_XueMaiCameraNearPosY = float.Parse(p[51], CultureInfo.InvariantCulture);
			m_XueMaiCameraNearPosZ = float.Parse(p[52], CultureInfo.InvariantCulture);
			m_XueMaiCameraNearRotoX = float.Parse(p[53], CultureInfo.InvariantCulture);
			m_XueMaiCameraNearRotoY = float.Parse(p[54], CultureInfo.InvariantCulture);
			m_XueMaiCameraNearRotoZ = float.Parse(p[55], CultureInfo.InvariantCulture);
			m_FaceItemId = int.Parse(p[56]);
			m_FaceNum = int.Parse(p[57]);
			m_KneadfaceUIPosIndex = float.Parse(p[58], CultureInfo.InvariantCulture);
			m_CreateBloomColor = p[59];
			m_TaoZhuangbtnBg = p[60];
			mIsInit = true;
			// Clearing the text only after mIsInit is set means the stored row is released once
			// every field holds its value, never earlier.
			dataRow = string.Empty;
        }
    }
    /// <summary>
    /// Binds Tab_CreatePlayer to the generic DataInstance container; it declares no members of its
    /// own.
    /// </summary>
    public class Tab_CreatePlayerProvider : DataInstance <Tab_CreatePlayer> {}
}
