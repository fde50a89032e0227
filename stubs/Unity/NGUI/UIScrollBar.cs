// Stand-in for NGUI (Unity UI plug-in): a scroll bar; its value is where the scroll view stands.
public class UIScrollBar : UISlider
{
}
