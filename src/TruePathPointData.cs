/*
 * Path point component that stores an index and a world position behind plain properties.
 */
using UnityEngine;

public class TruePathPointData : ComponentBase 
{
	public int m_Index;
	public Vector3 m_vecWorldPos;

	public override void Awake()
	{
		SetAttributes();
	}

	private void SetAttributes()
	{
		// The attribute list lookup result is not kept; both values are set through the
		// properties.
		GetAttrList();
	}

	public int Index
	{
		get{ return m_Index;}
		set{m_Index = value;}
	}

	public Vector3 WorldPos
	{
		get{return m_vecWorldPos;}
		set{m_vecWorldPos = value;}
	}

}
