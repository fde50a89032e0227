/*
 * Holds one entry's name label, taken from the first prefab object; CardShortageMessageBox writes
 * a card name into it.
 */
using UnityEngine;

public class CardNameTableItem : ComponentBase
{
    public UILabel m_nameLabel;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList listPrepeb = GetAttrList();

        m_nameLabel = listPrepeb.m_lstGameObj[0].GetComponent<UILabel>();
    }
}
