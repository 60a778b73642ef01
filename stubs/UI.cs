// Stand-in for Unity's UI (UnityEngine.UI: Image, Text, InputField, Slider): nothing is drawn;
// a new text, a value and an image turning fully opaque or clear are printed.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public bool preserveAspect;
        Color _color = new Color(1, 1, 1);

        public Color color
        {
            get { return _color; }
            set
            {
                if (value.a != _color.a && (value.a == 0 || value.a == 1))
                    Engine.Show("image " + gameObject.label + ": alpha " + value.a);
                _color = value;
            }
        }

        /// <summary>A blank placeholder sprite has no size of its own; the rect keeps its size.</summary>
        public void SetNativeSize()
        {
        }
    }

    public class Text : Behaviour
    {
        string _text = "";
        public Color color = new Color(1, 1, 1);

        public string text
        {
            get { return _text; }
            set
            {
                if (value != _text) Engine.Show("text " + gameObject.label + ": " + value);
                _text = value;
            }
        }
    }

    public class InputField : Text
    {
    }

    public class Slider : Behaviour
    {
        float _value;
        public float maxValue = 1;

        public float value
        {
            get { return _value; }
            set
            {
                if (value != _value) Engine.Show("bar " + gameObject.label + ": " + value + " / " + maxValue);
                _value = value;
            }
        }
    }
}
