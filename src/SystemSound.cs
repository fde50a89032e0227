public enum SystemSound
{
    UI_ClickTabToggle = 0,
}
