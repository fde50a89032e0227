/*
 * Shows one of two text panels, user policy or privacy. Awake binds scene objects from the
 * attribute list by fixed index and wires the close button. Init switches the section and title by
 * content type, then fills a table with one label per string, reusing rows found by index name and
 * cloning m_Text for missing ones.
 */
using UnityEngine;
internal class UserProlicyUI : ComponentBase
{
	public GameObject m_Panel;
	public UIScrollView m_RightScrollView;
	public GameObject m_Table;
	public GameObject m_firstTag;
	public GameObject m_SecondTag;
	private GameObject m_Text;
	private GameObject m_UserPolicyGo;
	private GameObject m_UserPrivateGo;
	private UILabel m_TitleLab;

	/// <summary>
	/// The indices into m_lstGameObj and m_lstUIButton must match the prefab's attribute list
	/// order. The title label is found by path under the scroll view.
	/// </summary>
	public override void Awake()
	{
		base.Awake();
		AttributeList attrList = GetAttrList();
		m_Panel = attrList.m_lstGameObj[0];
		m_RightScrollView = attrList.m_lstGameObj[1].GetComponent<UIScrollView>();
		m_Table = attrList.m_lstGameObj[2];
		m_Text = attrList.m_lstGameObj[3];
		m_UserPolicyGo = attrList.m_lstGameObj[4];
		m_UserPrivateGo = attrList.m_lstGameObj[5];
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnClicked));
		m_TitleLab = m_RightScrollView.transform.Find("Title/TitleContainer/Label").GetComponent<UILabel>();
	}

	private void OnBtnClicked()
	{
		Show(false);
	}

	/// <summary>
	/// contentType 1 selects the policy section and 2 the privacy one. Any other value hides both
	/// sections and leaves the title unchanged.
	/// </summary>
	public void Init(int contentType, string[] m_GameAgreement)
	{
		UIChecker.SetActive(m_UserPolicyGo, 1 == contentType);
		UIChecker.SetActive(m_UserPrivateGo, 2 == contentType);
		if (2 == contentType)
		{
			UIChecker.SetLabel(m_TitleLab, StrDictionary.GetClientDictionaryString(2003235));
		}
		else if (1 == contentType)
		{
			UIChecker.SetLabel(m_TitleLab, StrDictionary.GetClientDictionaryString(2003233));
		}
		// Rows are first hidden by name so that rows left over from a longer earlier call stay
		// hidden.
		for (int i = 0; i < m_Table.transform.childCount - 1; i++)
		{
			m_Table.transform.Find(i.ToString()).gameObject.SetActive(value: false);
		}
		for (int j = 0; j < m_GameAgreement.Length; j++)
		{
			if (m_Table.transform.Find(j.ToString()) == null)
			{
				GameObject obj = GameObject.Instantiate(m_Text, m_Table.transform);
				obj.name = j.ToString();
				obj.SetActive(value: true);
				obj.GetComponent<UILabel>().text = m_GameAgreement[j];
			}
			else
			{
				GameObject gameObject = m_Table.transform.Find(j.ToString()).gameObject;
				gameObject.SetActive(value: true);
				gameObject.GetComponent<UILabel>().text = m_GameAgreement[j];
			}
		}
		// The table is repositioned and the scroll view reset after the rows change, so the new
		// text is laid out and shown from the top.
		m_Table.GetComponent<UITable>().repositionNow = true;
		m_RightScrollView.ResetPosition();
	}

	public void Show(bool status)
	{
		UIChecker.SetActive(base.gameObject, status);
	}
}
