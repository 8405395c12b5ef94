using UnityEngine;

namespace Assets.Source.UI.Base
{
    public delegate void onPanel(object val);

    /// <summary>
    /// Base of the menu panels; the panels with slot buttons override the steps they use.
    /// </summary>
    public class BasePanel : MonoBehaviour
    {
        public GameObject panel;
        public GameObject slotButton;
        public object panelType;

        public virtual void initializePanel()
        {
        }

        public virtual void spawnSlotButtons()
        {
        }

        public virtual void reportActive(object val)
        {
        }
    }
}
