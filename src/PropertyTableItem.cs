/// <summary>
/// A table row that holds a name label and a value label, both taken from the attribute list in
/// Awake.
/// </summary>
public class PropertyTableItem : ComponentBase
{
	public UILabel m_nameLabel;
	public UILabel m_valueLabel;
	
	public override void Awake()
	{
		SetAttributes();
	}

	private void SetAttributes()
	{
		// 获取属性
		var attributes = GetAttrList();
		m_nameLabel = attributes.m_lstGameObj[0].GetComponent<UILabel>();
		m_valueLabel = attributes.m_lstGameObj[1].GetComponent<UILabel>();
	}
}
