/// <summary>
/// Names two kinds of kneaded-face data by number: cloth is 0 and hair is 1.
/// </summary>
public enum KneadFaceDataType
{
    Cloth = 0,
    Hair = 1,
}
