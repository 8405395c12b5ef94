/*
 * Pairs one paint's unlock state with the colour its button shows.
 */
namespace Assets.Source.DataControl.CarsData.Components
{
    public class PaintDataSlot
    {
        public PaintSpecifications paintSpecs;
        public PaintObject paintObject;
    }
}
