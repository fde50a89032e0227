/// <summary>
/// View mode: UpdateView shows a single group for SubObject, and the whole board for any other
/// value.
/// </summary>
public enum ShenWangDianCameraShowItemType
{
    MainObject = 0,
    SubObject = 1,
    OneObject = 2,
}
