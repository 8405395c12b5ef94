/*
 * An empty class: it holds no data and has no methods.
 */
namespace Assets.Source.DataControl.CarsData.Components
{
    public class WheelSpecifications
    {
    }
}
