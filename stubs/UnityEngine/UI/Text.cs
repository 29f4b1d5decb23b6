// Stand-in for the Unity engine: a UI text field that draws nothing and only holds its text.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }
}
