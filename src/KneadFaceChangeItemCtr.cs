/*
 * Binds a slider to one face value from -15 to 15, shows it on a label and fires
 * Event_ChangeKneadFaceData with the data type and integer value. Slider moves run ChangeData;
 * SetData and SetRandomData set it from code and mute the sound once.
 */
using UnityEngine;

public class KneadFaceChangeItemCtr : ComponentBase
{		
	//初始化数值标签
	private UILabel m_ValueLab;

	//初始化数值滚动条
	private UIScrollBar m_ScrollBar;

	//当前数据类型
	private KneadFaceDataType m_DataType;

	//Attribute属性列表
	AttributeList attrilist;
	
	//当前滚动条值
	private float m_CurrNum = 0;

	//是否变化
	private bool m_bChange = false;

	//是否播放声音
	private bool m_bSound = false;

	//当前数据类型属性
	public KneadFaceDataType DataType
	{
		get { return m_DataType; }
		set { m_DataType = value; }
	}

	/// <summary>
	/// 初始化数据
	/// </summary>
	public override void Awake()
	{
		attrilist = transform.GetComponent<AttributeList>();
		m_ValueLab = attrilist.m_lstLabel[0];
		m_ScrollBar = attrilist.m_lstGameObj[0].GetComponent<UIScrollBar>();
		// Awake must run before SetData or SetRandomData, which use the label and bar found here.
		m_ScrollBar.onChange.Add(new EventDelegate(ChangeData));
	}

	/// <summary>
	/// 改变数值
	/// </summary>
	private void ChangeData()
	{
		//触屏平台下双指触摸时保持数值不变
		if (!EnvUtils.IsUnity_Editor())
		{
			if (!EnvUtils.IsUNITY_STANDALONE())
			{
				// Two fingers: the first change saves the value, later ones force it back.
				if (Input.touchCount == 2)
				{
					if (!m_bChange)
					{
						m_bChange = true;
						m_CurrNum = m_ScrollBar.value;
					}
					else
					{
						m_ScrollBar.value = m_CurrNum;
					}
				}
				else
				{
					m_bChange = false;
				}
			}
		}
		if (m_bSound)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(23030, 1.0f);
		}
		else
		{
			m_bSound = true;
		}
		// Maps 0..1 to -15..15, rounding half away from zero: 0.19 gives -9.3, then -9.8, then -9.
		float percent = (m_ScrollBar.value - 0.5f) * 30;
		int faceValue = 0;
		if (percent >= 0)
		{
			faceValue = (int)(percent + 0.5f);
		}
		else
		{
			faceValue = (int)(percent - 0.5f);
		}
		m_ValueLab.text = faceValue.ToString ();
		CEventManager.Instance.FireEvent(EEventType.Event_ChangeKneadFaceData, m_DataType, faceValue);
	}

	/// <summary>
	/// 设置面部数值
	/// </summary>
	/// <param name="num">Number.</param>
	public void SetData(float num)
	{
		m_bSound = false;
		float percent = num / 30 + 0.5f;
		m_ScrollBar.value = percent;
		// The label shows num unrounded, while the event gets it truncated toward zero.
		m_ValueLab.text = num.ToString ();
		CEventManager.Instance.FireEvent(EEventType.Event_ChangeKneadFaceData, m_DataType, (int)num);
	}

	/// <summary>
	/// 设置随机数值
	/// </summary>
	public void SetRandomData(float num)
	{
		m_bSound = false;
		// num is a slider position, and the value is rounded half away from zero as in ChangeData,
		// so 0.75 gives 8.
		float percent = (num - 0.5f) * 30;
		int data = percent >= 0 ? (int)(percent + 0.5f) : (int)(percent - 0.5f);
		m_ScrollBar.value = num;
		m_ValueLab.text = data.ToString ();
		CEventManager.Instance.FireEvent (EEventType.Event_ChangeKneadFaceData, m_DataType, data);
	}
		
}
