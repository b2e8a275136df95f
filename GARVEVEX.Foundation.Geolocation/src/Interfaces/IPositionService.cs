/*
 * Contract for holding the current position and creating blank position entities.
 */
namespace GARVEVEX.Foundation.Geolocation.Interfaces
{

    public interface IPositionService
    {
        void SetPosition(IPositionEntity pos);

        IPositionEntity GetPosition();

        bool HasValidPosition();

        IPositionEntity CreateInstance();
    }
}
