/*
 * Holds the paint slots for the paint picker, reached through the static instance that Awake sets
 * on waking.
 */
using UnityEngine;
using Assets.Source.DataControl.CarsData.Components;

namespace Assets.Source.DataControl.VehiclesData
{
    public class CarsResourcesContainer : MonoBehaviour
    {
        public static CarsResourcesContainer instance;

        public PaintDataSlot[] paintDataSlots;

        public void Awake()
        {
            instance = this;
        }
    }
}
