// Stands in for the Unity engine: a UI text.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string shown;

        public string text
        {
            get { return shown; }
            set { Engine.Change(ref shown, value, name + " text: " + value); }
        }
    }
}
