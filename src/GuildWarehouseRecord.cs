/*
 * Shows one text row: Awake binds the UILabel on the first AttributeList object, and Init, which
 * needs that binding, stores the row index and sets the text.
 */
using System;
using UnityEngine;
using Garrevex;
using Games.GlobeDefine;

public class GuildWarehouseRecord : ComponentBase
{
	public UILabel Label;

	public int nIndex;

	public override void Awake()
	{
		AttributeList attr = transform.GetComponent<AttributeList>();
		Label = attr.m_lstGameObj[0].GetComponent<UILabel>();
	}

	public void Init(string vRecord, int Index)
	{
		nIndex = Index;
		Label.text = vRecord;
	}
}
