// Stand-in for the Unity engine, not the engine itself: a UI text holds its string, drawn nowhere.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}
