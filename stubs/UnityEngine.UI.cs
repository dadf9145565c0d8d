// Stand-in for Unity's UI text (namespace UnityEngine.UI), for Controller.cs: it keeps the string it
// shows. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
