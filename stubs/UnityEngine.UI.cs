// Stand-in for Unity's UI components (UnityEngine.UI): only the members the scripts call.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text;
    }
}
