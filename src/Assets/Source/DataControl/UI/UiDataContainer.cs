/*
 * Holds the paint slot button template, reached through the static instance Awake sets.
 */
using UnityEngine;

namespace Assets.Source.DataControl.UI
{
    public class UiDataContainer : MonoBehaviour
    {
        public static UiDataContainer instance;

        public GameObject paintSlotButton;

        public void Awake()
        {
            instance = this;
        }
    }
}
