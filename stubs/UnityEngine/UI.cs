// Stand-in for the Unity engine's UI components that the game's scripts use.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}
