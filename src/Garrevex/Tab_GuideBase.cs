/*
 * Holds one row of a 39-column tab-separated table of guide steps as typed properties, parsed
 * either at once or on first access. Load checks the global DataProvider.IsDelayLoad flag. When
 * the flag is set, only the leading Id is parsed and the raw row is kept, and the first read of
 * any other property calls Init to parse columns 1 to 38, mark the object ready and drop the row.
 * Without the flag, Load parses every column and sets mIsInit itself. Id is never deferred, so
 * GetId costs the same in both modes.
 */
using System.Collections.Generic;
using System;
using System.Globalization;

/// <summary>
/// @class Tab_GuideBase
/// @brief

/// NextID(编号:1 类型:int 描述:下一步引导步骤

/// 填0表示引导结束

/// 不填则自动往下走
/// )		UIName(编号:2 类型:string 描述:UI面板名
/// )		BgAlpha(编号:3 类型:float 描述:屏蔽点击黑底的透明度，填1表示全黑，0表示不遮挡
/// )		IsShowArrow(编号:4 类型:int 描述:是否显示箭头

/// 填0表示Hide

/// 填1表示Show
/// )		ArrowPosX(编号:5 类型:int 描述:箭头显示的X坐标（与控件的偏移）
/// )		ArrowPosY(编号:6 类型:int 描述:箭头显示的Y坐标（与控件的偏移）
/// )		ArrowRotate(编号:7 类型:int 描述:箭头旋转角度
/// )		ArrowMirror(编号:8 类型:bool 描述:是否镜像显示
/// )		IsShowDialog(编号:9 类型:bool 描述:是否显示对话框
/// )		DialogMirror(编号:10 类型:bool 描述:对话框和仙子是否镜像显示
/// )		DialogPosX(编号:11 类型:int 描述:仙子显示X坐标
/// )		DialogPosY(编号:12 类型:int 描述:仙子显示Y坐标
/// )		FakeObjectID(编号:13 类型:int 描述:假物体ID

/// 填0表示当前引导步骤不显示

/// 填1表示为当前被选中的角色生成假物体
/// )		FakeMirror(编号:14 类型:bool 描述:假物体是否镜像
/// )		FakePosX(编号:15 类型:int 描述:假物体x轴位置
/// )		FakePosY(编号:16 类型:int 描述:假物体Y轴坐标
/// )		MissionHelpMsg(编号:17 类型:string 描述:任务跳转类型
/// )		TextID(编号:18 类型:int 描述:引导对话ID
/// )		SoundID(编号:19 类型:int 描述:声音ID
/// )		CanSkip(编号:20 类型:bool 描述:引导能否被跳过
/// )		LiveTime(编号:21 类型:int 描述:本引导步骤最大存活时间

/// 超时后引导直接跳向下一步（跳过类型暂不支持
/// )		FinishOnSkip(编号:22 类型:bool 描述:本步骤引导被高亮跳过时同时结束整个引导
/// )		IsInfoGuide(编号:23 类型:bool 描述:是否属于信息指引
/// )		UIType(编号:24 类型:int 描述:消息处理类的类名（如:UIBagMessageHandler）
/// )		ParamList(编号:25 类型:string 描述:提供给目标UI的参数1（用这个参数确定控件）
/// )

/// 提供给目标UI的参数2（可配置其他相关信息）
/// )

/// 提供给目标UI的参数3（可配置其他相关信息）
/// )		MaskOffX(编号:28 类型:int 描述:如果有遮罩，遮罩显示的x轴偏移
/// )		MaskOffY(编号:29 类型:int 描述:如果有遮罩，遮罩显示的y轴偏移
/// )		MaskOffWidth(编号:30 类型:int 描述:如果有遮罩，遮罩的宽度偏移
/// )		MaskOffHeight(编号:31 类型:int 描述:如果有遮罩，遮罩的高度偏移
/// )		FinishGuide(编号:32 类型:bool 描述:是否完成引导，完成引导的步骤不会执行大小调整
/// )		NeedRetry(编号:33 类型:bool 描述:是否需要在没点击时重试。开启此项会有默认消失时间为4秒。
/// )		ShowMask(编号:34 类型:bool 描述:是否显示遮罩
/// )		MaskPlayTween(编号:35 类型:bool 描述:是否播放遮罩动画
/// )		MaskMaxScale(编号:36 类型:int 描述:遮罩最大尺寸比例
/// )		MaskChangeTime(编号:37 类型:float 描述:动画播放时间（秒）
/// )		ShowClickMask(编号:38 类型:bool 描述:是否点击面板时显示点击特效
/// )		
/// </summary>

namespace Garrevex {
public class Tab_GuideBase : IDataUnit
{
    /// <summary>
    /// Parsed on both Load paths, which is why the Id getter skips the mIsInit check.
    /// </summary>
    private int    m_Id                         ;    

    private int    m_NextID                     ;                        
    /// <summary>
    /// String columns are stored as the raw cell text, with no trimming or conversion.
    /// </summary>
    private string m_UIName                  		;                        
    /// <summary>
    /// Parsed with the invariant culture, so a cell such as 0.5 gives 0.5 whatever decimal
    /// separator the device locale uses.
    /// </summary>
    private float  m_BgAlpha                        ;                        
    private int    m_IsShowArrow                    ;                        
    private int    m_ArrowPosX                      ;                        
    private int    m_ArrowPosY                      ;                        
    private int    m_ArrowRotate                    ;                        
    /// <summary>
    /// Like every bool column here, this is true only when the cell upper-cases to TRUE. "true" or
    /// "True" give true, while "1" or "yes" give false.
    /// </summary>
    private bool   m_ArrowMirror                    ;                        
    private bool   m_IsShowDialog                   ;                        
    private bool   m_DialogMirror                   ;                        
    private int    m_DialogPosX                     ;                        
    private int    m_DialogPosY                     ;                        
    private int    m_FakeObjectID                   ;                        
    private bool   m_FakeMirror                     ;                        
    private int    m_FakePosX                       ;                        
    private int    m_FakePosY                       ;                        
    private string m_MissionHelpMsg                ;                        
    private int    m_TextID                         ;                        
    private int    m_SoundID                        ;                        
    private bool   m_CanSkip                        ;                        
    private int    m_LiveTime                       ;                        
    private bool   m_FinishOnSkip                   ;                        
    private bool   m_IsInfoGuide                    ;                        
    private int    m_UIType                         ;                        

    /// <summary>
    /// Receives columns 25, 26 and 27 as raw strings in that order, so ParamList[0] is column 25
    /// and ParamList[2] is column 27.
    /// </summary>
    private List<string> m_ParamList = new List<string>();
    private int    m_MaskOffX                       ;                        
    private int    m_MaskOffY                       ;                        
    private int    m_MaskOffWidth                   ;                        
    private int    m_MaskOffHeight                  ;                        
    private bool   m_FinishGuide                    ;                        
    private bool   m_NeedRetry                      ;                        
    private bool   m_ShowMask                       ;                        
    private bool   m_MaskPlayTween                  ;                        
    private int    m_MaskMaxScale                   ;                        
    /// <summary>
    /// Parsed with the invariant culture, like BgAlpha.
    /// </summary>
    private float  m_MaskChangeTime                 ;                        
    private bool   m_ShowClickMask                  ;                        
	/// <summary>
	/// False after a delayed Load and true after either full parse; every getter except Id reads it
	/// to decide whether to parse.
	/// </summary>
	private bool mIsInit=false;
	/// <summary>
	/// The raw row kept by a delayed Load until Init consumes it and resets it to empty.
	/// </summary>
	private string dataRow=string.Empty;


    #region Getter&Setter

    /// <summary>
    /// No mIsInit check, because Load sets m_Id on both paths.
    /// </summary>
    public int Id
    {
        set { m_Id = value; }
        get { return m_Id; }
    }

    /// <summary>
    /// In delayed mode the first read of this or any other non-Id property parses the whole row,
    /// not just one column, so that first access pays for a full Split.
    /// </summary>
    public int NextID
    {
        set { m_NextID = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_NextID;
			}
    }
    public string UIName
    {
        set { m_UIName = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_UIName;
			}
    }
    public float BgAlpha
    {
        set { m_BgAlpha = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_BgAlpha;
			}
    }
    public int IsShowArrow
    {
        set { m_IsShowArrow = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_IsShowArrow;
			}
    }
    public int ArrowPosX
    {
        set { m_ArrowPosX = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_ArrowPosX;
			}
    }
    public int ArrowPosY
    {
        set { m_ArrowPosY = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_ArrowPosY;
			}
    }
    public int ArrowRotate
    {
        set { m_ArrowRotate = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_ArrowRotate;
			}
    }
    public bool ArrowMirror
    {
        set { m_ArrowMirror = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_ArrowMirror;
			}
    }
    public bool IsShowDialog
    {
        set { m_IsShowDialog = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_IsShowDialog;
			}
    }
    public bool DialogMirror
    {
        set { m_DialogMirror = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_DialogMirror;
			}
    }
    public int DialogPosX
    {
        set { m_DialogPosX = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_DialogPosX;
			}
    }
    public int DialogPosY
    {
        set { m_DialogPosY = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_DialogPosY;
			}
    }
    public int FakeObjectID
    {
        set { m_FakeObjectID = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_FakeObjectID;
			}
    }
    public bool FakeMirror
    {
        set { m_FakeMirror = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_FakeMirror;
			}
    }
    public int FakePosX
    {
        set { m_FakePosX = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_FakePosX;
			}
    }
    public int FakePosY
    {
        set { m_FakePosY = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_FakePosY;
			}
    }
    public string MissionHelpMsg
    {
        set { m_MissionHelpMsg = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_MissionHelpMsg;
			}
    }
    public int TextID
    {
        set { m_TextID = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_TextID;
			}
    }
    public int SoundID
    {
        set { m_SoundID = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_SoundID;
			}
    }
    public bool CanSkip
    {
        set { m_CanSkip = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_CanSkip;
			}
    }
    public int LiveTime
    {
        set { m_LiveTime = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_LiveTime;
			}
    }
    public bool FinishOnSkip
    {
        set { m_FinishOnSkip = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_FinishOnSkip;
			}
    }
    public bool IsInfoGuide
    {
        set { m_IsInfoGuide = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_IsInfoGuide;
			}
    }
    public int UIType
    {
        set { m_UIType = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_UIType;
			}
    }
    /// <summary>
    /// Returns the stored list itself, so a caller that adds or removes entries changes this row's
    /// data for every later reader.
    /// </summary>
    public List<string> ParamList
    {
        set { m_ParamList = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_ParamList;
			}
    }
    public int MaskOffX
    {
        set { m_MaskOffX = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_MaskOffX;
			}
    }
    public int MaskOffY
    {
        set { m_MaskOffY = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_MaskOffY;
			}
    }
    public int MaskOffWidth
    {
        set { m_MaskOffWidth = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_MaskOffWidth;
			}
    }
    public int MaskOffHeight
    {
        set { m_MaskOffHeight = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_MaskOffHeight;
			}
    }
    public bool FinishGuide
    {
        set { m_FinishGuide = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_FinishGuide;
			}
    }
    public bool NeedRetry
    {
        set { m_NeedRetry = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_NeedRetry;
			}
    }
    public bool ShowMask
    {
        set { m_ShowMask = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_ShowMask;
			}
    }
    public bool MaskPlayTween
    {
        set { m_MaskPlayTween = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_MaskPlayTween;
			}
    }
    public int MaskMaxScale
    {
        set { m_MaskMaxScale = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_MaskMaxScale;
			}
    }
    public float MaskChangeTime
    {
        set { m_MaskChangeTime = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_MaskChangeTime;
			}
    }
    public bool ShowClickMask
    {
        set { m_ShowClickMask = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_ShowClickMask;
			}
    }

	#endregion

    #region IDataUnit Methods
    /// <summary>
    /// The two paths end in different states. The delayed path returns with mIsInit false, and the
    /// full path ends with mIsInit true. The getters rely on that flag alone.
    /// </summary>
    public void Load(string dataRow)
    {
		// The flag is read once per call, so a row loaded while it is set stays deferred even if
		// the flag is cleared later, because the getters check only mIsInit.
		if(DataProvider.IsDelayLoad){
			this.dataRow=dataRow;
			// Id is the text before the first tab. A row with no tab makes IndexOf return -1, and
			// Substring then throws.
			m_Id= int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
			return;
		}
        // The full path needs at least 39 columns (indices 0 to 38). A shorter row throws
        // IndexOutOfRangeException partway through, after earlier fields have already been
        // assigned.
        string[] dataArray = dataRow.Split(new char[]{'\t'});
        m_Id = int.Parse(dataArray[0]);
        
        // Every int column goes through int.Parse, so an empty or non-numeric cell throws
        // FormatException instead of becoming 0.
        m_NextID = int.Parse(dataArray[1]);
        m_UIName = dataArray[2];
        m_BgAlpha = float.Parse(dataArray[3], CultureInfo.InvariantCulture);
        m_IsShowArrow = int.Parse(dataArray[4]);
        m_ArrowPosX = int.Parse(dataArray[5]);
        m_ArrowPosY = int.Parse(dataArray[6]);
        m_ArrowRotate = int.Parse(dataArray[7]);
        // For example, a cell "True" upper-cases to "TRUE" and gives true, while "1" gives false.
        m_ArrowMirror = dataArray[8].ToUpper().Equals("TRUE") ? true : false;
        m_IsShowDialog = dataArray[9].ToUpper().Equals("TRUE") ? true : false;
        m_DialogMirror = dataArray[10].ToUpper().Equals("TRUE") ? true : false;
        m_DialogPosX = int.Parse(dataArray[11]);
        m_DialogPosY = int.Parse(dataArray[12]);
        m_FakeObjectID = int.Parse(dataArray[13]);
        m_FakeMirror = dataArray[14].ToUpper().Equals("TRUE") ? true : false;
        m_FakePosX = int.Parse(dataArray[15]);
        m_FakePosY = int.Parse(dataArray[16]);
        m_MissionHelpMsg = dataArray[17];
        m_TextID = int.Parse(dataArray[18]);
        m_SoundID = int.Parse(dataArray[19]);
        m_CanSkip = dataArray[20].ToUpper().Equals("TRUE") ? true : false;
        m_LiveTime = int.Parse(dataArray[21]);
        m_FinishOnSkip = dataArray[22].ToUpper().Equals("TRUE") ? true : false;
        m_IsInfoGuide = dataArray[23].ToUpper().Equals("TRUE") ? true : false;
        m_UIType = int.Parse(dataArray[24]);
        // Three Add calls fix the list length at three entries for each parse of a row.
        m_ParamList.Add(dataArray[25]);
        m_ParamList.Add(dataArray[26]);
        m_ParamList.Add(dataArray[27]);
        m_MaskOffX = int.Parse(dataArray[28]);
        m_MaskOffY = int.Parse(dataArray[29]);
        m_MaskOffWidth = int.Parse(dataArray[30]);
        m_MaskOffHeight = int.Parse(dataArray[31]);
        m_FinishGuide = dataArray[32].ToUpper().Equals("TRUE") ? true : false;
        m_NeedRetry = dataArray[33].ToUpper().Equals("TRUE") ? true : false;
        m_ShowMask = dataArray[34].ToUpper().Equals("TRUE") ? true : false;
        m_MaskPlayTween = dataArray[35].ToUpper().Equals("TRUE") ? true : false;
        m_MaskMaxScale = int.Parse(dataArray[36]);
        m_MaskChangeTime = float.Parse(dataArray[37], CultureInfo.InvariantCulture);
        m_ShowClickMask = dataArray[38].ToUpper().Equals("TRUE") ? true : false;

		// Set only after every column has parsed, so an exception above leaves the object marked
		// not ready.
		mIsInit=true;
    }

    /// <summary>
    /// Returns Id, which never triggers Init, so callers can get the key without forcing the full
    /// parse.
    /// </summary>
    public int GetId()
    {
        return Id;
    }
	/// <summary>
	/// Parses columns 1 to 38 exactly as the full path of Load does. The two must stay in step,
	/// because a column added or moved in only one of them makes delayed and immediate loading
	/// produce different values.
	/// </summary>
	private void Init(){
		// If Load was never called, the stored row is empty, Split yields one element and
		// dataArray[1] throws, so Load must precede any getter.
		string[] dataArray = dataRow.Split(new char[]{'\t'});
 
        
        // Column 0 is skipped because the delayed Load already set m_Id.
        m_NextID = int.Parse(dataArray[1]);
        m_UIName = dataArray[2];
        m_BgAlpha = float.Parse(dataArray[3], CultureInfo.InvariantCulture);
        m_IsShowArrow = int.Parse(dataArray[4]);
        m_ArrowPosX = int.Parse(dataArray[5]);
        m_ArrowPosY = int.Parse(dataArray[6]);
        m_ArrowRotate = int.Parse(dataArray[7]);
        m_ArrowMirror = dataArray[8].ToUpper().Equals("TRUE") ? true : false;
        m_IsShowDialog = dataArray[9].ToUpper().Equals("TRUE") ? true : false;
        m_DialogMirror = dataArray[10].ToUpper().Equals("TRUE") ? true : false;
        m_DialogPosX = int.Parse(dataArray[11]);
        m_DialogPosY = int.Parse(dataArray[12]);
        m_FakeObjectID = int.Parse(dataArray[13]);
        m_FakeMirror = dataArray[14].ToUpper().Equals("TRUE") ? true : false;
        m_FakePosX = int.Parse(dataArray[15]);
        m_FakePosY = int.Parse(dataArray[16]);
        m_MissionHelpMsg = dataArray[17];
        m_TextID = int.Parse(dataArray[18]);
        m_SoundID = int.Parse(dataArray[19]);
        m_CanSkip = dataArray[20].ToUpper().Equals("TRUE") ? true : false;
        m_LiveTime = int.Parse(dataArray[21]);
        m_FinishOnSkip = dataArray[22].ToUpper().Equals("TRUE") ? true : false;
        m_IsInfoGuide = dataArray[23].ToUpper().Equals("TRUE") ? true : false;
        m_UIType = int.Parse(dataArray[24]);
        // The entries are appended in the same order as in Load, so ParamList indexes match in
        // both modes.
        m_ParamList.Add(dataArray[25]);
        m_ParamList.Add(dataArray[26]);
        m_ParamList.Add(dataArray[27]);
        m_MaskOffX = int.Parse(dataArray[28]);
        m_MaskOffY = int.Parse(dataArray[29]);
        m_MaskOffWidth = int.Parse(dataArray[30]);
        m_MaskOffHeight = int.Parse(dataArray[31]);
        m_FinishGuide = dataArray[32].ToUpper().Equals("TRUE") ? true : false;
        m_NeedRetry = dataArray[33].ToUpper().Equals("TRUE") ? true : false;
        m_ShowMask = dataArray[34].ToUpper().Equals("TRUE") ? true : false;
        m_MaskPlayTween = dataArray[35].ToUpper().Equals("TRUE") ? true : false;
        m_MaskMaxScale = int.Parse(dataArray[36]);
        m_MaskChangeTime = float.Parse(dataArray[37], CultureInfo.InvariantCulture);
        m_ShowClickMask = dataArray[38].ToUpper().Equals("TRUE") ? true : false;
// Marking ready comes last, so a parse exception leaves mIsInit false and the row intact, and the
// next property read runs Init again from the start.
mIsInit=true;
// Dropping the row frees its text once every value is held in fields.
dataRow=string.Empty;
	}
    #endregion
}
}
