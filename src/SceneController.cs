/// <summary>
/// Singleton that holds one PanelInteraction, reached through the static instance field.
/// </summary>
public class SceneController
{
    public static readonly SceneController instance = new SceneController();

    public PanelInteraction panelInteraction = new PanelInteraction();
}
