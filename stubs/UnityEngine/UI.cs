// Stand-in for Unity's uGUI (UnityEngine.UI) and UnityEngine.Events: the UI components hold the values set on
// them; nothing is drawn. UnityEvent keeps its listeners and Invoke calls them.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> _listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { _listeners.Add(call); }

        public void Invoke()
        {
            foreach (var call in _listeners.ToArray()) call();
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; }
        public int fontSize { get; set; } = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Slider : MonoBehaviour
    {
        public float value { get; set; }
    }

    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent
        {
        }
    }
}
