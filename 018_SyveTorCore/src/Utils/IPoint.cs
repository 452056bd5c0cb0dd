/*
 * A geographic point given as latitude and longitude doubles.
 */
namespace SyveTor.Core.Utils
{
    public interface IPoint
    {
        double Latitude { get; }
        double Longitude { get; }
    }
}
