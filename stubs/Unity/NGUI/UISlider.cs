// Stand-in for NGUI (Unity UI plug-in): a progress bar that the player can drag.
public class UISlider : UIProgressBar
{
}
