/// <summary>
/// Names three button actions as the values 0, 1 and 2.
/// </summary>
public enum BtnEnum
{
    SelectJie = 0,
    CloseSelect = 1,
    SelectJieTrue = 2,
}
