/*
 * Holds an array of area entries, each with an area, a code and a description.
 */
using UnityEngine;

public class AreaCodeInfo
{
    public AreaData[] Data;
}
public class AreaData
{
    public string Area;
    public string AreaCode;
    public string Description;
}
