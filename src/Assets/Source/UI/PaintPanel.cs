/*
 * Shows one button per paint slot from CarsResourcesContainer, tints each with that slot's garage
 * paint color, and keeps each button's lock image in step with the slot's unlocked flag. Start
 * runs setup, spawning, tinting and the lock refresh in that order. Spawning fills two parallel
 * lists that the later steps index by slot position. Update counts frames down to refresh locks
 * every counterMax frames and to raise onActive with panelType every repeatCounterMax frames.
 * OnEnable raises the static onEnable event with null, or logs a warning when nothing is
 * subscribed.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Assets.Source.DataControl.CarsData.Components;
using Assets.Source.DataControl.VehiclesData;
using Assets.Source.UI.Components;
using Assets.Source.DataControl.UI;
using Assets.Source.UI.Base;

namespace Assets.Source.UI
{
    public class PaintPanel : BasePanel
    {
        /// <summary>
        /// Parallel lists: entry i of each belongs to the button spawned for slot i, because
        /// addButtons appends to both together.
        /// </summary>
        private List<Button> paintButtonsObjs = new List<Button>();
        private List<PaintButton> paintButtons = new List<PaintButton>();
        private PaintDataSlot[] paintSlotsObjects;

        /// <summary>
        /// Frame countdowns rather than timers: with counterMax 10 and repeatCounterMax 30, at 60
        /// fps locks refresh six times a second and onActive fires twice a second.
        /// </summary>
        private int counter = 0;
        private int counterMax = 10;
        private int repeatCounter = 0;
        private int repeatCounterMax = 30;

        public bool useSpawnButtons = false;
        public bool useUpdateLockedButton = false;

        /// <summary>
        /// Static, so a handler attached here hears from every PaintPanel instance.
        /// </summary>
        public static event onPanel onEnable;
        public static event onPanel onActive;

        public void OnEnable()
        {
            reportPanelEnable();
        }

        public void Start()
        {
            // Order matters: initializePanel sets slotButton and paintSlotsObjects for
            // spawnSlotButtons, whose filled lists are then read by setButtonsAppearance and
            // updateLockedButtons.
            initializePanel();
            spawnSlotButtons();
            setButtonsAppearance();
            updateLockedButtons();
        }

        public void Update()
        {
            counter--;
            repeatCounter--;

            if(counter <= 0)
            {
                counter = counterMax;
                updateLockedButtons();
            }

            if (repeatCounter <= 0)
            {
                repeatCounter = repeatCounterMax;
                reportActive(panelType);
            }
        }

        public override void initializePanel()
        {
            panel = this.gameObject;
            slotButton = UiDataContainer.instance.paintSlotButton;
            paintSlotsObjects = CarsResourcesContainer.instance.paintDataSlots;

            // Both countdowns restart at their maximum, so the first periodic refresh comes
            // counterMax frames after setup.
            counter = counterMax;
            repeatCounter = repeatCounterMax;
        }

        public override void spawnSlotButtons()
        {            
            // When off, no buttons are created and both lists stay empty, so setButtonsAppearance
            // colors nothing.
            if(!useSpawnButtons) { return;  }

            for(int i = 0; i < paintSlotsObjects.Length; i++)
            {
                GameObject paintButtonObject = Instantiate(slotButton, Vector3.zero, Quaternion.identity) as GameObject;

                paintButtonObject.name = "PaintSlotButton";
                paintButtonObject.transform.SetParent(panel.transform, false);

                // The slot index is passed as a byte, which holds only 0 to 255.
                paintButtonObject.GetComponent<PaintButton>().initializeButton((byte)i);
                addButtons(paintButtonObject.GetComponent<Button>(), paintButtonObject.GetComponent<PaintButton>());
            }
        }

        void updateLockedButtons()
        {
            if(!useUpdateLockedButton) { return;  }

            for(int i = 0; i < paintSlotsObjects.Length; ++i)
            {
                // SetActive is called only when the lock image's state differs from the slot's, so
                // unchanged icons are left alone on each refresh.
                if(!paintSlotsObjects[i].paintSpecs.isUnlocked)
                {
                    if(!paintButtonsObjs[i].GetComponent<PaintButton>().lockImage.activeSelf) { paintButtonsObjs[i].GetComponent<PaintButton>().lockImage.SetActive(true); }                    
                }

                else
                {
                    if (paintButtonsObjs[i].GetComponent<PaintButton>().lockImage.activeSelf) { paintButtonsObjs[i].GetComponent<PaintButton>().lockImage.SetActive(false); }
                }
            }
        }

        void addButtons(Button button, PaintButton paintButton)
        {
            paintButtonsObjs.Add(button);
            paintButtons.Add(paintButton);
        }

        void setButtonsAppearance()
        {
            // Runs over the spawned buttons, not the slots, pairing button i with slot i.
            for(int i = 0; i < paintButtons.Count; i++)
            {
                paintButtons[i].paintImage.color = paintSlotsObjects[i].paintObject.garagePaintColor;
            }
        }

        public override void reportActive(object val)
        {
            // Raising an event that has no subscribers would throw, hence the null check.
            if (onActive != null)
                onActive(val);
        }

        private void reportPanelEnable()
        {
            if (onEnable != null)
                onEnable(null);
            else
                Debug.LogWarning("No listeners found for event 'onEnable'");
        }
    }
}
