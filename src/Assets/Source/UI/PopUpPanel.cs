/*
 * Holds what a confirmation pop-up is set up with: car, wheel and paint specification slots, a
 * ushort item price limited to 0 through 65535, a confirm button and a message text field.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Source.UI.Base;
using Assets.Source.DataControl.CarsData.Components;
using Assets.Source.DataControl.VehiclesData;
using Assets.Source.DataControl.UI;
using Assets.Source.DataControl.Profile;

namespace Assets.Source.UI
{
    public class PopUpPanel : BasePanel
    {
        public CarSpecifications carDataSlot;
        public WheelSpecifications wheelDataSlot;
        public PaintSpecifications paintDataSlot;

        public ushort itemPrice = 0;

        public Button confirmButton;
        public Text popUpMessageText;
        private string message = string.Empty;


        public void setPanelData(object args)
        {
        }     
    }
}
