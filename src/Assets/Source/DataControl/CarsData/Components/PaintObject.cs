/*
 * Holds one colour, the one a paint slot's button swatch shows.
 */
using UnityEngine;

namespace Assets.Source.DataControl.CarsData.Components
{
    public class PaintObject
    {
        public Color garagePaintColor;
    }
}
