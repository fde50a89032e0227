/// <summary>
/// Logic of the click effect object under the UI root. UIManager creates it on that object (when it
/// carries an AttributeList with its effect objects) and keeps it among its UI components.
/// </summary>
public class UIClickEffectLogic : ComponentBase
{
}
