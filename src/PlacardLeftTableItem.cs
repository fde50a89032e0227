/*
 * Binds a list entry's selected view, unselected view and name label from the attribute list on
 * Awake, and swaps the two views through Selected; each item also carries its own placardInfo
 * record of text fields.
 */
using UnityEngine;

public class PlacardLeftTableItem : ComponentBase
{
	public GameObject m_selected;
	public GameObject m_unSelected;
	public UILabel m_nameLabel;

	public override void Awake()
	{
		SetAttributes();
	}
	
	private void SetAttributes()
	{
		AttributeList atri = GetAttrList();
		m_selected = atri.m_lstGameObj[0];
		m_unSelected = atri.m_lstGameObj[1];
		m_nameLabel = atri.m_lstGameObj[2].GetComponent<UILabel>();
	}

	/// <summary>
	/// Reads the selected object's own active flag, and the setter always shows exactly one of the
	/// two views.
	/// </summary>
	public bool Selected
	{
		get { return m_selected.activeSelf; }
		set
		{
			m_selected.SetActive(value);
			m_unSelected.SetActive(!value);
		}
	}

	public class placardInfo
	{
		public int id;
		public string Desc;
		public string Name;
		public string RightTitle;
		public string Content;
		public string SignatureName;
		public string SignatureDate;
		public bool SignatureVisible;
	}

	public placardInfo m_placardInfo = new placardInfo();
}
