using UnityEngine;
using UnityEngine.UI;

namespace Assets.Source.UI.Components
{
    /// <summary>
    /// The button of one paint slot, with its lock icon and paint swatch.
    /// </summary>
    public class PaintButton : MonoBehaviour
    {
        public GameObject lockImage;
        public Image paintImage;
        public byte slotID;

        public void initializeButton(byte _slotID)
        {
            slotID = _slotID;
        }
    }
}
