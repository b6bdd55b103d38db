// Stand-in for UnityEngine.UI: Text, Image, Button, Slider and CanvasScaler. Nothing is drawn;
// each keeps the values that the scripts set, and the host's `show` prints the Texts and Buttons.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        /// <summary>The Image on the same object, the button's target graphic.</summary>
        public Image image => GetComponent<Image>();
    }

    public class Slider : Selectable
    {
        public float value { get; set; }
    }

    public class CanvasScaler : Behaviour { }
}
