// Stand-in for the host project's wrap content (UICustomWrapContent): NGUI's recycling list content as the host project customises it; the game uses only its transform.
public class UICustomWrapContent : UIWrapContent
{
}
