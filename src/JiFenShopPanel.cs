/// <summary>
/// The points shop page of the card game window; CardGamePanel loads it and keeps it among its
/// child components. Nothing in the code calls into it.
/// </summary>
public class JiFenShopPanel : ComponentBase
{
}
