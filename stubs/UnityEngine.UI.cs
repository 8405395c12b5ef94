// Stand-in for the engine's UI library: the components the scripts touch, holding their values. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
        public Color color;
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;

        /// <summary>
        /// Sets the state; this stand-in holds no change callbacks, so there is nothing to send.
        /// </summary>
        public void Set(bool value, bool sendCallback)
        {
            isOn = value;
        }
    }
}
