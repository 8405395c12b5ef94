/*
 * Holds one flag; a slot's lock icon shows while it is false.
 */
namespace Assets.Source.DataControl.CarsData.Components
{
    public class PaintSpecifications
    {
        public bool isUnlocked;
    }
}
