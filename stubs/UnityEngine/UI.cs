// Stand-in for Unity's UI components (UnityEngine.UI): only the members the lab's scripts call.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour { }
}
