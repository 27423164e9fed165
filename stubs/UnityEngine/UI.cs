// Stands in for the Unity engine: a UI text.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string shown;

        public string text
        {
            get { return shown; }
            set
            {
                if (value != shown)
                {
                    shown = value;
                    Console.WriteLine(name + " text: " + value);
                }
            }
        }
    }
}
