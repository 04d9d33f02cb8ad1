/// <summary>
/// Singleton that gives other scripts one PanelUniTest reference.
/// </summary>
public class UIAllGame : SingletonParent<UIAllGame>
{
    public PanelUniTest panelUniTest;
}
