// Stand-in for the Unity engine's UI: only what the game's scripts call.
namespace UnityEngine.UI;

public class Graphic : Behaviour
{
    public Color color = new(1, 1, 1);
    public Transform rectTransform => transform;
}

public class Text : Graphic
{
    public string text;
}

public class Image : Graphic { }

public class Button : Behaviour
{
    public bool interactable = true;
}
