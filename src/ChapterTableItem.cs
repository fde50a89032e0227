/*
 * Drives one chapter entry in a chapter list. Awake binds the widgets from the attribute list by
 * slot index and prepares a fade-in tween. Callers then fill the entry through SetName,
 * SetProgress, SetLevelLimit and the gray or normal icon calls. m_ss must be assigned before
 * SetName, because SetName reads its order name.
 */
using UnityEngine;
using Garrevex;

public class ChapterTableItem : ComponentBase 
{
	//----
	private int m_progressMaxHeight = 168;
	
	public GrayUISprite m_iconSprite;
	public GameObject 	m_redPoint;
	public UILabel      m_nameLabel;
	public UILabel      m_charpterOrderNameLabel;
	
	public GameObject   m_lockIcon;
	public UILabel      m_levelLimit;
	private UISprite    m_progressBar;
	// 图鉴章节信息
	public Tab_StarmapSection m_ss = null;
	// 是否解锁章节内容
	private bool m_bUnLock = false;
	
	//------------
	private int    m_Id = 0;
	private string m_name;
	private int    m_spriteIndex;
	// 点亮星图数
	private int    m_lightenedNum = 0;
	// 总星图数
	private int    m_maxNum = 0;
	
	private TweenAlpha m_TweenAlpha = null;
	
	public override void Awake()
	{
		SetAttributes();
		InitTween();
	}
	
	private void SetAttributes()
	{		
		AttributeList list = GetAttrList();
		
		// Slot indices 0 to 6 must match the order of the objects in this object's attribute list.
		m_iconSprite = list.m_lstGameObj[0].GetComponent<GrayUISprite>();
		m_redPoint = list.m_lstGameObj[1];
		m_nameLabel = list.m_lstGameObj[2].GetComponent<UILabel>();
		m_charpterOrderNameLabel = list.m_lstGameObj[3].GetComponent<UILabel>();
		m_lockIcon = list.m_lstGameObj[4];
		m_levelLimit = list.m_lstGameObj[5].GetComponent<UILabel>();
		m_progressBar = list.m_lstGameObj[6].GetComponent<UISprite>();
	}
	
	public int Id 
	{ 
		set
		{
			m_Id = value;
		}
		
		get
		{
			return m_Id;
		}
	}
	
	public void SetName(int index, string sName)
	{
		m_spriteIndex = index;
		m_name = sName;
		m_nameLabel.text = sName; 
		// Reads m_ss, so the chapter record has to be set before this call.
		m_charpterOrderNameLabel.text = m_ss.OrderName;
	}
	
	public int GetSpriteIndex()
	{
		return m_spriteIndex;
	}
	
	public string GetName()
	{
		return m_name;
	}
	
	public void SetProgress(int lightenedNum, int maxNum)
	{
		m_lightenedNum = lightenedNum;
		m_maxNum = maxNum;
		
		System.Text.StringBuilder strBuilder = MyStrBuilder.Get();
		strBuilder.Append(lightenedNum);
		strBuilder.Append("/");
		strBuilder.Append(maxNum);
		string sNumText = strBuilder.ToString();
		MyStrBuilder.Recycle(strBuilder);
		
		transform.Find("NumLabel").GetComponent<UILabel>().text = sNumText;
		
		//---------------
		m_progressBar.height = m_progressMaxHeight * lightenedNum /maxNum;
	}
	
	public bool IsUnLock
	{
		get{ return m_bUnLock; }
		set{ m_bUnLock = value; }
	}
	
	public void SetLevelLimit(int nLevel)
	{
		if(!m_levelLimit.gameObject.activeSelf)
		{
			m_levelLimit.gameObject.SetActive(true);
		}
		// The level number is placed in front of the dictionary suffix text.
		m_levelLimit.text = nLevel + StrDictionary.GetClientDictionaryString(1667005);
	}
	
	public void SetGray()
	{
		m_iconSprite.SetGray();
	}
	
	public void SetNormal()
	{
		m_iconSprite.SetNormal();
	}
	
	public void InitTween()
	{
		//动画初始化
		m_TweenAlpha = this.gameObject.GetComponent<TweenAlpha>();
		// Reuses a tween already on the object or adds one, then disables it so it does not run
		// until PlayTween.
		if (m_TweenAlpha == null) 
		{
			m_TweenAlpha = this.gameObject.AddComponent<TweenAlpha>();
		}
		m_TweenAlpha.enabled = false;
	}
	
	public void PlayTween(float nDelay)
	{
		m_TweenAlpha.from = 0;
		m_TweenAlpha.to = 1;
		m_TweenAlpha.duration = 0.3f;
		m_TweenAlpha.delay = nDelay;
		// Resetting first makes every replay start again from fully transparent and fade to opaque
		// over 0.3 seconds, after the given delay.
		m_TweenAlpha.ResetToBeginning();
		m_TweenAlpha.PlayForward();
	}
}
